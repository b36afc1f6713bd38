/*
 * Handles the character's reactions to being hit. The public Houzi methods are entry points that
 * set FlAnimation.state, usually to hit, and set this.state to a Hero_Hit value. Most of them also
 * rewind the matching clip. The two private fangyu methods step the guard clips. They scale
 * FlAnimation.movey and movez by Time.deltaTime, and when the clip nears its end they hand control
 * back to FlAttack or to idle. Houzihit3 can turn a hit into a counter or a dodge. It chooses by
 * FlCaozuo.zhonglei, the PersonAttack_nan1 state on nan1 and random rolls. Several entry points
 * clear dazhongtime, which is shared with the rest of FlHit.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class FlHit : MonoBehaviour
{
    /// <summary>
    /// Steps the light guard reaction, using fangyu_qingshouji's own time as the phase. Before 0.2s
    /// the clip calls zhuan and plays at speed 1; after that it plays at 0.7, which stretches the
    /// tail. This method never changes this.state itself. It only hands FlAnimation and FlAttack
    /// over to the fangyu attack when the clip is done.
    /// </summary>
    private void fangyushouji()
    {
        base.gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            base.GetComponent<FlAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        // movey is rewritten on every call, so the downward push lasts only while this method
        // keeps running.
        base.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5f;
        // The time > 0 test skips the step where Houzifangyushouji has just rewound the clip to
        // exactly 0. The pushback then covers only the first 0.1s of clip time.
        if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // The factors come to deltaTime*z*7.2. For example, at 60 fps (deltaTime about 0.0167)
            // with z = 1, that is about -0.12 per step.
            base.GetComponent<FlAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 6f;
        }
        else
        {
            base.GetComponent<FlAnimation>().movez = 0f;
        }
        // The exit point is pulled earlier by fps.ccyanchi. For example, with a 1.0s clip and
        // ccyanchi = 0.05, the handoff happens once time passes 0.85.
        if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
            base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangyu;
        }
    }

    /// <summary>
    /// Steps the heavy guard reaction. It follows the same pattern as fangyushouji, but the
    /// pushback window is 0.2s, and it ends by returning to hit0 and idle rather than to an attack.
    /// </summary>
    private void fangyuzhongshouji()
    {
        base.gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        // There are three speed bands: below 0.2s the clip plays at speed 1 and calls zhuan,
        // between 0.2s and 0.4s it slows to 0.2, and after that it returns to 1. A time of exactly
        // 0.2 or 0.4 matches neither earlier band, so it gets speed 1.
        if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            base.GetComponent<FlAnimation>().zhuan();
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
        base.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            base.GetComponent<FlAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 6f;
        }
        else
        {
            base.GetComponent<FlAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FlHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// While beiji10 is playing and is under 1.4s, the new hit is absorbed. beiji10 is pulled back
    /// 0.18s (for example 1.0 becomes 0.82), which extends it, and the method returns without
    /// touching state or dazhongtime.
    /// </summary>
    public void Houzihit1()
    {
        if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        // beiji01 starts at 0.06s, so each accepted hit restarts it from that point.
        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
        this.state = FlHit.Hero_Hit.hit1;
        this.dazhongtime = 0f;
    }

    public void Houzihit2()
    {
        // This is the same beiji10 absorption check as in Houzihit1.
        if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
        this.state = FlHit.Hero_Hit.hit2;
        this.dazhongtime = 0f;
    }

    public void Houzihit3()
    {
        // This is the same beiji10 absorption check. It runs before any counter roll, so an
        // absorbed hit can never trigger a counter.
        if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        // The code branches on zhonglei 1, 2 or 3. For any other value none of the branches run,
        // both state machines stay as they were, and only dazhongtime is cleared.
        if (base.gameObject.GetComponent<FlCaozuo>().zhonglei == 1)
        {
            // Random.Range(0, 10) returns an integer from 0 to 9, so "< 6" means 60%. Each || term
            // rolls only when its state comparison holds. Because nan1 is in one state at a time,
            // at most one roll decides this branch.
            if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 6))
            {
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangfan;
            }
            else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 4) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 6))
            {
                // A second, independent roll picks fangfan or houkongfan at 50% each. For example,
                // dmzhongji3 gives a 60% counter chance, which splits into 30% for each move.
                // dajian_fangfan uses 40%, so it splits into 20% each.
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangfan;
                }
                else
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                }
            }
            else
            {
                // If no counter fires, the hit is taken normally, with beiji03 started from 0.05s.
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
                base.gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
                this.state = FlHit.Hero_Hit.hit3;
            }
        }
        else if (base.gameObject.GetComponent<FlCaozuo>().zhonglei == 2)
        {
            // zhonglei 2 checks all the states in one list with their own odds: 50% for zhengtuo,
            // 40% for the zhongjie1 states and xuligongji_fangli, 60% for dajian_fangfan and 80%
            // for the rest. A success then becomes fangfan 30% of the time and houkongfan 70%. For
            // example, dmzhongji3 gives 24% fangfan and 56% houkongfan.
            if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 5) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 4) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 4) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 4) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 8))
            {
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 3)
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangfan;
                }
                else
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                }
            }
            else
            {
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
                base.gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
                this.state = FlHit.Hero_Hit.hit3;
            }
        }
        else if (base.gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
        {
            // zhonglei 3 uses the same state list, but with 60% or 80% odds. A success becomes a
            // sideways dodge, duoshan_you or duoshan_zuo at 50% each, rather than a counter.
            if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 8) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 6) || (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 8))
            {
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_you;
                }
                else
                {
                    base.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_zuo;
                }
            }
            else
            {
                base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
                base.gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
                this.state = FlHit.Hero_Hit.hit3;
            }
        }
        // dazhongtime is cleared after every branch, including a counter or dodge and an unmatched
        // zhonglei. The absorbed-hit return skips it.
        this.dazhongtime = 0f;
    }

    /// <summary>
    /// Both zhonglei branches do the same thing. There is no absorption check here, so a second
    /// hit10 restarts beiji10 from 0.05s.
    /// </summary>
    public void Houzihit10()
    {
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        if (base.gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
            this.state = FlHit.Hero_Hit.hit10;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
            this.state = FlHit.Hero_Hit.hit10;
        }
        this.dazhongtime = 0f;
    }

    /// <summary>
    /// beiji_tiao is rewound only when the character is already in hitfukong, which restarts a
    /// repeated launch. When entering from another state, the clip keeps its current time.
    /// dazhongtime is not cleared here.
    /// </summary>
    public void Houzihitfukong()
    {
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        if (this.state == FlHit.Hero_Hit.hitfukong)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = FlHit.Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        // The clip always restarts from 0, with no absorption check and no dazhongtime reset.
        // Houzihit7 behaves the same way.
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        this.state = FlHit.Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        this.state = FlHit.Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
        // hitxiapi shares beiji_tiao with hitfukong, but it rewinds only on a repeated hitxiapi.
        // Switching from hitfukong to hitxiapi therefore leaves the clip running where it was.
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        if (this.state == FlHit.Hero_Hit.hitxiapi)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = FlHit.Hero_Hit.hitxiapi;
    }

    public void Houzihitdazhao()
    {
        // No clip time is set here, so the clip tied to hitdazhao keeps whatever time it already
        // had.
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        this.state = FlHit.Hero_Hit.hitdazhao;
    }

    public void Houzifangyushouji()
    {
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        // Rewinding to 0 means the first fangyushouji step calls zhuan at speed 1 and applies no
        // pushback, because of the time > 0 test.
        base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
        this.state = FlHit.Hero_Hit.fangyushouji;
    }

    public void Houzifangyuzhongshouji()
    {
        base.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
        // This resets fangyu_zhongshouji to 0 so that fangyuzhongshouji starts again from its
        // first speed band.
        base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
        this.state = FlHit.Hero_Hit.fangyuzhongshouji;
    }
}
