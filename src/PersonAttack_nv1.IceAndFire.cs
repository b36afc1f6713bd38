/*
 * Per-call action handlers for one character's combo attacks, dodges and ice and fire casts, each
 * steered by the playback time of its own animation clip. Every handler raises attackLock and
 * attackLockjn, plays its clip, aims with lookat or zhuan, and writes movement into
 * PersonAnimation_nv1's movey and movez. All but huo3_1 then lower the locks at set clip times
 * and, near the clip end less fps.ccyanchi, return state to attack0 with the PersonAnimation_nv1
 * state at idle or jumpdaiji; huo3_1 chains to huo3_2 instead. dazhong and dazhongtime are shared:
 * attack4 and the cast handlers run timed slowdowns from them, and the dodge handlers clear them.
 */
using UnityEngine;

public partial class PersonAttack_nv1 : MonoBehaviour
{
    //攻击
    private void attack4()
    {
        // Both locks are raised at the start of every call and lowered only later in the same
        // call, once the clip time passes a threshold, so their value after a call follows the
        // current clip time.
        attackLock = true;
        attackLockjn = true;

        this.gameObject.GetComponent<Animation>().Play("putonggongji4");
        // Speed is reset to 1.1 on each call. The dazhong branch below can lower it to 0.1 after
        // this line, so the slowdown lasts only while that branch keeps setting it.
        this.gameObject.GetComponent<Animation>()["putonggongji4"].speed = 1.1f;

        // Aim through lookat only during the first 0.1 s of clip time, so facing stays fixed once
        // the swing starts.
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.1f)
        {
            lookat();
        }
        huanyuanjiaodu();
        // Constant downward step of 5 per second of game time, applied on every call regardless of
        // clip time.
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;


        // A short backward step between 0.1 and 0.2 s, then a forward lunge between 1.2 and 1.4 s.
        // Both scale with clip speed, so the lunge is 7.2 × 1.1 ≈ 7.9 per second normally and 0.72
        // when dazhong drops speed to 0.1. Times exactly on a bound fall to the else branch.
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.1f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * this.gameObject.GetComponent<Animation>()["putonggongji4"].speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 1.2f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 1.4f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 7.2f * this.gameObject.GetComponent<Animation>()["putonggongji4"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // Hands control back 0.4 s before the clip ends, earlier still by fps.ccyanchi; for
        // example, a 2.0 s clip with ccyanchi 0.1 returns to attack0 and idle once time passes
        // 1.5.
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > this.gameObject.GetComponent<Animation>()["putonggongji4"].length - 0.4f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }

