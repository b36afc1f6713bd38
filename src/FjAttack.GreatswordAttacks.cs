/*
 * Each method runs one step of a spear or greatsword attack for FjAttack, keyed entirely to the
 * current time of its own Animation clip. On every call a method cross-fades to its clip, then
 * uses that clip's time to decide when to call FjAnimation.zhuan, what playback speed to set, how
 * far to move through FjAnimation.movez and movey, when to enable and resize the wuqi BoxCollider,
 * and which of two PersonAttack_nan1 weapon objects is active. Each method moves on by writing the
 * Hero_Attack field state and raising the next clip's time to a floor value, or returns to idle by
 * setting FjAnimation.state. The greatsword combo runs attack1, attack2, attack3 and the heavy
 * chain runs zhong1, zhong2, zhong3, with flags and a weapon-change check choosing side branches.
 * The time thresholds for each hand-off are moved earlier by fps.ccyanchi.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
    /// <summary>
    /// Unlike the greatsword methods, this one ends by clip length rather than a fixed time, and it
    /// keeps moving forward and striking in four separate windows.
    /// </summary>
    private void qiang_xuligongji()//枪蓄力攻击
	{
        // CrossFade is issued on every call with a 0.2 s fade, so this clip stays the fade target
        // for as long as this method keeps being called.
        gameObject.GetComponent<Animation>().CrossFade("qiang_xuligongji", 0.2f);

        // zhuan is called only during the first second of clip time; after that this method no
        // longer calls it.
        if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // Speed is 0.68 × 0.88 = 0.5984 times zhuangtai.shijianzanting, so with that factor at 1
        // the clip plays at about 60% rate; bingdongtime is not part of this product.
        gameObject.GetComponent<Animation>()["qiang_xuligongji"].speed = 0.68f * zhuangtai.shijianzanting * 0.88f;

        //枪移动
        if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.1f && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.9f)
        {
            // Forward step scales with deltaTime and the current speed: at deltaTime 0.02 and
            // speed 0.5984, movez = 0.02 × 3 × 0.5984 × 1.18 ≈ 0.0424 per call.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3 * gameObject.GetComponent<Animation>()["qiang_xuligongji"].speed * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.95f && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.13f)
        {
            // The 0.95–1.13 window uses 8 instead of 3, so each call moves 8/3 ≈ 2.67 times as far
            // as in the first window; in the gap between the windows movez drops to 0.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 8f * gameObject.GetComponent<Animation>()["qiang_xuligongji"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        // movey is set to −5 × deltaTime on every call, whatever the clip time.
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 1.2f - fps.ccyanchi)
        {
            // With fps.ccyanchi at 0 and a clip 3 s long, the return to idle happens once time
            // passes 3 − 1.2 = 1.8 s; a larger ccyanchi moves it earlier by the same amount.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        //枪伤害时间
        if ((gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.12f && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.25f) ||
            (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.35f && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.49f) ||
            (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.6f && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.75f))
        {
            // Three short windows before 0.75 s each enable the collider at (2, 2, 5); between
            // them the else branch below turns it off, so a target can be struck once per window.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 2, 5);
        }
        else if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 1 && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.12f)
        {
            // The last window, from 1 to 1.12 s, uses a larger box: 2 × 1.29 = 2.58 wide and high
            // and 5 × 1.32 = 6.6 deep.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2 * 1.29f, 2 * 1.29f, 5 * 1.32f);
        }
        else
        {
            // Outside every window the collider is disabled and reset to (1.8, 1, 1). Because this
            // block runs after the idle check, its enabled value is the one left standing when
            // both apply in the same call.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //枪模型
        if (gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0 && gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 2.55f)
        {
            // Exactly one of the two objects is active at a time; at time 0 exactly, and from 2.55
            // s on, the wuqiqianghb_model object is shown instead.
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }

    }


    /// <summary>
    /// Plays the qiangfangyufanji clip as a single-strike follow-up and returns to idle 0.1 s
    /// before the clip's end, less fps.ccyanchi.
    /// </summary>
    private void qiang_fangfanchenggong()//枪防御反击成功
    {
        gameObject.GetComponent<Animation>().CrossFade("qiangfangyufanji", 0.2f);

        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.35f)
        {
            // Turning is limited to the first 0.35 s of clip time.
            GetComponent<FjAnimation>().zhuan();
        }

        // Base rate is 1, so the speed equals bingdongtime × zhuangtai.shijianzanting; for
        // example, 0.5 × 1 gives half speed, which also halves movez below.
        gameObject.GetComponent<Animation>()["qiangfangyufanji"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //枪移动
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.18f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.33f)
        {
            // Two forward windows: 0.18–0.33 s at a factor of 5.5 and 0.75–0.95 s at 2.5; movey is
            // −5 × deltaTime in all three branches.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.5f * gameObject.GetComponent<Animation>()["qiangfangyufanji"].speed;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }
        else if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.75f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.95f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["qiangfangyufanji"].speed;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        //枪伤害时间
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.25f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.4f)
        {
            // A single hit window from 0.25 to 0.4 s with a (2, 2, 4) box; every other time
            // disables the collider and resets it to (1.8, 1, 1).
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 2, 4);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //枪模型
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0 && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 1.25f)
        {
            // The wuqiqiang_model object is shown for clip times above 0 and below 1.25 s, and the
            // wuqiqianghb_model object otherwise.
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
        }

    }

    /// <summary>
    /// First hit of the greatsword combo; it never returns to idle itself, but hands state to
    /// dajian_attack2 once its switch time is reached.
    /// </summary>
    private void dajian_attack1()//大剑普通攻击1
    {
        gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji1", 0.2f);

        if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // Speed is 1.05 × bingdongtime × zhuangtai.shijianzanting, and it feeds every movez value
        // below.
        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 1.05f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //大剑移动
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0f && gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.1f)
        {
            // A short lunge in the first 0.1 s at a factor of 5.2, then a slower advance from 0.36
            // to 0.85 s at 2.8, both also multiplied by 1.18.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.36f && gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.85f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.8f * gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.75f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Switch happens once time exceeds 0.75 − fps.ccyanchi; for example, with ccyanchi at
            // 0.05 the hand-off comes after 0.7 s.
            state = Hero_Attack.dajian_attack2;
            if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.03f)
            {
                // The next clip's time is raised to at least 0.03 s, and a time already above that
                // is left unchanged.
                gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time = 0.03f;
            }
        }

        //大剑伤害时间
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.6f && gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.74f)
        {
            // The hit window is 0.6–0.74 s, and the box is (1.8, 1.8, 4.7) × 0.88 = (1.584, 1.584,
            // 4.136). If ccyanchi pushes the switch inside this window, the collider disabled
            // above is enabled again here in the same call.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 4.7f) * 0.88f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //大剑模型
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.02f && gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 1.95f)
        {
            // The wuqidajian_model object is shown from 0.02 to 1.95 s and the wuqidajianhb_model
            // object outside that range.
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

    /// <summary>
    /// Second hit of the greatsword combo; after 0.5 − fps.ccyanchi s it goes either to
    /// dajian_attack3 or to dajian_zhongduangongji2, chosen by the dajian_zhongduangongji2pd flag.
    /// </summary>
    private void dajian_attack2()//大剑普通攻击2
    {
        gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji2", 0.2f);

        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.6f)
        {
            // Two-stage speed: 0.7 before 0.6 s and 0.9 after, both times bingdongtime ×
            // zhuangtai.shijianzanting. With fps.ccyanchi at 0, the switch at 0.5 s comes before
            // the faster stage is reached.
            gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.7f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.9f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        //大剑移动
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.25f && gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.55f)
        {
            // Advance at a factor of 5.2 from 0.25 to 0.55 s, then at 2 from 0.7 to 1.1 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.7f && gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 1.1f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2f * gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.5f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // When dajian_zhongduangongji2pd is false the combo goes on to its third hit, seeded
            // at 0.03 s; when it is true it branches, and that clip is seeded at 0.19 s instead.
            if (!dajian_zhongduangongji2pd)
            {
                state = Hero_Attack.dajian_attack3;
                if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.03f)
                {
                    gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time = 0.03f;
                }
            }
            else
            {
                state = Hero_Attack.dajian_zhongduangongji2;
                if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.19f)
                {
                    gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time = 0.19f;
                }
            }
        }


        //大剑伤害时间
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.3f && gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.45f)
        {
            // The hit window is 0.3–0.45 s, which falls before the 0.5 s switch when ccyanchi is
            // small. The box is (2.5, 2.3, 6.6) × 0.88 = (2.2, 2.024, 5.808).
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.3f, 6.6f) * 0.88f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //大剑模型
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0 && gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 1.6f)
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

    /// <summary>
    /// Last hit of the combo; it returns to idle unless dajian_xuligongji1pd redirects it into
    /// dajian_xuligongji1.
    /// </summary>
    private void dajian_attack3()//大剑普通攻击3
    {
        gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji3", 0.2f);

        if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // Speed is 1.1 × bingdongtime × zhuangtai.shijianzanting, the highest base rate in the
        // combo.
        gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed = 1.1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //大剑移动
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0 && gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.85f)
        {
            // Steady advance at 4.2 from the start up to 0.85 s, then a late step at 2 between
            // 1.55 and 1.8 s; both are multiplied by 1.18.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 4.2f * gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 1.55f && gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 1.8f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2f * gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (!dajian_xuligongji1pd)
        {
            // Without the flag, the return to idle comes 0.6 s before the clip's end, less
            // fps.ccyanchi.
            if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 0.6f - fps.ccyanchi)
            {
                gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                wuqi.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            // With the flag, the switch comes at 1 − fps.ccyanchi s, and the dajian_xuligongji1
            // clip is raised to at least 0.36 s so it does not start from its first frames.
            if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 1 - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.dajian_xuligongji1;
                if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.36f)
                {
                    gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 0.36f;
                }
            }
        }



        //大剑伤害时间
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.78f && gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.92f)
        {
            // The hit window is 0.78–0.92 s, and the box is (2, 3, 8) × 0.6 = (1.2, 1.8, 4.8),
            // smaller than the other greatsword hits.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 3, 8) * 0.6f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //大剑模型
        if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0 && gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 2.42f)
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

    /// <summary>
    /// First heavy greatsword hit; it hands off to dajian_attackzhong2 after 1.55 − fps.ccyanchi s
    /// and never returns to idle itself.
    /// </summary>
    private void dajian_attackzhong1()//大剑重攻击1
    {
        gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji1", 0.2f);

        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.9f)
        {
            // Turning stays active for most of the wind-up, up to 0.9 s.
            GetComponent<FjAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.35f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.55f)
        {
            // Between 0.35 and 0.55 s the speed eases toward 0.21 each call. For example, from 1.1
            // with deltaTime 0.02 (t = 0.2) and shijianzanting at 1, it becomes 1.1 + (0.21 − 1.1)
            // × 0.2 = 0.922. Mathf.Lerp clamps t to 1, so any deltaTime of 0.1 or more snaps
            // straight to 0.21.
            gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed, 0.21f, Time.deltaTime * 10) * zhuangtai.shijianzanting;
        }
        else
        {
            // Outside the easing window the speed is set straight back to 1.1 × shijianzanting;
            // bingdongtime is not used in this method.
            gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 1.1f * zhuangtai.shijianzanting;
        }

        //大剑移动
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.02f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.33f)
        {
            // Three advance windows: 0.02–0.33 s at a factor of 2, then 0.38–1.05 s and 1.68–1.83
            // s at 2.5. With the default 1.55 s switch, the last window is only reached when the
            // switch is pushed later.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2 * gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.38f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.05f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.68f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.83f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.55f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.dajian_attackzhong2;
            // The next heavy clip is raised to at least 0.03 s at the moment of the switch.
            if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.03f)
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time = 0.03f;
            }
        }

        //大剑伤害时间
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.083f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.25f)
        {
            // The hit comes after the slowed wind-up, from 1.083 to 1.25 s, with an unscaled
            // (3.35, 3.35, 7.8) box.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.35f, 3.35f, 7.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //大剑模型
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.016f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 2.42f)
        {
            // The model check begins at 0.016 s instead of 0, so the wuqidajianhb_model object
            // stays visible during the very first frames of the clip.
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

    /// <summary>
    /// Second heavy hit; it chains to dajian_attackzhong3, or breaks out into quan_zhua when the
    /// weapon-change check below passes.
    /// </summary>
    private void dajian_attackzhong2()//大剑重攻击2
    {
        gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji2", 0.2f);

        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.4f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)
        {
            // Eases toward 0.28 between 0.15 and 0.38 s, the same way as the first heavy hit;
            // outside that window the speed is 1 × zhuangtai.shijianzanting.
            gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.28f, Time.deltaTime * 10) * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 1 * zhuangtai.shijianzanting;
        }

        //大剑移动
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.02f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f)
        {
            // Advance at a factor of 3.5 from 0.02 to 0.66 s, then at 2 from 1.25 to 1.4 s, with
            // no 1.18 multiplier here.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 1.25f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 1.4f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2f * gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

        //攻击X时间后结束
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.9f - fps.ccyanchi)
        {
            // After 0.9 − fps.ccyanchi s the state moves to the third heavy hit, whose clip is
            // raised to at least 0.03 s.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.dajian_attackzhong3;
            if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.03f)
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time = 0.03f;
            }
        }

        //换武器
        if(gameObject.GetComponent<FjCaozuo>().huanwuqi && gameObject.GetComponent<FjCaozuo>().target && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && (gameObject.GetComponent<FjAnimation>().target).GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.8f && gameObject.GetComponent<FjCaozuo>().dis < 3)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjCaozuo>().zhonglei = 0;
            wuqinum = 0;
            state = Hero_Attack.quan_zhua;
        }

        //大剑伤害时间
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.5f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f)
        {
            // The hit window is 0.5–0.66 s, and the box is (3, 3, 9.15) × 1.18 = (3.54, 3.54,
            // 10.797), the largest in this set.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 3, 9.15f) * 1.18f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        //大剑模型
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0 && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 2.3f)
        {
            // The wuqidajian_model object is shown from 0 to 2.3 s and the wuqidajianhb_model
            // object otherwise.
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

}
