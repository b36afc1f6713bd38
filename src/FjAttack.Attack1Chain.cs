/*
 * Runs one attack phase of the character per call. Each method cross-fades to its clip and sets
 * the clip's speed. It then reads the clip's current time to pick the FjAnimation movement steps,
 * whether the BoxCollider on wuqi is on and how big it is, and which weapon models are visible.
 * When the clip time passes a cutoff, reduced by fps.ccyanchi, the method disables the collider
 * and writes the next phase into state (or sets FjAnimation back to idle). Repeated calls
 * therefore walk the chain attack1_1 → attack1_2 → attack1_3 → attack1_4 → attack1_5, branching to
 * zuhe3_1, zuhe4_2 or a spear heavy attack, while shuangchi_zuhe4 and attackzhong1 hand off to
 * their own next phases.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{

    /// <summary>
    /// Twin-blade combo phase: a target-dependent forward lunge, a run of alternating x steps,
    /// three hit windows, and a swap between the zhong, qing and qinghb weapon models on
    /// PersonAttack_nan1, all keyed to the clip time.
    /// </summary>
    private void shuangchi_zuhe4()
    {
        shuangchiqiehuan = 1;
        GetComponent<Animation>().CrossFade("shuangchi_zuhe4", 0.158f);
        // Unlike the other phases, the speed here comes only from 0.8 times
        // zhuangtai.shijianzanting_shadan; bingdongtime is not applied.
        GetComponent<Animation>()["shuangchi_zuhe4"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // A constant downward step of 5 per unit of deltaTime, set on every call regardless of
        // clip time.
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The opening 0–0.15 s is the lunge. Its size depends on whether a target exists and how
        // far away it is.
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0 && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.15f)
        {
            if (GetComponent<FjAnimation>().target)
            {
                // The squared distance is compared with squared limits, so no square root is
                // needed.
                float dis = Vector3.SqrMagnitude(gameObject.transform.position - GetComponent<FjAnimation>().target.position);//人和怪物之间的距离
                // The limits are 3.8² = 14.44 and 15.8² = 249.64. A target 10 units away gives dis
                // = 100, which is inside the band and gets the fast 25.8 step. A target 2 units
                // away (dis = 4) or 20 units away (dis = 400) gets the slow 3.2 step.
                if (dis > 3.8f * 3.8f && dis < 15.8f * 15.8f)
                {
                    GetComponent<FjAnimation>().movez = Time.deltaTime * 25.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
                }
                else
                {
                    GetComponent<FjAnimation>().movez = Time.deltaTime * 3.2f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
                }
            }
            else
            {
                GetComponent<FjAnimation>().movez = Time.deltaTime * 3.2f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
            }
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.16f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.6f)
        {
            // The two constants multiply to about 4.22, a slower forward drift through the middle
            // of the clip.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 11.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed * 0.358f;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.7f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.95f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else
        {
            // The windows use strict bounds, so times in the gaps (0.15–0.16, 0.6–0.7, after 0.95)
            // and the exact edges all give zero forward movement.
            GetComponent<FjAnimation>().movez = 0;
        }


        // Alternating negative and positive x steps follow the clip. With speed 0.8, the 0.30–0.38
        // window gives 51.8 × 0.8 ≈ 41.4 per unit of deltaTime.
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.16f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.24f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * (-25.8f) * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.24f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * (-11.8f) * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.3f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.38f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * 51.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.38f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.44f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * 21.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.44f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.5f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * 11.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.5f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.58f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * -25.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.58f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.64f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * -12.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.64f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.7f)
        {
            GetComponent<FjAnimation>().movex = Time.deltaTime * -5.8f * GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else
        {
            // Outside the listed windows, x movement is cleared so no step from an earlier window
            // carries over.
            GetComponent<FjAnimation>().movex = 0;
        }
        // The hand-off is measured back from the clip's end. For a 2 s clip with ccyanchi 0, it
        // fires once time exceeds 0.82 s, and a larger ccyanchi moves it earlier.
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time > GetComponent<Animation>()["shuangchi_zuhe4"].length - 1.18f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shuangchi_attack1;
        }

        // Weapon visuals by clip time: only the zhong model before 0.2 s, the two qing models from
        // 0.2 to 1.05 s, then the qinghb model.
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time < 1.05f)
        {
            if (GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.2f)
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);


            }
            else
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }

        }
        else
        {
            // This branch does not touch the zhong models; they stay as the 0.2–1.05 s branch last
            // set them.
            GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
        }


        // Three hit windows (0.15–0.26, 0.3–0.45, 0.5–0.65). Inside them the collider is enlarged
        // to 3.5 × 2.8 × 5.8.
        if (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.15f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.26f ||
            (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.3f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.45f) ||
            (GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.5f && GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.65f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 2.8f, 5.8f);
        }
        else
        {
            // Between and after the windows, the collider is off and shrunk to a unit cube.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }


    /// <summary>
    /// First light attack. It lunges forward briefly, hits between 0.12 and 0.3 s, and hands off to
    /// attack1_2 after about 0.28 s.
    /// </summary>
    private void attack1_1()
    {

        GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);
        if (GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // With bingdongtime and shijianzanting both at 1, the speed is 0.95 × 0.88 = 0.836.
        GetComponent<Animation>()["putonggongji1"].speed = 0.95f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["putonggongji1"].time > 0.1f && GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {
            // Both the clip time and this step scale with speed, so the movez values summed over
            // the 0.1–0.2 window come to about 0.1 × 2.2 × 1.18 ≈ 0.26 whatever the speed.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.2f * GetComponent<Animation>()["putonggongji1"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The hand-off cutoff is 0.28 s minus fps.ccyanchi, so a positive ccyanchi switches to the
        // next phase sooner.
        if (GetComponent<Animation>()["putonggongji1"].time > 0.28f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_2;
            // Rewinds the next clip so attack1_2 starts its windows from 0.
            GetComponent<Animation>()["putonggongji2"].time = 0;
        }

        // The hit box is 1.5 × 1.5 × 1.6 scaled by 0.8, giving 1.2 × 1.2 × 1.28 while the window
        // is open.
        if (GetComponent<Animation>()["putonggongji1"].time > 0.12f && GetComponent<Animation>()["putonggongji1"].time < 0.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.6f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        // Between 0.1 and 0.7 s the drawn weapon model is shown; otherwise wuqijianqiao_model is
        // shown instead.
        if (GetComponent<Animation>()["putonggongji1"].time > 0.1f && GetComponent<Animation>()["putonggongji1"].time < 0.7f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }


    }
    /// <summary>
    /// Second light attack. It takes two short forward steps and hands off to attack1_3 once the
    /// clip passes 0.17 s minus ccyanchi.
    /// </summary>
    private void attack1_2()
    {

        GetComponent<Animation>().CrossFade("putonggongji2", 0.2f);
        if (GetComponent<Animation>()["putonggongji2"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["putonggongji2"].speed = 0.95f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        // Forward steps run in 0–0.15 s and 0.22–0.4 s; the 0.15–0.22 gap gives zero.
        if (GetComponent<Animation>()["putonggongji2"].time > 0 && GetComponent<Animation>()["putonggongji2"].time < 0.15f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 0.8f * GetComponent<Animation>()["putonggongji2"].speed * 1.18f;
        }
        else if (GetComponent<Animation>()["putonggongji2"].time > 0.22f && GetComponent<Animation>()["putonggongji2"].time < 0.4f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.98f * GetComponent<Animation>()["putonggongji2"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The cutoff of 0.17 s falls inside the 0.02–0.2 hit window.
        if (GetComponent<Animation>()["putonggongji2"].time > 0.17f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_3;
        }
        if (GetComponent<Animation>()["putonggongji2"].time > 0.02f && GetComponent<Animation>()["putonggongji2"].time < 0.2f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The box is stretched along z to 3.7 × 0.8 = 2.96, a longer reach than the first hit.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 3.7f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["putonggongji2"].time > 0 && GetComponent<Animation>()["putonggongji2"].time < 0.45f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

    }
    /// <summary>
    /// Third light attack. After it, the phase branches to the zuhe3_1 combo or to attack1_4.
    /// </summary>
    private void attack1_3()
    {

        GetComponent<Animation>().CrossFade("putonggongji3", 0.2f);
        if (GetComponent<Animation>()["putonggongji3"].time < 0.2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["putonggongji3"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["putonggongji3"].time > 0 && GetComponent<Animation>()["putonggongji3"].time < 0.3f)
        {
            // The forward step factor is 5.2 × 0.9 × 1.18 ≈ 5.52 times speed, applied during 0–0.3
            // s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * GetComponent<Animation>()["putonggongji3"].speed * 0.9f * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The hand-off happens after 0.43 s minus ccyanchi, while the 0.2–0.4 hit window has
        // already passed.
        if (GetComponent<Animation>()["putonggongji3"].time > 0.43f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // If zuhe3_1pd is already true, zuhe3_1 is chosen unconditionally. Otherwise it is
            // chosen only on hard == 6 with a FjCaozuo target whose PersonAnimation_nan1 is in the
            // hit state.
            if (zuhe3_1pd == false)
            {
                // Each && link checks for a target and its component before reading state, so a
                // missing target or component falls to attack1_4.
                if (zhuangtai.hard == 6 && GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
                {
                    state = Hero_Attack.zuhe3_1;
                    zuhe3_1num = 0;
                    // zuhe3_1 starts with its counter zeroed and its clip at 0.05 s.
                    GetComponent<Animation>()["zuhe3_1"].time = 0.05f;
                }
                else
                {
                    state = Hero_Attack.attack1_4;
                    // attack1_4 is entered with its clip already at 0.12 s, which skips the first
                    // 0.1–0.12 s of its forward step window.
                    GetComponent<Animation>()["putonggongji4"].time = 0.12f;
                }

            }
            else
            {
                state = Hero_Attack.zuhe3_1;
                zuhe3_1num = 0;
                GetComponent<Animation>()["zuhe3_1"].time = 0.05f;
            }

        }

        if (GetComponent<Animation>()["putonggongji3"].time > 0.2f && GetComponent<Animation>()["putonggongji3"].time < 0.4f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The box is 2.5 × 2.5 × 3.8 × 0.8 = 2 × 2 × 3.04.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 3.8f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["putonggongji3"].time > 0 && GetComponent<Animation>()["putonggongji3"].time < 0.6f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }
    /// <summary>
    /// Fourth light attack. It ends by choosing between attack1_5 and zuhe4_2.
    /// </summary>
    private void attack1_4()
    {

        GetComponent<Animation>().CrossFade("putonggongji4", 0.2f);
        // zhuan is called for a longer opening here (before 0.3 s) than in the earlier hits.
        if (GetComponent<Animation>()["putonggongji4"].time < 0.3f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["putonggongji4"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["putonggongji4"].time > 0.1f && GetComponent<Animation>()["putonggongji4"].time < 0.4f)
        {
            // The forward step factor is 12.2 × 0.58 × 1.18 ≈ 8.35 times speed, during 0.1–0.4 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 12.2f * GetComponent<Animation>()["putonggongji4"].speed * 0.58f * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["putonggongji4"].time > 0.5f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // && binds tighter than ||, so the test is (target exists, has PersonAnimation_nan1
            // and is in the hit state) or FjCaozuo.dis < 3.5. Either one is enough.
            if (GetComponent<FjCaozuo>().target && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit || GetComponent<FjCaozuo>().dis < 3.5f)
            {
                // Random.Range with ints excludes the upper bound, so it returns 0–9. Eight of the
                // ten values (0–7) lead to attack1_5, about 80%.
                if (Random.Range(0, 10) < 8)
                {
                    state = Hero_Attack.attack1_5;
                    // attack1_5 is entered at 0.1 s of its clip.
                    GetComponent<Animation>()["putonggongji5"].time = 0.1f;
                }
                else
                {
                    state = Hero_Attack.zuhe4_2;
                }

            }
            else
            {
                // With no hit target and dis of 3.5 or more, zuhe4_2 is always taken.
                state = Hero_Attack.zuhe4_2;
            }

        }
        if (GetComponent<Animation>()["putonggongji4"].time > 0.28f && GetComponent<Animation>()["putonggongji4"].time < 0.48f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The box is 2 × 2 × 3.6, open from 0.28 to 0.48 s, just before the 0.5 s hand-off.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.5f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        if (GetComponent<Animation>()["putonggongji4"].time > 0 && GetComponent<Animation>()["putonggongji4"].time < 0.7f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }
    /// <summary>
    /// Final light attack. It returns FjAnimation to idle near the clip's end, or switches to the
    /// spear heavy attack when a weapon change is pending and the target is being hit.
    /// </summary>
    private void attack1_5()
    {

        GetComponent<Animation>().CrossFade("putonggongji5", 0.2f);
        // zhuan is called during the first 0.4 s of the clip.
        if (GetComponent<Animation>()["putonggongji5"].time < 0.4f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        GetComponent<Animation>()["putonggongji5"].speed = 1f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        // Three forward phases: 8 during 0.4–0.8 s, 2 during 0.8–1.03 s and 1 during 1.4–1.6 s,
        // each times speed × 1.18. The gaps give zero.
        if (GetComponent<Animation>()["putonggongji5"].time > 0.4f && GetComponent<Animation>()["putonggongji5"].time < 0.8f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 8f * GetComponent<Animation>()["putonggongji5"].speed * 1.18f;
        }
        else if (GetComponent<Animation>()["putonggongji5"].time > 0.8f && GetComponent<Animation>()["putonggongji5"].time < 1.03f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2f * GetComponent<Animation>()["putonggongji5"].speed * 1.18f;
        }
        else if (GetComponent<Animation>()["putonggongji5"].time > 1.4f && GetComponent<Animation>()["putonggongji5"].time < 1.6f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1f * GetComponent<Animation>()["putonggongji5"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // This sets FjAnimation.state rather than this class's state. For a 2 s clip with ccyanchi
        // 0, it fires after 1 s.
        if (GetComponent<Animation>()["putonggongji5"].time > GetComponent<Animation>()["putonggongji5"].length - 1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // This reads the target held by FjAnimation, not FjCaozuo. It fires only after 1 s of the
        // clip and only while FjCaozuo.huanwuqi is set.
        if (GetComponent<FjCaozuo>().huanwuqi && GetComponent<FjAnimation>().target && GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>() && GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit
            && GetComponent<Animation>()["putonggongji5"].time > 1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei and wuqinum are both set to 2 together with the spear heavy state, so later
            // code sees a matching weapon kind.
            GetComponent<FjCaozuo>().zhonglei = 2;
            wuqinum = 2;
            state = Hero_Attack.qiang_attackzhong1;
            // The spear clip's time is only raised to 0.05 s, never lowered, so a clip already
            // further along keeps its time.
            if (GetComponent<Animation>()["qiang_zhonggongji"].time < 0.05f)
            {
                GetComponent<Animation>()["qiang_zhonggongji"].time = 0.05f;
            }

        }
        // && binds before ||, giving two hit windows: 0.3–0.5 s and 0.7–0.9 s.
        if (GetComponent<Animation>()["putonggongji5"].time > 0.3f && GetComponent<Animation>()["putonggongji5"].time < 0.5f ||
            GetComponent<Animation>()["putonggongji5"].time > 0.7f && GetComponent<Animation>()["putonggongji5"].time < 0.9f)
        {

            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The box is 2.5 × 2 × 2.8 × 0.8 = 2 × 1.6 × 2.24.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2f, 2.8f) * 0.8f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        // The drawn weapon stays visible from 0.33 to 1.58 s, longer than in any earlier light
        // hit.
        if (GetComponent<Animation>()["putonggongji5"].time > 0.33f && GetComponent<Animation>()["putonggongji5"].time < 1.58f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

    }





    /// <summary>
    /// First heavy attack. It moves forward in two phases, hits between 0.332 and 0.5 s, and hands
    /// off to attackzhong2.
    /// </summary>
    private void attackzhong1()
    {

        GetComponent<Animation>().CrossFade("zhonggongji_1", 0.2f);
        if (GetComponent<Animation>()["zhonggongji_1"].time < 0.15f)
        {
            GetComponent<FjAnimation>().zhuan();
        }
        // With both factors at 1, the speed is 0.92 × 0.88 ≈ 0.81.
        GetComponent<Animation>()["zhonggongji_1"].speed = 0.92f * GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.88f;
        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.05f && GetComponent<Animation>()["zhonggongji_1"].time < 0.3f)
        {
            // The slower step runs during 0.05–0.3 s and the faster 3.8 step during 0.3–0.5 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.5f * GetComponent<Animation>()["zhonggongji_1"].speed * 1.18f;
        }
        else if (GetComponent<Animation>()["zhonggongji_1"].time > 0.3f && GetComponent<Animation>()["zhonggongji_1"].time < 0.5f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3.8f * GetComponent<Animation>()["zhonggongji_1"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The cutoff is 0.45 s minus ccyanchi. With ccyanchi 0, the hand-off comes partway through
        // the 0.332–0.5 hit window.
        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.45f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attackzhong2;

        }

        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.332f && GetComponent<Animation>()["zhonggongji_1"].time < 0.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // This phase uses a 0.7 scale instead of 0.8, giving 2.8 × 2.8 × 3.01.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4, 4, 4.3f) * 0.7f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

        // The weapon model is shown between 0.3 and 0.7 s; otherwise wuqijianqiao_model is shown.
        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.3f && GetComponent<Animation>()["zhonggongji_1"].time < 0.7f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }


    }







}