        // attackLock frees after 1.8 s and attackLockjn after 1.7 s. These are fixed clip times,
        // independent of clip length.
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 1.8f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 1.7f)
        {
            attackLockjn = false;
        }

        //武器开启
        if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
        {
            // Four hit windows enable the weapon collider: 0.2–0.4, 0.5–0.7, 0.8–1.0 and 1.4–1.6
            // s. Every other time, including the gaps between them, disables it.
            wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 1.4f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 1.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }

        // Without PKboss the box grows to 2.5×2.5×4.5 during 0.12–0.32 and 0.8–1.0 s and is
        // 2×2×3.5 otherwise. With PKboss it is a 1-unit cube for the whole clip. Size is set even
        // while the collider is disabled.
        if (!PKboss)
        {
            if ((this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.12f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.32f) ||
                (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 1f))
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.0f, 2.0f, 3.5f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1.0f, 1.0f);
        }
        //大招动画
        if (dazhong)
        {
            // While dazhong is set, the clip slows to 0.1 inside the 1.2–1.4 s lunge window.
            // dazhongtime grows at 1.8× game time at any clip time, so the slowdown ends after
            // about 0.35 / 1.8 ≈ 0.19 s.
            if (this.gameObject.GetComponent<Animation>()["putonggongji4"].time > 1.2f && this.gameObject.GetComponent<Animation>()["putonggongji4"].time < 1.4f)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji4"].speed = 0.1f;
            }
            dazhongtime += Time.deltaTime * 1.8f;
        }
        // This reset runs whether or not dazhong is still set. It restores speed 1.1 and clears
        // the counter.
        if (dazhongtime > 0.35f)
        {
            dazhong = false;
            this.gameObject.GetComponent<Animation>()["putonggongji4"].speed = 1.1f;
            dazhongtime = 0;
        }
    }

    private void attack5()
    {
        attackLock = true;
        attackLockjn = true;

        // No speed is assigned here, so the clip runs at whatever speed its state already has.
        this.gameObject.GetComponent<Animation>().Play("putonggongji5");
        // lookat keeps tracking for the first 0.6 s, through the wind-up before the lunge.
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.6f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;


        // Movement uses a fixed 1.2 factor rather than clip speed: a small step back at 0.1–0.2 s,
        // a lunge of 22.2 × 1.2 = 26.64 per second at 0.7–0.95 s, and a drift of 2.64 per second
        // at 1.85–2.2 s.
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.1f && this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * 1.2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.7f && this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 22.2f * 1.2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.85f && this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 2.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 2.2f * 1.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }



        // The hand-back tracks clip length, but the locks free at fixed 1.8 s and 1.6 s. If length
        // minus 0.1 minus fps.ccyanchi exceeds 1.8, the locks drop before the state returns to
        // attack0.
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > this.gameObject.GetComponent<Animation>()["putonggongji5"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.8f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.6f)
        {
            attackLockjn = false;
        }


        //武器开启
        if (this.gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.7f && this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
        {
            // The collider is on only during 0.7–0.95 s, matching the forward lunge. It is a
            // 2-unit cube, or a thin 1×0.1×0.1 box when PKboss is set.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 0.1f, 0.1f);
            }
        }
        else
        {
            // Outside the window the box goes back to a 1-unit cube and is disabled.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1.0f, 1.0f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }

    }  

    //闪现动作
    private void miss()
    {
        attackLock = true;
        attackLockjn = true;

        this.gameObject.GetComponent<Animation>().Play("shanxian");
        this.gameObject.GetComponent<Animation>()["shanxian"].speed = 1f;
        // The dodge turns through PersonAnimation_nv1.zhuan for the first 0.4 s instead of aiming
        // with lookat.
        if (this.gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        //移动
        if (this.gameObject.GetComponent<Animation>()["shanxian"].time > 0.3f && this.gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f)
        {
            //向前移动
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 10f * 1.2f;
            //加速
            if (Input.GetKey(KeyCode.LeftShift) && zhuangtai.nuqi_nv1 > 0 && this.gameObject.GetComponent<Animation>()["shanxian"].time > 0.55f && this.gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f)
            {
                // Holding LeftShift during 0.55–0.7 s with nuqi_nv1 above zero drains it at 100
                // per second and raises forward speed from 12 to 60 per second. At a deltaTime of
                // 0.02, one frame costs 2 and moves 1.2.
                zhuangtai.nuqi_nv1 -= Time.deltaTime * 100;
                GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 50f * 1.2f;
            }
            //隐藏
            for (int i = 0; i < body.Length; i++)
            {
                // Every object in body is deactivated for the 0.3–0.7 s dash.
                body[i].SetActive(false);
            }
            // The dash sets the alpha of toushi to 0; the restore branch below sets it back to 1
            // when the dash ends.
            toushi.GetComponent<Renderer>().material.color = new Color(toushi.GetComponent<Renderer>().material.color.r, toushi.GetComponent<Renderer>().material.color.g, toushi.GetComponent<Renderer>().material.color.b, 0f);
        }
        else
        {
            // Outside the dash the forward step is zeroed and every body object is reactivated.
            // This runs on each such call, including those before 0.3 s.
            GetComponent<PersonAnimation_nv1>().movez = 0;
            for (int i = 0; i < body.Length; i++)
            {
                body[i].SetActive(true);
            }
            toushi.GetComponent<Renderer>().material.color = new Color(toushi.GetComponent<Renderer>().material.color.r, toushi.GetComponent<Renderer>().material.color.g, toushi.GetComponent<Renderer>().material.color.b, 1f);
        }


        // With nummiss above 2, the hand-back, attackLock and attackLockjn trigger 0.12, 0.15 and
        // 0.5 s before the clip end. Otherwise they trigger 0.55, 0.6 and 0.65 s before it. In
        // both cases attackLockjn frees first and the state hand-back comes last.
        if (nummiss > 2)
        {
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.12f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

            }
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.15f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.5f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.55f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

            }
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.6f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["shanxian"].time > this.gameObject.GetComponent<Animation>()["shanxian"].length - 0.65f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }


        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["shanxian"].time > 0.3f && this.gameObject.GetComponent<Animation>()["shanxian"].time < 1)
        {
            // fazhu is hidden from 0.3 s to 1 s, covering the dash and 0.3 s after it.
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            // While caozuo_nv1 is enabled, each call clears dazhong and sets Time.timeScale back
            // to 1, ending any slowdown a cast handler started.
            dazhong = false;
            Time.timeScale = 1;
        }
    }

    //倒地躲闪
    private void daodimiss()
    {
        attackLock = true;
        attackLockjn = true;

        this.gameObject.GetComponent<Animation>().Play("daodiduoshan");
        // Runs at speed 1.3. zhuan is used for the first 0.3 s of clip time.
        this.gameObject.GetComponent<Animation>()["daodiduoshan"].speed = 1.3f;
        if (this.gameObject.GetComponent<Animation>()["daodiduoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        //移动
        if (this.gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.1f && this.gameObject.GetComponent<Animation>()["daodiduoshan"].time < 0.9f)
        {
            //向前移动
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 8f * 1.2f;
        }
        else
        {
            // Outside the 0.1–0.9 s window, the forward step of 8 × 1.2 = 9.6 per second stops.
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // The lock releases here use fixed clip times: attackLock after 0.8 s and attackLockjn
        // after 0.6 s. The hand-back still tracks clip length minus 0.15 s and fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["daodiduoshan"].time > this.gameObject.GetComponent<Animation>()["daodiduoshan"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.8f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.6f)
        {
            attackLockjn = false;
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            // The same slowdown cancel as in miss, applied on every call while caozuo_nv1 is
            // enabled.
            dazhong = false;
            Time.timeScale = 1;
        }
    }
   
    //冰1
    private void bing1()
    {
        attackLock = true;
        attackLockjn = true;

        // For the first 0.2 s of clip time the clip is started with a 0.2 s CrossFade from
        // whatever was playing; after that Play is called.
        if (this.gameObject.GetComponent<Animation>()["bing1"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("bing1", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("bing1");
        }
        this.gameObject.GetComponent<Animation>()["bing1"].speed = 1.1f;
        

        // Aim only during the first 0.2 s.
        if (this.gameObject.GetComponent<Animation>()["bing1"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;


        // There is no horizontal movement during the cast; only the constant downward step
        // applies.
        GetComponent<PersonAnimation_nv1>().movez = 0;
        

        // The three end thresholds stagger the release. With a 1.5 s clip and fps.ccyanchi 0,
        // attackLockjn frees at 1.25 s, attackLock at 1.35 s and the state returns to idle at 1.4
        // s.
        if (this.gameObject.GetComponent<Animation>()["bing1"].time > this.gameObject.GetComponent<Animation>()["bing1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["bing1"].time > this.gameObject.GetComponent<Animation>()["bing1"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["bing1"].time > this.gameObject.GetComponent<Animation>()["bing1"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["bing1"].time > 0.6f)
        {
            // fazhu is shown for the first 0.6 s of clip time and hidden after.
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            // The slowdown runs only while caozuo_nv1 is enabled. Time.deltaTime shrinks with
            // timeScale, so at 0.15 the counter, growing at 3.5×, reaches 0.1 after about 0.029 s
            // of game time, roughly 0.19 s of real time.
            if (dazhong)
            {
                dazhongtime += Time.deltaTime * 3.5f;

                if (GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            // Without a target_guai the counter still advances, so dazhong clears without any slow
            // motion. The check sits outside the dazhong test, so it also resets a counter left
            // over from another handler.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }
        
    }    

    //冰2
    private void bing2()
    {
        attackLock = true;
        attackLockjn = true;

        if (this.gameObject.GetComponent<Animation>()["bing2"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("bing2", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("bing2");
        }
        // Same cast pattern as bing1, at speed 1.2.
        this.gameObject.GetComponent<Animation>()["bing2"].speed = 1.2f;


        if (this.gameObject.GetComponent<Animation>()["bing2"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;


        GetComponent<PersonAnimation_nv1>().movez = 0;
        

        if (this.gameObject.GetComponent<Animation>()["bing2"].time > this.gameObject.GetComponent<Animation>()["bing2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["bing2"].time > this.gameObject.GetComponent<Animation>()["bing2"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["bing2"].time > this.gameObject.GetComponent<Animation>()["bing2"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["bing2"].time > 0.6f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (dazhong)
            {
                // At 3.8× and timeScale 0.18, the 0.1 threshold takes about 0.026 s of game time,
                // roughly 0.15 s real.
                dazhongtime += Time.deltaTime * 3.8f;

                if (GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.18f;
                }
            }
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }

    }

    //冰3
    private void bing3()
    {
        attackLock = true;
        attackLockjn = true;

        if (this.gameObject.GetComponent<Animation>()["bing3"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("bing3", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("bing3");
        }
        this.gameObject.GetComponent<Animation>()["bing3"].speed = 1.1f;
        

        // lookat tracks for 1.2 s, longer than in the other casts, and fazhu below stays visible
        // until 0.8 s.
        if (this.gameObject.GetComponent<Animation>()["bing3"].time < 1.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        GetComponent<PersonAnimation_nv1>().movez = 0;
       

        if (this.gameObject.GetComponent<Animation>()["bing3"].time > this.gameObject.GetComponent<Animation>()["bing3"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["bing3"].time > this.gameObject.GetComponent<Animation>()["bing3"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["bing3"].time > this.gameObject.GetComponent<Animation>()["bing3"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["bing3"].time > 0.8f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }
        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (dazhong)
            {
                // A 2× rate with a lower 0.08 threshold gives 0.04 s of game time, about 0.22 s
                // real at timeScale 0.18. This is the longest slowdown of the cast handlers.
                dazhongtime += Time.deltaTime * 2f;

                if (GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.18f;
                }
            }
            if (dazhongtime > 0.08f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }

    }

    //火1
    private void huo1()
    {
        attackLock = true;
        attackLockjn = true;

        if (this.gameObject.GetComponent<Animation>()["huo1"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("huo1", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("huo1");
        }
        // Same cast pattern as bing1, at speed 1.15.
        this.gameObject.GetComponent<Animation>()["huo1"].speed = 1.15f;
        

        if (this.gameObject.GetComponent<Animation>()["huo1"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        GetComponent<PersonAnimation_nv1>().movez = 0;
        

        if (this.gameObject.GetComponent<Animation>()["huo1"].time > this.gameObject.GetComponent<Animation>()["huo1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        // The locks free earlier than in the ice casts: attackLock 0.25 s and attackLockjn 0.35 s
        // before the end, against 0.15 and 0.25 there.
        if (this.gameObject.GetComponent<Animation>()["huo1"].time > this.gameObject.GetComponent<Animation>()["huo1"].length - 0.25f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["huo1"].time > this.gameObject.GetComponent<Animation>()["huo1"].length - 0.35f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["huo1"].time > 0.6f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (dazhong)
            {
                // At 3× and timeScale 0.18, the threshold takes 0.1 / 3 ≈ 0.033 s of game time,
                // about 0.19 s real.
                dazhongtime += Time.deltaTime * 3f;

                if (GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.18f;
                }
            }
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }

    }

    //火2
    private void huo2()
    {
        attackLock = true;
        attackLockjn = true;

        if (this.gameObject.GetComponent<Animation>()["huo2"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("huo2", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("huo2");
        }
        this.gameObject.GetComponent<Animation>()["huo2"].speed = 1.15f;
        

        if (this.gameObject.GetComponent<Animation>()["huo2"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();

        //向上运动
        if (this.gameObject.GetComponent<Animation>()["huo2"].time > 0.1f && this.gameObject.GetComponent<Animation>()["huo2"].time < 0.5f)
        {
            // The rise speeds up in three steps: 1, 1.5 and 2.5 per second over 0.1–0.5, 0.5–0.7
            // and 0.7–0.9 s. movez is written only in the else branch, so during these windows it
            // keeps its previous value.
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["huo2"].time > 0.5f && this.gameObject.GetComponent<Animation>()["huo2"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 1.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["huo2"].time > 0.7f && this.gameObject.GetComponent<Animation>()["huo2"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 2.5f;
        }
        else
        {
            // Times on a bound, such as exactly 0.5 s, land here and stop both axes for that call.
            GetComponent<PersonAnimation_nv1>().movey = 0;
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // Near the end, the descent step overrides the zero set above, and the state goes to
        // jumpdaiji rather than idle after the rise.
        if (this.gameObject.GetComponent<Animation>()["huo2"].time > this.gameObject.GetComponent<Animation>()["huo2"].length - 0.1f - fps.ccyanchi)
        {
            //下降
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;

        }
        if (this.gameObject.GetComponent<Animation>()["huo2"].time > this.gameObject.GetComponent<Animation>()["huo2"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["huo2"].time > this.gameObject.GetComponent<Animation>()["huo2"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //施法物品隐藏
        if (this.gameObject.GetComponent<Animation>()["huo2"].time > 0.6f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        //大招动画
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (dazhong)
            {
                // Same 3.8× rate and 0.18 timeScale as bing2.
                dazhongtime += Time.deltaTime * 3.8f;

                if (GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.18f;
                }
            }
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }

    }

    private void huo3_1()
    {
        attackLock = true;
        attackLockjn = true;

        if (this.gameObject.GetComponent<Animation>()["huo3_1"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("huo3_1", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("huo3_1");
        }
        // Same rise as huo2, at speed 1.
        this.gameObject.GetComponent<Animation>()["huo3_1"].speed = 1f;


        if (this.gameObject.GetComponent<Animation>()["huo3_1"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();

        //向上运动
        if (this.gameObject.GetComponent<Animation>()["huo3_1"].time > 0.1f && this.gameObject.GetComponent<Animation>()["huo3_1"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["huo3_1"].time > 0.5f && this.gameObject.GetComponent<Animation>()["huo3_1"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 1.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["huo3_1"].time > 0.7f && this.gameObject.GetComponent<Animation>()["huo3_1"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 2.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movey = 0;
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // This handler never lowers attackLock or attackLockjn and never sets the
        // PersonAnimation_nv1 state. 0.4 s before the end, less fps.ccyanchi, it resets huo3num to
        // 0 and switches to huo3_2 with both locks still raised.
        if (this.gameObject.GetComponent<Animation>()["huo3_1"].time > this.gameObject.GetComponent<Animation>()["huo3_1"].length - 0.4f - fps.ccyanchi)
        {
            huo3num = 0;
            state = Hero_Attack.huo3_2;
        }


    }
}
