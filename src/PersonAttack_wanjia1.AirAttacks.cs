/*
 * Per-frame handlers for the player's air attacks, ranged throws, struggle and guard stages, each
 * driving one stage of the Hero_Attack state machine. Most of them set attackLock and attackLockjn
 * to true, cross-fade a named clip and scale its speed by zhuangtai.shijianzanting_shadan. They
 * then compare the clip's current time against thresholds, releasing the locks in stages and
 * finally moving state on. The next stage is usually attack0, with PersonAnimation_wanjia1 put in
 * idle or jumpdaiji, but kongxiapi hands over to kongxiapi_2, and fangyu1 and fangyu_fan hand over
 * to fangyu2. Thresholds measured from the clip's end also subtract fps.ccyanchi, so a larger
 * value ends each stage earlier. Several handlers also pick which weapon model is visible from
 * zhuangtai.fjwuqi and keep the wuqi BoxCollider disabled.
 */
using UnityEngine;

public partial class PersonAttack_wanjia1 : MonoBehaviour
{
    /// <summary>
    /// Ground throw handler. The stages release in order: attackLockjn first, then attackLock, then
    /// the state. With a 1.0 s clip and ccyanchi 0.02, attackLockjn clears after time 0.62,
    /// attackLock after 0.72, and state returns to attack0 after 0.88.
    /// </summary>
    void dmyuancheng_feibiao1()
    {
        // Both locks are re-asserted on every call before the time checks, so each lock reads
        // false at the end of a frame only while its threshold below is passed on that frame.
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dmyuancheng_feibiao1", 0.1f);
        // Speed is recomputed every frame, so a change to shijianzanting_shadan takes effect at
        // once; a value of 0 holds the clip's time still, and none of the thresholds below are
        // then reached.
        GetComponent<Animation>()["dmyuancheng_feibiao1"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["dmyuancheng_feibiao1"].time > GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (GetComponent<Animation>()["dmyuancheng_feibiao1"].time > GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.26f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dmyuancheng_feibiao1"].time > GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.36f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The values 1, 2 and 3 each hide their held model and show the paired one (jianqiao, hb
        // or dajianhb); any other fjwuqi value leaves every model as it was.
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        // Keeps the wuqi collider off for every frame of the throw, not just at its start.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        }
    /// <summary>
    /// Same structure as dmyuancheng_feibiao1, with a slower speed of 0.85 and thresholds of 0.1,
    /// 0.3 and 0.38 before the end. With a 1.0 s clip and ccyanchi 0, the exit happens after 0.9.
    /// </summary>
    void dmyuancheng_feibiao2()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dmyuancheng_feibiao2", 0.1f);
        GetComponent<Animation>()["dmyuancheng_feibiao2"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["dmyuancheng_feibiao2"].time > GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (GetComponent<Animation>()["dmyuancheng_feibiao2"].time > GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dmyuancheng_feibiao2"].time > GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.38f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// First stage of the air downward strike. Unlike most handlers here, the lock releases use
    /// absolute clip times (0.6 s and 0.8 s) rather than offsets from the end, and the weapon swap
    /// ignores fjwuqi.
    /// </summary>
    void kongxiapi()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzhongxiapi_1", 0.2f);
        GetComponent<Animation>()["kongzhongxiapi_1"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
        // Passing the end moves straight to kongxiapi_2 without touching the
        // PersonAnimation_wanjia1 state, so the locks stay held into the next stage.
        if (GetComponent<Animation>()["kongzhongxiapi_1"].time > GetComponent<Animation>()["kongzhongxiapi_1"].length - fps.ccyanchi)
        {
            state = Hero_Attack.kongxiapi_2;
        }
        if (GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.8f)
        {
            attackLock = false;
            
        }
        if (GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.6f)
        {
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        // xiapicanying is forced back to 0 on every frame of this first stage.
        xiapicanying = 0;
        // For the first 0.15 s of clip time the jianqiao model shows; after that, wuqi_model is
        // shown instead.
        if (GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.15f)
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
    /// Second stage of the downward strike. Nothing here changes state or releases the locks, so as
    /// far as this method goes the stage lasts until other code changes state. The longer 0.5 s
    /// cross-fade blends it out of kongzhongxiapi_1.
    /// </summary>
    void kongxiapi2()
    {
        // dazhong is cleared on every frame this stage runs.
        dazhong = false;

        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzhongxiapi_2", 0.5f);
        GetComponent<Animation>()["kongzhongxiapi_2"].speed = 1 * zhuangtai.shijianzanting_shadan;
        wuqi_model.SetActive(true);
        wuqijianqiao_model.SetActive(false);

    }
    /// <summary>
    /// Plays the air throw clip and hides the weapon, but it has no time checks, so it neither
    /// releases the locks nor leaves the state.
    /// </summary>
    void kongyuancheng1()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("feibiao_kongzhong", 0.2f);
        GetComponent<Animation>()["feibiao_kongzhong"].speed = 1 * zhuangtai.shijianzanting_shadan;
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
    }
    /// <summary>
    /// Air throw with an exit. Unlike the ground throws it ends in jumpdaiji rather than idle, and
    /// attackLock clears at the same 0.16 s mark as the state change. attackLockjn clears 0.04 s
    /// earlier.
    /// </summary>
    void kongyuancheng_feibiao()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("feibiao_kongzhong", 0.2f);
        GetComponent<Animation>()["feibiao_kongzhong"].speed = 1.08f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["feibiao_kongzhong"].time > GetComponent<Animation>()["feibiao_kongzhong"].length - 0.16f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["feibiao_kongzhong"].time > GetComponent<Animation>()["feibiao_kongzhong"].length - 0.16f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["feibiao_kongzhong"].time > GetComponent<Animation>()["feibiao_kongzhong"].length - 0.2f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
    }
    /// <summary>
    /// First air combo hit. It uses absolute times for the lock releases (attackLockjn at 0.2 s,
    /// attackLock at 0.7 s) and exits only when the clip reaches its end minus ccyanchi.
    /// </summary>
    void kongattack1()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzhongputonggongji1", 0.2f);
        // Wind-up slow-down: below 0.08 s of clip time the clip runs at 0.35 of normal speed. At
        // shadan 1, those 0.08 s take about 0.23 s of real time (0.08 / 0.35).
        if (GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.08f)
        {
            GetComponent<Animation>()["kongzhongputonggongji1"].speed = zhuangtai.shijianzanting_shadan * 0.35f;
        }
        else
        {
            GetComponent<Animation>()["kongzhongputonggongji1"].speed = 1 * zhuangtai.shijianzanting_shadan;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji1"].time > GetComponent<Animation>()["kongzhongputonggongji1"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.7f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.2f)
        {
            attackLockjn = false;
        }
        // The weapon model shows only while time is strictly between 0 and 0.4. On a frame where
        // time is still exactly 0, the jianqiao model shows instead.
        if (GetComponent<Animation>()["kongzhongputonggongji1"].time > 0 && GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.4f)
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
    /// Second air combo hit. It runs at constant speed, and attackLockjn clears at 0.35 s rather
    /// than the 0.2 s used by kongattack1.
    /// </summary>
    void kongattack2()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzhongputonggongji2", 0.2f);
        GetComponent<Animation>()["kongzhongputonggongji2"].speed = 1 * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["kongzhongputonggongji2"].time > GetComponent<Animation>()["kongzhongputonggongji2"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.7f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.35f)
        {
            attackLockjn = false;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0 && GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.4f)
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
    /// Third air combo hit. It uses Animation.Play rather than CrossFade, so it switches to the
    /// clip with no blend from the previous one.
    /// </summary>
    void kongattack3()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().Play("kongzhongputonggongji3");
        // Between 0.1 s and 0.35 s of clip time, the speed drops to 0.55. At shadan 1, those 0.25
        // s of clip time take about 0.45 s of real time.
        if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.1f && GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.35f)
        {
            GetComponent<Animation>()["kongzhongputonggongji3"].speed = 0.55f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            GetComponent<Animation>()["kongzhongputonggongji3"].speed = 1 * zhuangtai.shijianzanting_shadan;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji3"].time > GetComponent<Animation>()["kongzhongputonggongji3"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.7f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.3f)
        {
            attackLockjn = false;
        }
        // The weapon model stays out longer here than in the earlier hits, up to 0.55 s of clip
        // time.
        if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0 && GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.55f)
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
    /// Air heavy attack. Its speed is additionally multiplied by zhuangtai.jian_speed, so with
    /// jian_speed 2 every threshold below is reached in half the real time. Its exit goes to idle,
    /// not jumpdaiji.
    /// </summary>
    void kongzhongji()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzhongZgongji", 0.2f);
        GetComponent<Animation>()["kongzhongZgongji"].speed = 1 * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
        if (GetComponent<Animation>()["kongzhongZgongji"].time > GetComponent<Animation>()["kongzhongZgongji"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        // The releases are measured far back from the end: attackLockjn clears 1.45 s before it
        // and attackLock 1.2 s before it. Both clear while the weapon-out window (0.3 s to 1.2 s)
        // may still be running.
        if (GetComponent<Animation>()["kongzhongZgongji"].time > GetComponent<Animation>()["kongzhongZgongji"].length - 1.2f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["kongzhongZgongji"].time > GetComponent<Animation>()["kongzhongZgongji"].length - 1.45f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<Animation>()["kongzhongZgongji"].time > 0.3f && GetComponent<Animation>()["kongzhongZgongji"].time < 1.2f)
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
    /// Air combo finisher. attackLock and the state change share the same threshold, length minus
    /// ccyanchi, while attackLockjn clears 0.25 s earlier. The weapon shows during the first 0.45
    /// s.
    /// </summary>
    void kongzuhe1()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzuhe1", 0.2f);
        GetComponent<Animation>()["kongzuhe1"].speed = 1 * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["kongzuhe1"].time > GetComponent<Animation>()["kongzuhe1"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["kongzuhe1"].time > GetComponent<Animation>()["kongzuhe1"].length - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["kongzuhe1"].time > GetComponent<Animation>()["kongzuhe1"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<Animation>()["kongzuhe1"].time > 0 && GetComponent<Animation>()["kongzuhe1"].time < 0.45f)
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
    /// Struggle handler. The lock releases run whatever the value of zhonglei, but the exit and the
    /// hundun effect run only when caozuo_nan1.zhonglei is 1. With any other value, state is not
    /// changed here.
    /// </summary>
    void zhengtuo()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        GetComponent<Animation>()["zhengtuo"].speed = 1 * zhuangtai.shijianzanting_shadan;
        // attackLockjn clears 0.52 s before the end and attackLock 0.32 s before it, both ahead of
        // the 0.3 s exit inside the zhonglei block.
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.32f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.52f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.3f - fps.ccyanchi)
            {
                // zhengtuo_kounuqi is cleared on the same frame that state returns to attack0.
                zhengtuo_kounuqi = false;
                state = Hero_Attack.attack0;
                GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
            }
            // The effect window is 0.55 s to 0.8 s of clip time.
            if (GetComponent<Animation>()["zhengtuo"].time > 0.55f && GetComponent<Animation>()["zhengtuo"].time < 0.8f)
            {
                // hundunpd is set to 1 inside this block, so the objects, particles and light are
                // started only on the first frame in the window. Later frames skip it while
                // hundunpd stays 1.
                if (hundunpd == 0)
                {

                    hundun.SetActive(true);
                    hundunpd = 1;
                    // Starting hundunstarttime at -0.1 and both touming values at 0 restarts the
                    // effect's timing from the beginning.
                    hundunstarttime = -0.1f;
                    hunduntouming = 0;
                    hunduntouming1 = 0;
                    hunduntexiao1.GetComponent<ParticleSystem>().Play();
                    hunduntexiao2.GetComponent<ParticleSystem>().Play();
                    hundunlight.SetActive(true);
                }
                // While the clip is still inside the window, any hundunstarttime above 1 is pulled
                // back to 0.5.
                if (hundunstarttime > 1)
                {
                    hundunstarttime = 0.5f;
                }


            }
            }
        // The weapon models are hidden whatever the value of zhonglei.
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
    }
    /// <summary>
    /// Variant of zhengtuo whose exit and hundun effect are not gated on zhonglei. Its speed also
    /// ignores shijianzanting_shadan.
    /// </summary>
    void zhengtuo_fuhuo()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        // Between 0.5 s and 0.75 s of clip time, the speed drops to 0.35; elsewhere it is 0.9.
        // That 0.25 s stretch takes about 0.71 s of real time, which covers most of the 0.55 s to
        // 0.8 s effect window below.
        if (GetComponent<Animation>()["zhengtuo"].time > 0.5f && GetComponent<Animation>()["zhengtuo"].time < 0.75f)
        {
            GetComponent<Animation>()["zhengtuo"].speed = 0.35f;
        }
        else
        {
            GetComponent<Animation>()["zhengtuo"].speed = 0.9f;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.32f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.52f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The thresholds match zhengtuo: attackLockjn clears at 0.52 s, attackLock at 0.32 s and
        // the exit at 0.3 s, each measured before the end minus ccyanchi.
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.3f - fps.ccyanchi)
        {
            zhengtuo_kounuqi = false;
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > 0.55f && GetComponent<Animation>()["zhengtuo"].time < 0.8f)
        {
            if (hundunpd == 0)
            {

                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0;
                hunduntouming1 = 0;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            if (hundunstarttime > 1)
            {
                hundunstarttime = 0.5f;
            }


        }
        if (zhuangtai.fjwuqi == 1)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
    }
    /// <summary>
    /// Guard entry. Only fjwuqi 1 and 2 are handled; for any other value the method does nothing,
    /// not even setting the locks. Neither branch sets the locks; they are first set in fangyu2.
    /// </summary>
    void fangyu1()
    {
        if (zhuangtai.fjwuqi == 1)
        {
            // Play with no blend starts the guard-up clip. State moves to fangyu2 once time passes
            // 0.2 s before its end.
            GetComponent<Animation>().Play("fangyu_start");
            GetComponent<Animation>()["fangyu_start"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
            if (GetComponent<Animation>()["fangyu_start"].time > GetComponent<Animation>()["fangyu_start"].length - 0.2f - fps.ccyanchi)
            {
                state = Hero_Attack.fangyu2;
            }
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // The collider is disabled and its size is reset to 1×1×1 as well.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            // The lance branch sets lianjicc.lianjidjs to 1 and has no separate entry clip. It
            // cross-fades straight into the guard loop clip and moves to fangyu2 after 0.2 s of
            // it. fangyu2 keeps playing the same clip.
            lianjicc.lianjidjs = 1;
            GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
            GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1 * zhuangtai.shijianzanting_shadan;
            if (GetComponent<Animation>()["qiangfangyu_xunhuan"].time > 0.2f)
            {
                state = Hero_Attack.fangyu2;
            }
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// Guard hold. Neither branch contains an exit, so the stage lasts until other code changes
    /// state. Values of fjwuqi other than 1 and 2 do nothing.
    /// </summary>
    void fangyu2()
    {
        if (zhuangtai.fjwuqi == 1)
        {
            attackLock = true;
            attackLockjn = true;
            GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
            GetComponent<Animation>()["fangyu_xunhuan"].speed = 1 * zhuangtai.shijianzanting_shadan;
            // Once time passes the clip's length, it is put back to 0, so the loop repeats here
            // whatever the clip's wrap mode is.
            if (GetComponent<Animation>()["fangyu_xunhuan"].time > GetComponent<Animation>()["fangyu_xunhuan"].length)
            {
                GetComponent<Animation>()["fangyu_xunhuan"].time = 0;
            }
            // fangyupdbug accumulates unscaled Time.deltaTime on each frame in this stage, so it
            // counts real time even when shadan slows the clip.
            fangyupdbug = fangyupdbug + Time.deltaTime;
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            attackLock = true;
            attackLockjn = true;
            GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
            GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1 * zhuangtai.shijianzanting_shadan;
            if (GetComponent<Animation>()["qiangfangyu_xunhuan"].time > GetComponent<Animation>()["qiangfangyu_xunhuan"].length)
            {
                GetComponent<Animation>()["qiangfangyu_xunhuan"].time = 0;
            }
            fangyupdbug = fangyupdbug + Time.deltaTime;
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// Guard release, ending in idle. Both branches set state to attack0 at 0.3 s before the end,
    /// but they release the locks at different points.
    /// </summary>
    void fangyu3()
    {
        if (zhuangtai.fjwuqi == 1)
        {
            attackLock = true;
            attackLockjn = true;
            GetComponent<Animation>().CrossFade("fangyu_over", 0.2f);
            GetComponent<Animation>()["fangyu_over"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
            if (GetComponent<Animation>()["fangyu_over"].time > GetComponent<Animation>()["fangyu_over"].length - 0.3f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
            }
            // For fjwuqi 1, both locks clear together 0.35 s before the end, just ahead of the
            // exit.
            if (GetComponent<Animation>()["fangyu_over"].time > GetComponent<Animation>()["fangyu_over"].length - 0.35f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (GetComponent<Animation>()["fangyu_over"].time > GetComponent<Animation>()["fangyu_over"].length - 0.35f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            attackLock = true;
            attackLockjn = true;
            GetComponent<Animation>().CrossFade("qiangfangyu_over", 0.2f);
            GetComponent<Animation>()["qiangfangyu_over"].speed = 1 * zhuangtai.shijianzanting_shadan;
            if (GetComponent<Animation>()["qiangfangyu_over"].time > GetComponent<Animation>()["qiangfangyu_over"].length - 0.3f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
            }
            // For fjwuqi 2, both locks clear 1.15 s before the end, well ahead of the exit at 0.3
            // s.
            if (GetComponent<Animation>()["qiangfangyu_over"].time > GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (GetComponent<Animation>()["qiangfangyu_over"].time > GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
            // During the first 0.8 s, wuqiqiang_model is shown; after that, the hb model is shown
            // instead.
            if (GetComponent<Animation>()["qiangfangyu_over"].time < 0.8f)
            {
                wuqiqiang_model.SetActive(true);
                wuqiqianghb_model.SetActive(false);
            }
            else
            {
                wuqiqiang_model.SetActive(false);
                wuqiqianghb_model.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Guard counter. It plays its clip and returns to fangyu2 0.1 s before the end minus ccyanchi.
    /// It never releases the locks, so they stay set on the way back to fangyu2.
    /// </summary>
    void fangyu_fan()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("jianfangyuduoshan", 0.2f);
        if (GetComponent<Animation>()["jianfangyuduoshan"].time < 0.35f)
        {
            GetComponent<Animation>()["jianfangyuduoshan"].speed = 1 * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            GetComponent<Animation>()["jianfangyuduoshan"].speed = 1 * zhuangtai.shijianzanting_shadan;
        }
        if (GetComponent<Animation>()["jianfangyuduoshan"].time > GetComponent<Animation>()["jianfangyuduoshan"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.fangyu2;
          
           
        }
    }

}
