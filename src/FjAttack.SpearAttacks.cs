/*
 * Runs the spear attack states of a state machine. Each method is called repeatedly while its
 * Hero_Attack state is active. Each call cross-fades to its own clip and reads that clip's current
 * time. Fixed time windows then decide when FjAnimation.zhuan is called, the per-call movez/movey
 * values, whether the wuqi BoxCollider is enabled and how big it is, and which of the two
 * PersonAttack_nan1 weapon models is shown. Near the end of a clip the method either writes the
 * next Hero_Attack into state (qiang_attackzhong1 to qiang_kongzhongji, qiang_tingdungongji2_1 to
 * 2_2, qiang_xuli to qiang_xuligongji) or sets FjAnimation.state to idle.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
    void qiang_attack4()
    {
        // Every call sets playback speed and clamps the time below, so the clip starts 0.19 s in.
        // Speed is 1.2 × 0.88 = 1.056 when zhuangtai.shijianzanting is 1.
        GetComponent<Animation>().CrossFade("qiang_putonggongji4", 0.2f);
        if (GetComponent<Animation>()["qiang_putonggongji4"].time < 0.5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["qiang_putonggongji4"].time < 0.19f)
        {
            GetComponent<Animation>()["qiang_putonggongji4"].time = 0.19f;
        }
        GetComponent<Animation>()["qiang_putonggongji4"].speed = 1.2f * zhuangtai.shijianzanting * 0.88f;
        // movez is scaled by the clip speed, so the total movez summed over the 0.25–0.8 window
        // stays about the same at any speed above zero: 0.55 × 2.2 × 1.18 ≈ 1.43. At 60 fps with
        // speed 1.056, one call gives about 0.0167 × 2.2 × 1.056 × 1.18 ≈ 0.046.
        if (GetComponent<Animation>()["qiang_putonggongji4"].time > 0.25f && GetComponent<Animation>()["qiang_putonggongji4"].time < 0.8f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.2f * GetComponent<Animation>()["qiang_putonggongji4"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The end point moves earlier as fps.ccyanchi grows. The collider is disabled here, but
        // the hit-window block further down runs later in the same call and has the final say on
        // enabled.
        if (GetComponent<Animation>()["qiang_putonggongji4"].time > GetComponent<Animation>()["qiang_putonggongji4"].length - 1.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // Runs after the idle check, so both can fire in one call: FjAnimation.state becomes idle
        // and state becomes dajian_attack3. The null checks go through FjCaozuo.target, while the
        // hit-state test reads FjAnimation.target.
        if(GetComponent<FjCaozuo>().huanwuqi && GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && GetComponent<Animation>()["qiang_putonggongji4"].time > 1.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei and wuqinum are both set to 3 so that the two components agree before
            // dajian_attack3 starts.
            GetComponent<FjCaozuo>().zhonglei = 3;
            wuqinum = 3;
            state = Hero_Attack.dajian_attack3;          
        }
        // Damage window from 0.84 to 1.02 s with an enlarged box. Outside it the collider goes
        // back to the resting 1.8×1×1 size that every method in this class restores.
        if (GetComponent<Animation>()["qiang_putonggongji4"].time > 0.84f && GetComponent<Animation>()["qiang_putonggongji4"].time < 1.02f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.15f, 3.15f, 4.15f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        // The spear model shows only while time is strictly between 0 and 2.4. At time 0 or past
        // 2.4, wuqiqianghb_model is shown instead.
        if (GetComponent<Animation>()["qiang_putonggongji4"].time > 0 && GetComponent<Animation>()["qiang_putonggongji4"].time < 2.4f)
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
    void qiang_attackzhong1()
    {
        // Playback has three speed phases: 0.38 × 0.88 ≈ 0.334 before 0.18 s, 0.66 × 0.88 ≈ 0.581
        // before 0.4 s, then 1.1 × 0.88 = 0.968 (with shijianzanting at 1). The early part of the
        // clip plays slowly.
        GetComponent<Animation>().CrossFade("qiang_zhonggongji", 0.2f);
        if (GetComponent<Animation>()["qiang_zhonggongji"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["qiang_zhonggongji"].time < 0.18f)
        {
            GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.38f * zhuangtai.shijianzanting*0.88f;
        }
        else if (GetComponent<Animation>()["qiang_zhonggongji"].time < 0.4f)
        {
            GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.66f * zhuangtai.shijianzanting * 0.88f;
        }
        else
        {
            GetComponent<Animation>()["qiang_zhonggongji"].speed = 1.1f * zhuangtai.shijianzanting * 0.88f;
        }
        // The forward push is small (factor 2) until 0.15 s, then a lunge (factor 11) until 0.3 s.
        // The bounds are exclusive, so a call landing exactly on 0.15 gets movez 0.
        if (GetComponent<Animation>()["qiang_zhonggongji"].time>0f&& GetComponent<Animation>()["qiang_zhonggongji"].time < 0.15f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2f * GetComponent<Animation>()["qiang_zhonggongji"].speed*1.18f;
        }
        else if (GetComponent<Animation>()["qiang_zhonggongji"].time > 0.15f && GetComponent<Animation>()["qiang_zhonggongji"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 11 * GetComponent<Animation>()["qiang_zhonggongji"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // On exit, Random.Range(0, 10) returns an integer from 0 to 9. On difficulty 6, the values
        // 0–3 (a 40% chance) switch to dmyuancheng_feibiao instead of the air attack.
        if (GetComponent<Animation>()["qiang_zhonggongji"].time > 0.6f-fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (zhuangtai.hard == 6 && Random.Range(0, 10) < 4)
            {
                state = Hero_Attack.dmyuancheng_feibiao;
            }
            else
            {
                state = Hero_Attack.qiang_kongzhongji;
                // The follow-up clip's time is raised to at least 0.3 so qiang_kongzhongji begins
                // partway in rather than from its first frame.
                if (GetComponent<Animation>()["qiang_kongzhongji"].time < 0.3f)
                {
                    GetComponent<Animation>()["qiang_kongzhongji"].time = 0.3f;
                }
            }
        }
        // The hit window from 0.22 to 0.33 overlaps the end of the factor-11 lunge, and the box is
        // long (depth 7).
        if (GetComponent<Animation>()["qiang_zhonggongji"].time > 0.22f && GetComponent<Animation>()["qiang_zhonggongji"].time < 0.33f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 7);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["qiang_zhonggongji"].time > 0 && GetComponent<Animation>()["qiang_zhonggongji"].time < 1.7f)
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
    void qiang_kongzhongji()
    {
        // Unlike the other attacks, movez here is not multiplied by the clip speed. The forward
        // travel therefore depends on real time, not on how far the clip has played.
        GetComponent<Animation>().CrossFade("qiang_kongzhongji", 0.2f);
        if (GetComponent<Animation>()["qiang_kongzhongji"].time < 0.5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["qiang_kongzhongji"].speed = 1 * zhuangtai.shijianzanting * 0.88f;
        // Three movement phases. Before 0.6 s it moves forward at 16 × 1.18 = 18.88 per second
        // with only a slight drop (0.5). From 0.6 to 1.5 s it dives down at 25 per second with no
        // forward motion. After that it falls at the usual 5.
        if (GetComponent<Animation>()["qiang_kongzhongji"].time> 0f && GetComponent<Animation>()["qiang_kongzhongji"].time < 0.6f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 16 * 1.18f;
            GetComponent<FjAnimation>().movey = -Time.deltaTime*0.5f;
        }
        else if (GetComponent<Animation>()["qiang_kongzhongji"].time > 0.6f && GetComponent<Animation>()["qiang_kongzhongji"].time < 1.5f)
        {
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 25;
            GetComponent<FjAnimation>().movez = 0;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }

        if (GetComponent<Animation>()["qiang_kongzhongji"].time > GetComponent<Animation>()["qiang_kongzhongji"].length - 1.5f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // On difficulty 6, values 0–4 of Random.Range(0, 10) (a 50% chance) continue into
            // qiang_xuli, but only when FjCaozuo.dis is greater than 4. Otherwise control returns
            // to idle.
            if (zhuangtai.hard == 6 && Random.Range(0, 10) < 5&&GetComponent<FjCaozuo>().dis>4)
            {
                state = Hero_Attack.qiang_xuli;
            }
            else
            {
                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            }
           
        }
        // Damage window from 0.66 to 0.8 s, just after the downward dive begins.
        if(GetComponent<Animation>()["qiang_kongzhongji"].time > 0.66f && GetComponent<Animation>()["qiang_kongzhongji"].time < 0.8f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.18f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["qiang_kongzhongji"].time > 0 && GetComponent<Animation>()["qiang_kongzhongji"].time < 2.33f)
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
    void qiang_tingdungongji2_1()
    {
        // Both the speed (0.8 × 0.88 = 0.704) and the lunge factors are multiplied by speed. The
        // 0.18–0.38 window therefore contributes about 0.2 × 5.5 × 1.18 ≈ 1.3 of summed movez at
        // any speed.
        GetComponent<Animation>().CrossFade("qiang_tingdungongji2_1", 0.2f);
        if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.3f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["qiang_tingdungongji2_1"].speed = 0.8f * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time >0.18f && GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.38f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.5f*1 * GetComponent<Animation>()["qiang_tingdungongji2_1"].speed*1.18f;
        }
        else if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 1f && GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 1.15f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f*1 * GetComponent<Animation>()["qiang_tingdungongji2_1"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // Hands off to the second part once the clip passes 0.5 s. The second part's clip time is
        // raised to at least 0.03.
        if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.qiang_tingdungongji2_2;
            if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.03f)
            {
                GetComponent<Animation>()["qiang_tingdungongji2_2"].time = 0.03f;
            }
        }
        // Box is (2.2, 2.2, 5.3) × 1.35 = (2.97, 2.97, 7.155) from 0.23 to 0.4 s.
        if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.23f && GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.4f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 5.3f)*1.35f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0 && GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 1.45f)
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
    void qiang_tingdungongji2_2()
    {
        // Uses the same 0.704 speed as the first part and the same pattern of scaling movez by
        // speed.
        GetComponent<Animation>().CrossFade("qiang_tingdungongji2_2", 0.2f);
        if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.3f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["qiang_tingdungongji2_2"].speed = 0.8f * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.1f && GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.6f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 7.5f*1 * GetComponent<Animation>()["qiang_tingdungongji2_2"].speed * 1.18f;
        }
        else if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 1.25f && GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 1.35f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f*1 * GetComponent<Animation>()["qiang_tingdungongji2_2"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The exit is measured from the clip length minus 1.3 s and fps.ccyanchi.
        if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time > GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 1.3f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // Same weapon-switch cancel as qiang_attack4, opened here after 0.58 s, which is just past
        // the last hit window ending at 0.56.
        if (GetComponent<FjCaozuo>().huanwuqi && GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.58f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjCaozuo>().zhonglei = 3;
            wuqinum = 3;
            state = Hero_Attack.dajian_attack3;
        }
        // && binds tighter than ||, so these are two separate hit windows (0.12–0.26 and 0.4–0.56)
        // with a gap between them. In each, the box is (2.2, 2.2, 5.8) × 1.18 ≈ (2.596, 2.596,
        // 6.844).
        if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.12f && GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.26f
            || GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.4f && GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.56f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 5.8f)*1.18f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0 && GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 2.05f)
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
    void qiang_tingdungongji3_1()
    {
        GetComponent<Animation>().CrossFade("qiang_tingdungongji3_1", 0.2f);
        if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.3f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // Unlike the other spear attacks, this one uses neither the 0.88 speed factor nor the 1.18
        // movez factor. Speed is 0.8 × shijianzanting.
        GetComponent<Animation>()["qiang_tingdungongji3_1"].speed = 0.8f * zhuangtai.shijianzanting;
        if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.25f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.7f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 4.2f * GetComponent<Animation>()["qiang_tingdungongji3_1"].speed;
        }
        else if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.8f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.1f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * GetComponent<Animation>()["qiang_tingdungongji3_1"].speed;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The exit is 1.65 s before the end of the clip, adjusted by fps.ccyanchi.
        if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 1.65f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // The weapon-switch cancel opens after 1.35 s, which is exactly when the fourth hit window
        // closes.
        if (GetComponent<FjCaozuo>().huanwuqi && GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjCaozuo>().zhonglei = 3;
            wuqinum = 3;
            state = Hero_Attack.dajian_attack3;
        }
        // Three short windows of 0.15 s each share one box: (3.9, 3.9, 11.5) × 0.8 = (3.12, 3.12,
        // 9.2). A fourth window at 1.22–1.35 uses a slightly smaller box, (3.04, 3.04, 8.944).
        if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.3f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.45f
            || GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.55f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.7f
            || GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.85f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.9f, 3.9f, 11.5f)*0.8f;
        }
        else if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.22f && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 11.18f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0 && GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 2.95f)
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
    void qiang_xuli()
    {
        GetComponent<Animation>().CrossFade("qiang_xuli", 0.2f);
        // Speed also depends on FjAnimation.bingdongtime. If that value or shijianzanting is 0,
        // the clip does not advance and the state never reaches its exit.
        GetComponent<Animation>()["qiang_xuli"].speed = 0.5f*GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;              
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<FjAnimation>().movez = 0;
        // The collider is touched only here, at the hand-off to qiang_xuligongji. The spear model
        // below is forced visible on every call with no time window.
        if (GetComponent<Animation>()["qiang_xuli"].time > GetComponent<Animation>()["qiang_xuli"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.qiang_xuligongji;
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
        GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
    }
}
