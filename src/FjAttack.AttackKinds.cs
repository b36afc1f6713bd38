/*
 * Holds FjAttack's attack-kind enum, five step methods for the fuzi_ attacks, and a helper that
 * turns the body toward FjAnimation.target. Each step cross-fades one clip and reads that clip's
 * playback time to decide several things in windows: whether to turn via FjAnimation.zhuan, how
 * fast the clip plays, how far to move through FjAnimation.movez and movey, when the wuqi
 * BoxCollider is on and enlarged, and which PersonAttack_nan1 weapon model shows. Clip speed is
 * always scaled by zhuangtai.shijianzanting, and movement uses Time.deltaTime, so each call is one
 * frame's step. Near the clip's end, a step returns control by setting FjAnimation.state to idle.
 * Some steps instead chain into another Hero_Attack by writing this class's state field.
 */
using UnityEngine;
using System;
public partial class FjAttack : MonoBehaviour
{
    /// <summary>
    /// Members take implicit integers from 0 in declaration order. If a field of this type is
    /// serialized by Unity, which stores enums as integers, inserting a member in the middle shifts
    /// every later value. The steps below switch state to fuzi_baohuo, fuzi_zhongattack,
    /// fuzi_attack1 and fuzi_tiaopi.
    /// </summary>
    public enum Hero_Attack
    {
        attack1_1,//泛用1
        attack1_2,
        attack1_3,
        attack1_4,
        attack1_5,
        attackzhong1,//泛用2
        attackzhong2,
        attackzhong3,
        zuhe3_1,//泛用3
        zuhe4_2,
        kongzhongji,
        dmzhongji2,//泛用4
        dmzhongji3,
        fangyu1,
        fangyu2,
        fangyu3,
        miss,
        daodimiss,
        daodimiss_fuzi,
        zhengtuo,
        zhengtuo_fuhuo,//泛用5
        dmyuancheng_feibiao,
        qiang_attack1,
        qiang_attack2,
        qiang_attack3,
        qiang_attack4,
        qiang_attackzhong1,
        qiang_kongzhongji,
        qiang_tingdungongji2_1,
        qiang_tingdungongji2_2,
        qiang_tingdungongji3_1,
        qiang_xuli,
        qiang_xuligongji,
        qiang_fangfanchenggong,
        dajian_attack1,
        dajian_attack2,
        dajian_attack3,
        dajian_attackzhong1,
        dajian_attackzhong2,
        dajian_attackzhong3,
        dajian_zhongduangongji2,
        dajian_xuligongji1,
        quan_attack1,
        quan_attack2, 
        quan_attack3,
        quan_attack4,
        quan_attackzhong1,
        quan_attackzhong2,
        quan_attackzhong3,
        quan_zuhe2_1,
        quan_zuhe2_2,
        quan_zuhe2_3,
        quan_zuhe4,
        quan_zuhe5_3,
        quan_shanbi,
        quan_zhua,
        shuangchi_attack1,
        shuangchi_attack2, 
        shuangchi_attack3,
        shuangchi_attack4,
        shuangchi_attackzhong1,
        shuangchi_attackzhong2,
        shuangchi_attackzhongbianxing,
        shuangchi_kongattackzhong2,   
        shuangchi_zuhe1_1,
        shuangchi_zuhe1_2,
        shuangchi_zuhe1_3,
        shuangchi_zuhe2_1,
        shuangchi_zuhe2_2,
        shuangchi_zuhe3,
        shuangchi_zuhe4,
        fuzi_attack1,
        fuzi_attack2, 
        fuzi_attack3,
        fuzi_zhongattack,
        fuzi_tiaopi,
        fuzi_xulihengkan,
        fuzi_xulizadi,
        fuzi_fangfan,
        fuzi_baohuo,
        fuzi_penhuo,
        hejiu,
        zhouyin_nuhou,
        dazhao1_2,
        zhouyin_zhongji,
        zhouyin_yunshi,
    }
    void fuzi_xulihengkan()
    {
		// Called on every step, so the clip keeps playing. Every lookup below indexes the same
		// "dajian_zhonggongji2" state by name, so a clip rename must change each string.
		gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji2",0.2f);//这种动作是播放类名为Animation的动画主体（通过赋于角色相应的动画控制器实现动作控制），CrossFade则是过渡动作，0.2是时间长度
        // Turning stops after 0.45 s of clip time, so the rest of the swing keeps the heading it
        // had at that moment.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time<0.45f)
        {
			GetComponent<FjAnimation>().zhuan ();//实现直播旋转，面向目标
        }
        // With baohuopd set, the slow window aims at 0.118 × shijianzanting × 1.05, and normal
        // speed becomes 0.98 × 1.15 ≈ 1.127 times shijianzanting. The whole move plays faster.
        if (gameObject.GetComponent<FjCaozuo>().baohuopd == false)
        {
            if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)
            {
                // Mathf.Lerp clamps t to 1, so at 0.1 s per frame or more the speed jumps straight
                // to the target. Example with shijianzanting 1 and deltaTime 0.016: t = 0.16, and
                // 0.98 becomes 0.98 + (0.118 − 0.98) × 0.16 ≈ 0.842 on the first slow frame.
                gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.118f, Time.deltaTime * 10) * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 0.98f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)//当动画完播放时间超过多少
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.118f * zhuangtai.shijianzanting * 1.05f, Time.deltaTime * 10);
            }
            else
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 0.98f * zhuangtai.shijianzanting*1.15f;
            }
        }

        //方向移动
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.02f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f)//让角色移动
        {
			// The step is multiplied by clip speed, so the slowed window also slows the lunge.
			// Example: deltaTime 0.02 and speed 0.98 give 0.02 × 5.5 × 0.98 ≈ 0.108 per frame.
			GetComponent<FjAnimation>().movez = Time.deltaTime * 5.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 1.25f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 1.4f)
        {
			GetComponent<FjAnimation>().movez = Time.deltaTime * 2 * gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else
        {
			GetComponent<FjAnimation>().movez = 0;
        }
        // This downward step is applied on every call, even when movez is 0.
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;//下降
		//动作结束
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].length - 0.1f - fps.ccyanchi)//当完播动画的时间超过0.1秒
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // The hit window is 0.5 to 0.62 s, and the box grows to about (3.054, 3.054, 8.327).
        // Outside that window it is shrunk back to (1.8, 1, 1) and disabled. This block runs after
        // the end check, so on the same frame its setting is the one the collider keeps.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.5f && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.62f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 3, 8.18f)*1.018f;
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        // The dajian model shows for almost the whole clip. Outside 0 to 2.3 s the hb model shows
        // instead, so exactly one of the two is active after each call.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0 && gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 2.3f)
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
    void fuzi_xulizadi()
    {
        // Same pattern as above, on the "dajian_zhonggongji1" clip. Turning lasts until 1.1 s,
        // much longer than the other steps.
        gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji1", 0.2f);
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.1f)
        {
			GetComponent<FjAnimation>().zhuan ();
        }
        // Between 0.35 and 0.55 s the speed eases toward 0.518. Outside that window it is set
        // straight to 0.9, both values times shijianzanting.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.35f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.55f)
        {
            gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed, 0.518f, Time.deltaTime * 10) * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 0.9f * zhuangtai.shijianzanting;
        }
        // Forward movement has three windows: 0.02–0.33, 0.38–1.05 and 1.68–1.83. Between them,
        // including the long stretch from 1.05 to 1.68, movez is 0.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.02f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.33f)
        {
			GetComponent<FjAnimation>().movez = Time.deltaTime * 3 * gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.38f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.05f)
        {
			GetComponent<FjAnimation>().movez = Time.deltaTime * 3.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed;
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
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // The integer overload of Random.Range excludes 10, so it returns 0 to 9. Values under 5
        // give a 5-in-10 chance of fuzi_baohuo, and otherwise fuzi_zhongattack. This only happens
        // after 1.8 s and while FjCaozuo.dis is under 7. A farther target lets the clip run on to
        // the idle check instead.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.8f && gameObject.GetComponent<FjCaozuo>().dis < 7)
        {
            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                state = Hero_Attack.fuzi_baohuo;
            }
            else
            {
                state = Hero_Attack.fuzi_zhongattack;
            }
        }
        // The hit window is 1.083 to 1.25 s, with a box of (3.35, 3.35, 7.8). Outside it, the box
        // returns to (1.8, 1, 1) and is disabled.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.083f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.25f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.35f, 3.35f, 7.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        // The dajian model shows between 0.016 and 2.42 s. The hb model shows outside that span.
        if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.016f && gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 2.42f)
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
    void fuzi_fangfan()
    {
        // Counter move on the "dajianfangyufanji" clip. Turning is only allowed in the first 0.2
        // s, so the facing is fixed almost at once.
        gameObject.GetComponent<Animation>().CrossFade("dajianfangyufanji", 0.2f);
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.2f)
        {
			GetComponent<FjAnimation>().zhuan ();
        }
        // Speed is a flat 0.9 × shijianzanting with no slow window.
        gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed = 0.9f * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.1f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.28f)
        {
			// Forward movement has three shrinking windows: 4, then 3, then 1.5 times deltaTime ×
			// speed. The gaps between them stop movement.
			GetComponent<FjAnimation>().movez = Time.deltaTime * 4 * gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.35f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.5f)
        {
			GetComponent<FjAnimation>().movez = Time.deltaTime * 3 * gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.8f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 1.2f)
        {
			GetComponent<FjAnimation>().movez = Time.deltaTime * 1.5f * gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed;
        }
        else
        {
			GetComponent<FjAnimation>().movez = 0;
        }
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // After 0.6 s, the next attack is chosen. Random values 0 to 5 give a 6-in-10 chance of
        // fuzi_attack1, and 6 to 9 give fuzi_tiaopi. The hit window has already closed at 0.35 s
        // by then.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.6f)
        {
            if (UnityEngine.Random.Range(0, 10) < 6)
            {
                state = Hero_Attack.fuzi_attack1;
                // The follow-up clip is moved forward to 0.38 s when it is earlier, so
                // fuzi_attack1 starts part-way through. A clip already past 0.38 keeps its time.
                if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.38f)
                {
                    gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.38f;
                }
            }
            else
            {
                state = Hero_Attack.fuzi_tiaopi;
            }
        }
        // The hit window is 0.18 to 0.35 s, with a shorter box depth of 5.8 than the other steps.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.18f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.35f, 3.35f, 5.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        // The dajian model shows between 0 and 1.3 s. The hb model shows after that.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0 && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 1.3f)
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
    void fuzi_baohuo()
    {
        // Plays "zhouyin_baozou" in place. movez is held at 0, so only the downward step moves the
        // body.
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou", 0.2f);
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 0.2f)
        {
			GetComponent<FjAnimation>().zhuan ();
        }
        gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 0.9f * zhuangtai.shijianzanting;
        GetComponent<FjAnimation>().movez = 0;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.1f - fps.ccyanchi)
        {
            // qiehuan1pd on FjHit is set only on the frame the clip ends, together with the return
            // to idle.
            gameObject.GetComponent<FjHit>().qiehuan1pd = true;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0 && gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < -0.03f)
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
    void fuzi_penhuo()
    {
        // This reads the clip time before CrossFade. The counter clears only while time is under
        // 0.18, and the rewinds below land at 0.18 and 0.318, neither of which is under 0.18, so
        // looping keeps the count.
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.18f)
        {
            zadinum = 0;
        }
        // Plays "zhouyin_nuhou" at a flat 0.9 × shijianzanting, with turning allowed until 0.45 s.
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_nuhou", 0.2f);
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.45f)
        {
			GetComponent<FjAnimation>().zhuan ();
        }
        gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 0.9f * zhuangtai.shijianzanting;
		GetComponent<FjAnimation>().movez = 0;
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }
        // Trace: the first three times past 0.88 s, zadinum reaches 1, 2 and 3, and each time the
        // clip jumps back to 0.18. The fourth time it reaches 4 and jumps back to 0.318. From 5 on
        // there is no jump, so the clip runs on to the idle check. The span from 0.18 to 0.88
        // therefore plays five times in all.
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.88f)
        {
            zadinum++;
            if (zadinum <= 3)
            {
                gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time = 0.18f;
            }
            else if (zadinum <= 4)
            {
                gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time = 0.318f;
            }
        }

        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0 && gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < -0.03f)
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
    void Lookat_Target()//转身，面相某个东西
    {
		// LookAt can also tilt the body up or down toward a target above or below it.
		gameObject.transform.LookAt (gameObject.GetComponent<FjAnimation>().target);
        // Keeping only the y angle removes that tilt and any roll, so the body turns around the
        // vertical axis and stays upright.
        gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
    }
}
