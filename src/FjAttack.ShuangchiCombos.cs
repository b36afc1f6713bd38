/*
 * Each method below runs one frame of one step of a combo. It fades in and speeds up its clip,
 * then reads the clip's time to decide turning, the per-frame movez/movey written into
 * FjAnimation, which weapon models on PersonAttack_nan1 are shown, and when and how large the wuqi
 * BoxCollider hit box is. Near the end of its clip each step sets a state to pass control on. The
 * chains are: zuhe1_2 to zuhe1_3 to FjAnimation idle; zuhe2_1 to zuhe2_2 to
 * shuangchi_attackzhong1; and zuhe3 to shuangchi_kongattackzhong2.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour {
    //攻击动作一
    void shuangchi_zuhe1_2()
    {
        // This is written on every call, so the shared shuangchiqiehuan value stays 2 for as long
        // as any step in this file is running.
        shuangchiqiehuan = 2;
        // The method works as a per-frame update. Calling CrossFade again on the clip that is
        // already playing keeps fading toward it over 0.158 s without rewinding its time, and
        // every time check below relies on that.
        GetComponent<Animation>().CrossFade("shuangchi_zuhe1_2", 0.158f);
        //攻击动画的速度
        GetComponent<Animation>()["shuangchi_zuhe1_2"].speed = 0.8f * zhuangtai.shijianzanting;
        //一段攻击动画转向
        if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.15f)
        {
            // Steering is allowed only during the first 0.15 s of clip time, so the facing chosen
            // then is kept for the rest of the swing.
            GetComponent<FjAnimation>().zhuan();
        }
        //一段攻击动画下落
        GetComponent<FjAnimation>().movey = - Time.deltaTime * 5;
        //一段攻击动画的移动
        if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.02f && GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.1f)
        {
            // The step is a distance per frame: deltaTime × rate × clip speed. At 60 fps with
            // shijianzanting 1 this is 0.0167 × 5.8 × 0.8 ≈ 0.077. Because speed is a factor, a
            // clip frozen at speed 0 also stops moving forward, while movey above keeps pulling
            // down.
            GetComponent<FjAnimation>().movez =  Time.deltaTime * 5.8f * GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
        }
        else if(GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.1f&& GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.2f)
        {
            // The lunge at 28.8 runs from 0.1 to 0.2 s. All bounds are strict, so a frame landing
            // exactly on 0.1 or 0.2 falls through to the else branch and gets movez 0.
            GetComponent<FjAnimation>().movez =  Time.deltaTime * 28.8f * GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.7f && GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.9f) {
            // No branch matches between 0.2 and 0.7 s, so movez is 0 there; a small drift at 1.2
            // resumes from 0.7 to 0.9 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
        }
        else
        {
            // movez is set on every frame and never carried over, so outside the windows it has to
            // be cleared to 0 here.
            GetComponent<FjAnimation>().movez = 0;
        }
        //攻击动画结束
        if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time > GetComponent<Animation>()["shuangchi_zuhe1_2"].length - 1.66f - fps.ccyanchi)
        {
            //武器碰撞
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // The exit point is measured back from the clip end. For a 3 s clip with ccyanchi 0,
            // the switch happens once time passes 3 − 1.66 = 1.34 s, and a larger ccyanchi moves
            // it earlier. Setting state hands the next frame to shuangchi_zuhe1_3.
            state = Hero_Attack.shuangchi_zuhe1_3;
        }
        //攻击武器模型
        if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 1.15f)
        {
            // Before 1.15 s the branch below chooses the swing models. After 1.15 s only
            // wuqishuangchizhong_model is hidden and wuqishuangchizhonghb_model shown, and the
            // qing models keep whatever state the earlier branch left.
            if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time < -0.15f)
            {
                // The qing pair is shown only while time is below -0.15 s; for any clip time of
                // -0.15 or more the else branch runs instead.
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                // From here until 1.15 s exactly one model, wuqishuangchizhong_model, is active
                // and the other four are hidden.
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
        }
        //一段攻击碰撞范围
        if (GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.1f && GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.25f)
        {
            // The hit box is live only while time is strictly between 0.1 and 0.25 s, just after
            // the lunge starts. This block runs last, so its enabled value overrides the disable
            // in the end-of-clip block on the same frame.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,2.8f,5.8f);
        }
        else
        {
            // Outside the window the box is turned off and shrunk back to 1×1×1, so each step's
            // window starts from its own size.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    //攻击动作二
    void shuangchi_zuhe1_3()
    {
        shuangchiqiehuan = 2;
        GetComponent<Animation>().CrossFade("shuangchi_zuhe1_3", 0.158f);
        //攻击动画的速度
        GetComponent<Animation>()["shuangchi_zuhe1_3"].speed = 0.98f * zhuangtai.shijianzanting;
        //二段攻击动画转向
        if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.15f)
        {
            // This step uses the same 0.15 s turning window as the first step.
            GetComponent<FjAnimation>().zhuan();
        }
        //二段攻击动画下落
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        //二段攻击动画的移动
        if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0f && GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.1f)
        {
            // Speed here is 0.98 × shijianzanting, so at 60 fps this slow opening moves 0.0167 ×
            // 1.8 × 0.98 ≈ 0.029 per frame.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.1f && GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.4f)
        {
            // The main push at 15.8 runs from 0.1 to 0.4 s and overlaps the hit window that opens
            // at 0.35 s.
            GetComponent<FjAnimation>().movez =  Time.deltaTime * 15.8f * GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.9f && GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 1.1f)
        {
            // Between 0.4 and 0.9 s nothing matches and movez is 0; a drift at 1.2 follows until
            // 1.1 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        //攻击动画结束
        if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time > GetComponent<Animation>()["shuangchi_zuhe1_3"].length - 0.918f - fps.ccyanchi)
        {
            //武器碰撞
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Unlike the other steps, this exit writes FjAnimation's state instead of this class's
            // state, returning the hero to idle once time exceeds length − 0.918 − ccyanchi.
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        //攻击武器模型
        if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 1.518f)
        {
            // In this step the swing models last until 1.518 s of clip time before the hb model
            // replaces them.
            if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time < -0.15f)
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
        }
        //二段攻击碰撞范围
        if (GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.35f && GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // This hit box is the largest in the file, 3.8 × 3.8 × 6.8, and it is live from 0.35
            // to 0.5 s at the tail of the push.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 6.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    //攻击动作三
    void shuangchi_zuhe2_1()
    {
        shuangchiqiehuan = 2;
        GetComponent<Animation>().CrossFade("shuangchi_zuhe2_1", 0.158f);
        //攻击动画的速度
        GetComponent<Animation>()["shuangchi_zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting;
        //三段攻击动画转向
        if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
        {
            // Turning is again limited to the first 0.15 s of the clip.
            GetComponent<FjAnimation>().zhuan();
        }
        //三段攻击动画下落
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        //三段攻击动画的移动
        if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0 && GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
        {
            // There are four movement windows: 1.8 until 0.15 s, 15.8 until 0.3 s, 5.8 until 0.35
            // s, then 1.8 from 0.58 to 0.82 s. The gap from 0.35 to 0.58 s gives movez 0.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.15f && GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.3f)
        {
            GetComponent<FjAnimation>().movez =  Time.deltaTime * 15.8f * GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.3f && GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.35f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.8f * GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
        }
        else if(GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.58f && GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.82f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
        }
        //攻击动画结束
        if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time > GetComponent<Animation>()["shuangchi_zuhe2_1"].length - 1.38f - fps.ccyanchi)
        {
            //武器碰撞
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Once time passes length − 1.38 − ccyanchi, control moves to shuangchi_zuhe2_2.
            state = Hero_Attack.shuangchi_zuhe2_2;
        }
        //攻击武器模型
        if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 1.05f)
        {
            // The threshold here is +0.15 rather than negative, so the two qing models are visible
            // for the first 0.15 s. The zhong model shows from then until 1.05 s, and the hb model
            // after that.
            if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
        }
        //三段攻击碰撞范围
        if (GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.22f && GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.38f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The box is 2.8 × 3.58 × 7.8 from 0.22 to 0.38 s, opening partway through the 15.8
            // push.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    //攻击动作四
    void shuangchi_zuhe2_2()
    {
        shuangchiqiehuan = 2;
        GetComponent<Animation>().CrossFade("shuangchi_zuhe2_2", 0.158f);
        //攻击动画的速度
        GetComponent<Animation>()["shuangchi_zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting;
        //攻击动画转向
        if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.15f)
        {
            // Turning is limited to the first 0.15 s, while the body stands still, since no
            // movement window opens before 0.22 s.
            GetComponent<FjAnimation>().zhuan();
        }
        //攻击动画下落
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        //攻击动画的移动
        if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.22f && GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.35f)
        {
            // The push at 15.8 runs from 0.22 to 0.35 s, then a drift at 1.8 runs from 0.85 to 1.2
            // s; every other time gives 0.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 15.8f * GetComponent<Animation>()["shuangchi_zuhe2_2"].speed;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.85f && GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 1.2f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["shuangchi_zuhe2_2"].speed;
        }
        else {
            GetComponent<FjAnimation>().movez = 0;
        }
        //攻击动画结束
        if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time > GetComponent<Animation>()["shuangchi_zuhe2_2"].length - 1.518f - fps.ccyanchi)
        {
            //武器碰撞
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // When time passes length − 1.518 − ccyanchi, this step hands over to
            // shuangchi_attackzhong1.
            state = Hero_Attack.shuangchi_attackzhong1;
            // Setting the time of clip shuangchi_zhonggongji1 to 0.1 s on the same frame means
            // that clip picks up 0.1 s in when it plays, skipping its first tenth of a second.
            GetComponent<Animation>()["shuangchi_zhonggongji1"].time = 0.1f;
        }
        //攻击武器模型
        if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 1.4f)
        {
            if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time < -0.15f)
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
        }
        //攻击碰撞范围
        if (GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.25f && GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.4f)
        {
            // This step reuses the 2.8 × 3.58 × 7.8 box, live from 0.25 to 0.4 s, just after the
            // push begins.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    //空中攻击移动
    void shuangchi_zuhe3()
    {
        shuangchiqiehuan = 2;
        GetComponent<Animation>().CrossFade("shuangchi_zuhe3", 0.158f);
        //攻击动画的速度
        GetComponent<Animation>()["shuangchi_zuhe3"].speed = 0.858f * zhuangtai.shijianzanting_shadan;
        //攻击动画转向
        if (GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.15f)
        {
            // Speed here comes from zhuangtai.shijianzanting_shadan, not shijianzanting, and the
            // movez values below are not multiplied by clip speed, so a slowed clip still moves at
            // the full per-second rates.
            GetComponent<FjAnimation>().zhuan();
        }
        //攻击动画的移动
        if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0 && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.15f)
        {
            // In this step movey is set inside each branch, not once beforehand, because it rises
            // and hovers. This opening moves forward at 3.58 and falls at 5.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3.58f;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.25f && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.35f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 12.5f * 0.5f;
            // From 0.25 to 0.35 s the body rises at 10 and moves forward at 6.25 (12.5 × 0.5),
            // about 0.167 up per frame at 60 fps. The gap from 0.15 to 0.25 s hits the else
            // branch, falling with no forward motion.
            GetComponent<FjAnimation>().movey = Time.deltaTime * 10;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.35f && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.55f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.5f * 0.5f;
            // The climb slows to 6 up and 2.75 forward (5.5 × 0.5) from 0.35 to 0.55 s.
            GetComponent<FjAnimation>().movey = Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.55f && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.7f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1.5f;
            // From 0.55 to 0.7 s vertical motion is 0, a hover while drifting forward at 1.5.
            GetComponent<FjAnimation>().movey = Time.deltaTime * 0;
        }
        else if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.7f && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.88f) {
            GetComponent<FjAnimation>().movez = 0;
            // From 0.7 to 0.88 s the body sinks slowly at 2 with no forward motion.
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 2;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0;
            // Time 0 itself, the 0.15–0.25 s gap and everything after 0.88 s use the normal fall
            // of 5.
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        }
        //攻击动画结束
        if (GetComponent<Animation>()["shuangchi_zuhe3"].time > GetComponent<Animation>()["shuangchi_zuhe3"].length - 0.58f - fps.ccyanchi)
        {
            //武器碰撞
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // After length − 0.58 − ccyanchi this step leads into shuangchi_kongattackzhong2.
            state = Hero_Attack.shuangchi_kongattackzhong2;
        }
        //攻击武器模型
        if (GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.75f)
        {
            // The qing pair shows until 0.28 s, the zhong model until 0.75 s, and the hb model
            // after that.
            if (GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.28f)
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
            GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
        }
        //攻击碰撞范围
        if (GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.3f && GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.45f)
        {
            // The hit box is live from 0.3 to 0.45 s, while the body is climbing.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
}
