/*
 * Each method plays one attack or skill clip on the legacy Animation component and drives
 * everything else from that clip's current time. They read Time.deltaTime, so they expect to run
 * once per frame while their attack is current. Early in the clip each calls FjAnimation.zhuan or
 * zhuan2, writes FjAnimation.movez and a downward movey, and enables and resizes the BoxCollider
 * on wuqi only inside fixed time windows. Near the clip end, pulled earlier by fps.ccyanchi, it
 * disables that collider. It then either returns FjAnimation to idle or, for the spear chain,
 * switches this component's state to the next stage and pre-advances that stage's clip.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{

    //天雷乐-破场刺
    void hejiu()
    {
        // CrossFade runs every frame, and calling it again does not rewind the clip, so its time
        // keeps advancing and the checks below see real progress.
        GetComponent<Animation>().CrossFade("hejiu", 0.2f);
        // Speed is the product of both factors, so either one at 0 holds the clip still; for
        // example, bingdongtime 1 and shijianzanting 0.5 play it at half rate.
        GetComponent<Animation>()["hejiu"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;

        // movez 0 keeps the character in place for the whole skill, while movey pushes it down by
        // 5 units per second of frame time.
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The move ends once time passes length - 0.1 - ccyanchi; with a 2 s clip and ccyanchi
        // 0.05 that is 1.85 s. The collider is cleared before the state turns idle so no hitbox is
        // left enabled, and attack1time on FjCaozuo is set to 3 at the same moment.
        if (GetComponent<Animation>()["hejiu"].time > GetComponent<Animation>()["hejiu"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<FjCaozuo>().attack1time = 3;
        }
    }


    //斩马刀-怒吼
    void zhouyin_nuhou()
    {
        GetComponent<Animation>().CrossFade("zhouyin_nuhou", 0.2f);
        // zhuan runs on every frame before 0.518 s and stops being called afterwards, so whatever
        // it adjusts stays fixed for the rest of the shout.
        if (GetComponent<Animation>()["zhouyin_nuhou"].time < 0.518f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["zhouyin_nuhou"].time > GetComponent<Animation>()["zhouyin_nuhou"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<FjCaozuo>().attack1time = 3;
        }
    }

    //斩马刀-重击
    void zhouyin_zhongji()
    {
        // Uses the same clip as zhouyin_yunshi, but this variant adds a hit window, ends 1.25 s
        // before the clip end rather than 0.5 s, and scales its speed only by bingdongtime,
        // without shijianzanting.
        GetComponent<Animation>().CrossFade("zhouyin_baozou", 0.2f);
        if (GetComponent<Animation>()["zhouyin_baozou"].time < 0.818f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        GetComponent<Animation>()["zhouyin_baozou"].speed = 1f * GetComponent<FjAnimation>().bingdongtime;
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // With ccyanchi 0 and a 3 s clip, this exit fires after 1.75 s, so the remaining tail of
        // the clip is never played under this state.
        if (GetComponent<Animation>()["zhouyin_baozou"].time > GetComponent<Animation>()["zhouyin_baozou"].length - 1.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<FjCaozuo>().attack1time = 3;
        }
        // Between 1.2 s and 1.35 s the collider grows to 4.58 on every axis; at any other time it
        // is shrunk back to 1 and disabled. Because this block runs after the exit check, it sets
        // the collider's final state for the frame.
        if ((GetComponent<Animation>()["zhouyin_baozou"].time > 1.2f && GetComponent<Animation>()["zhouyin_baozou"].time < 1.35f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4.58f, 4.58f, 4.58f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
    }


    //斩马刀-晕眩
    void zhouyin_yunshi()
    {
        // Shares the zhouyin_baozou clip with zhouyin_zhongji but never enables the weapon
        // collider; it only disables it at the exit.
        GetComponent<Animation>().CrossFade("zhouyin_baozou", 0.2f);
        if (GetComponent<Animation>()["zhouyin_baozou"].time < 0.818f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["zhouyin_baozou"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // Exits 0.5 s before the clip end minus ccyanchi, which is later than zhouyin_zhongji on
        // the same clip.
        if (GetComponent<Animation>()["zhouyin_baozou"].time > GetComponent<Animation>()["zhouyin_baozou"].length - 0.5f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<FjCaozuo>().attack1time = 3;
        }
    }

    //大招1-2刀
    void dazhao1_2()
    {
        // Calls zhuan2 rather than zhuan for the first 0.518 s, and the speed is 0.95 times
        // bingdongtime only.
        GetComponent<Animation>().CrossFade("dazhao", 0.2f);
        if (GetComponent<Animation>()["dazhao"].time < 0.518f)
        {
            GetComponent<FjAnimation>().zhuan2();
        }

        GetComponent<Animation>()["dazhao"].speed = 0.95f * GetComponent<FjAnimation>().bingdongtime;
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["dazhao"].time > GetComponent<Animation>()["dazhao"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<FjCaozuo>().attack1time = 3;
        }
        // Any frame landing between 1.8 s and 2 s is moved to 2.1 s, cutting that stretch out of
        // the clip. This runs before the window checks, so a frame at 1.9 s is judged at 2.1 s and
        // falls through to the disabled branch.
        if (GetComponent<Animation>()["dazhao"].time > 1.8f && GetComponent<Animation>()["dazhao"].time < 2)
        {
            GetComponent<Animation>()["dazhao"].time = 2.1f;
        }
        // The first hit window, 1.6–1.8 s, uses an 8-unit cube. Four 0.2 s windows starting at
        // 3.0, 3.4, 3.8 and 4.2 s, each followed by a 0.2 s gap, use a 16-unit cube. Outside them
        // the collider returns to size 1 and is disabled, giving five separate live pulses in all.
        if ((GetComponent<Animation>()["dazhao"].time > 1.6f && GetComponent<Animation>()["dazhao"].time < 1.8f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 8f);
        }
        else
        if ((GetComponent<Animation>()["dazhao"].time > 3f && GetComponent<Animation>()["dazhao"].time < 3.2f) ||
            (GetComponent<Animation>()["dazhao"].time > 3.4f && GetComponent<Animation>()["dazhao"].time < 3.6f) ||
            (GetComponent<Animation>()["dazhao"].time > 3.8f && GetComponent<Animation>()["dazhao"].time < 4) ||
            (GetComponent<Animation>()["dazhao"].time > 4.2f && GetComponent<Animation>()["dazhao"].time < 4.4f)
            )
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(16f, 16f, 16f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Plays the clip with four speed bands: 0.3 before 0.14 s, 0.8 up to 0.55 s, 0.35 up to 0.7 s
    /// and 0.8 after that. The bounds are strict, so a time exactly on 0.14, 0.55 or 0.7 falls to
    /// the last band at 0.8. zhuan keeps being called until 0.88 s.
    /// </summary>
    void dmyuancheng_feibiao()
    {
        GetComponent<Animation>().CrossFade("dmyuancheng_feibiao", 0.2f);
        if (GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.88f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        if (GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.14f)
        {
            GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.3f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        if (GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.14f && GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.55f)
        {
            GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.8f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        if (GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.55 && GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.7f)
        {
            GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.35f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.8f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // Exits only 0.01 s before the end, and unlike the melee skills it leaves
        // FjCaozuo.attack1time unchanged.
        if (GetComponent<Animation>()["dmyuancheng_feibiao"].time > GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.01f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        // Runs every frame regardless of clip time. wuqinum 1 hides wuqi_model and shows
        // wuqijianqiao_model. Value 2 swaps wuqiqiang_model for wuqiqianghb_model on
        // PersonAttack_nan1, and value 3 swaps wuqidajian_model for wuqidajianhb_model there. Any
        // other value leaves every model as it is.
        if(wuqinum == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if(wuqinum == 2)
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }
        else if (wuqinum == 3)
        {
            GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }
    }

    //点苍枪-枪1攻击
    void qiang_attack1()
    {
        // First stage of the spear chain; zhuan is called until 0.3 s.
        GetComponent<Animation>().CrossFade("qiang_putonggongji1", 0.2f);
        if (GetComponent<Animation>()["qiang_putonggongji1"].time < 0.3f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // The constant part is 0.95 × 0.44 × 2 = 0.836, so with both factors at 1 the clip plays
        // at 0.836 speed.
        GetComponent<Animation>()["qiang_putonggongji1"].speed = 0.95f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.44f * 2;
        // The forward step happens only in the first 0.3 s and is scaled by clip speed, so a
        // slowed clip also moves less. With speed 0.836 and deltaTime 0.02, movez is 0.02 × 2.35 ×
        // 0.836 × 2 × 1.18 ≈ 0.093.
        if(GetComponent<Animation>()["qiang_putonggongji1"].time > 0 && GetComponent<Animation>()["qiang_putonggongji1"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.35f * GetComponent<Animation>()["qiang_putonggongji1"].speed * 2*1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // From 0.6 s minus ccyanchi the chain hands over to qiang_attack2 and pushes that clip to
        // at least 0.1 s, so the next stage skips its first 0.1 s; a clip already further along is
        // left alone.
        if (GetComponent<Animation>()["qiang_putonggongji1"].time > 0.6f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = FjAttack.Hero_Attack.qiang_attack2;
            if(GetComponent<Animation>()["qiang_putonggongji2"].time < 0.1f)
            {
                GetComponent<Animation>()["qiang_putonggongji2"].time = 0.1f;
            }
        }
        // The hitbox is live between 0.5 and 0.6 s, stretched to 1.3 along z; otherwise it is
        // disabled and reset to 0.9 × 1 × 1.
        if ((GetComponent<Animation>()["qiang_putonggongji1"].time > 0.5f && GetComponent<Animation>()["qiang_putonggongji1"].time < 0.6f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1.3f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.9f, 1f, 1f);
        }
        // Shows wuqiqiang_model and hides wuqiqianghb_model while time is strictly between 0 and
        // 1.7 s; at exactly 0, as before the clip advances, the pair is swapped the other way.
        if ((GetComponent<Animation>()["qiang_putonggongji1"].time > 0 && GetComponent<Animation>()["qiang_putonggongji1"].time < 1.7f))
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }
    }
    //点苍枪-枪2攻击
    void qiang_attack2()
    {
        // zhuan is called until 0.15 s.
        GetComponent<Animation>().CrossFade("qiang_putonggongji2", 0.2f);
        if (GetComponent<Animation>()["qiang_putonggongji2"].time < 0.15f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // Speeds here scale by shijianzanting and 0.88 but not by bingdongtime. There are six
        // bands: 0.3 before 0.15 s, 0.8 to 0.75 s, 1.5 to 0.85 s, 1.35 to 1.36 s, 1.6 to 1.76 s,
        // and 1.0 elsewhere, including exact boundary times. With shijianzanting 1, the 1.5 band
        // plays at 1.32.
        if (GetComponent<Animation>()["qiang_putonggongji2"].time < 0.15f)
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.3f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.15f && GetComponent<Animation>()["qiang_putonggongji2"].time < 0.75f)
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.8f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.75f && GetComponent<Animation>()["qiang_putonggongji2"].time < 0.85f)
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.5f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.85f && GetComponent<Animation>()["qiang_putonggongji2"].time < 1.36f)
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.35f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 1.36f && GetComponent<Animation>()["qiang_putonggongji2"].time < 1.76f)
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.6f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        {
            GetComponent<Animation>()["qiang_putonggongji2"].speed = 1f * zhuangtai.shijianzanting * 0.88f;
        }
        // The first band multiplies by 0, so movez is zero there. The lunge comes between 0.38 and
        // 0.62 s, where speed is 0.8 × 0.88 = 0.704 and movez is about 7.2 × 0.704 × 1.18 ≈ 5.98 ×
        // deltaTime. A smaller step follows from 1.66 to 2 s.
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0 && GetComponent<Animation>()["qiang_putonggongji2"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * GetComponent<Animation>()["qiang_putonggongji2"].speed *0f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.38f && GetComponent<Animation>()["qiang_putonggongji2"].time < 0.62f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 7.2f * GetComponent<Animation>()["qiang_putonggongji2"].speed * 1.18f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji2"].time > 1.66f && GetComponent<Animation>()["qiang_putonggongji2"].time < 2)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.9f * GetComponent<Animation>()["qiang_putonggongji2"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // Since && binds tighter than ||, each line is its own alternative. The first two need a
        // target with PersonAnimation_nan1 in hit while FjHit is fangyushouji or
        // fangyuzhongshouji. The next two need that target attacking while the FjAttack on this
        // object is fangyu1 or fangyu2. The last is FjCaozuo.dis over 4, which needs no target.
        // When any holds, the chain goes to qiang_tingdungongji2_1 only after 1.4 s minus
        // ccyanchi, and the branch to qiang_attack3 is skipped even past 0.7 s.
        if (GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyushouji ||
            GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyuzhongshouji ||
             GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu1 ||
             GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu2 ||
             GetComponent<FjCaozuo>().dis > 4
             )
        {
            // The follow-up clip is pushed to at least 0.03 s so it does not start from its very
            // beginning.
            if (GetComponent<Animation>()["qiang_putonggongji2"].time > 1.4f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = FjAttack.Hero_Attack.qiang_tingdungongji2_1;
                if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.03f)
                {
                    GetComponent<Animation>()["qiang_tingdungongji2_1"].time = 0.03f;
                }
            }


        }
        else if (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.7f - fps.ccyanchi)
        {
            // Otherwise the chain continues to qiang_attack3 from 0.7 s minus ccyanchi, with that
            // clip also advanced to at least 0.03 s.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = FjAttack.Hero_Attack.qiang_attack3;
            if (GetComponent<Animation>()["qiang_putonggongji3"].time < 0.03f)
            {
                GetComponent<Animation>()["qiang_putonggongji3"].time = 0.03f;
            }
        }
        // Two hit windows, 0.35–0.55 s and 0.9–1.0 s, each with a reach of 1.5 along z.
        if ((GetComponent<Animation>()["qiang_putonggongji2"].time > 0.35f && GetComponent<Animation>()["qiang_putonggongji2"].time < 0.55f) ||
             (GetComponent<Animation>()["qiang_putonggongji2"].time > 0.9f && GetComponent<Animation>()["qiang_putonggongji2"].time < 1.0f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.9f, 1f, 1f);
        }
        // Same model swap as qiang_attack1, but held until 2.5 s.
        if ((GetComponent<Animation>()["qiang_putonggongji2"].time > 0 && GetComponent<Animation>()["qiang_putonggongji2"].time < 2.5f))
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }
    }
    //点苍枪-枪3攻击
    void qiang_attack3()
    {
        // zhuan is called until 0.2 s.
        GetComponent<Animation>().CrossFade("qiang_putonggongji3", 0.2f);
        if (GetComponent<Animation>()["qiang_putonggongji3"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // Speeds again omit bingdongtime: 1.46 before 0.13 s, 0.85 to 0.4 s, 1.2 to 0.8 s and 1.1
        // elsewhere, each multiplied by 0.88.
        if (GetComponent<Animation>()["qiang_putonggongji3"].time < 0.13f)
        {
            GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.46f * zhuangtai.shijianzanting * 0.88f;
        }else
        if (GetComponent<Animation>()["qiang_putonggongji3"].time > 0.13f && GetComponent<Animation>()["qiang_putonggongji3"].time < 0.4f)
        {
            GetComponent<Animation>()["qiang_putonggongji3"].speed = 0.85f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        if (GetComponent<Animation>()["qiang_putonggongji3"].time > 0.4f && GetComponent<Animation>()["qiang_putonggongji3"].time < 0.8f)
        {
            GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.2f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        {
            GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting * 0.88f;
        }
        // The fast lunge is confined to 0.13–0.3 s. With speed 0.85 × 0.88 = 0.748, movez is about
        // 19.2 × 0.748 × 1.18 ≈ 16.9 × deltaTime.
        if (GetComponent<Animation>()["qiang_putonggongji3"].time > 0.13f && GetComponent<Animation>()["qiang_putonggongji3"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 19.2f * GetComponent<Animation>()["qiang_putonggongji3"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        // dis under 3.5 alone satisfies this test, as does a target whose PersonAnimation_nan1 is
        // in hit. In that case the stage ends earlier, at 0.5 s minus ccyanchi. Otherwise it ends
        // at 0.7 s minus ccyanchi and always goes to qiang_tingdungongji3_1.
        if (GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit || GetComponent<FjCaozuo>().dis < 3.5f)
        {
            if (GetComponent<Animation>()["qiang_putonggongji3"].time > 0.5f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                // Random.Range(0,10) with ints returns 0 to 9, so when hard is 6 half the draws
                // pick qiang_tingdungongji3_1. Otherwise, and at any other hard value, the chain
                // continues to qiang_attack4 with that clip advanced to at least 0.1 s.
                if(zhuangtai.hard == 6 && Random.Range(0,10) < 5)
                {
                    state = FjAttack.Hero_Attack.qiang_tingdungongji3_1;
                    if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.03f)
                    {
                        GetComponent<Animation>()["qiang_tingdungongji3_1"].time = 0.03f;
                    }
                }
                else
                {
                    state = FjAttack.Hero_Attack.qiang_attack4;
                    if (GetComponent<Animation>()["qiang_putonggongji4"].time < 0.1f)
                    {
                        GetComponent<Animation>()["qiang_putonggongji4"].time = 0.1f;
                    }
                }
            }
        }
        else if (GetComponent<Animation>()["qiang_putonggongji3"].time > 0.7f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = FjAttack.Hero_Attack.qiang_tingdungongji3_1;
            if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.03f)
            {
                GetComponent<Animation>()["qiang_tingdungongji3_1"].time = 0.03f;
            }
        }
        // The hitbox is live from 0.2 to 0.4 s with a reach of 2 along z, the longest in this
        // spear chain.
        if ((GetComponent<Animation>()["qiang_putonggongji3"].time > 0.2f && GetComponent<Animation>()["qiang_putonggongji3"].time < 0.4f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 2f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.9f, 1f, 1f);
        }
        // Same model swap, held until 2.05 s.
        if ((GetComponent<Animation>()["qiang_putonggongji3"].time > 0 && GetComponent<Animation>()["qiang_putonggongji3"].time < 2.05f))
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }
    }
    
}
