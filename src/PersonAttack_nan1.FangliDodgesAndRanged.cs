/*
 * Steps a set of attack-state actions for PersonAttack_nan1. Each one drives a single Animation
 * clip and ends itself by clip time. Every method raises attackLock and attackLockjn, sets the
 * clip's speed and writes movey and movez on the sibling PersonAnimation_nan1 component. Once the
 * clip time passes its length minus a per-move offset minus fps.ccyanchi, most of them return
 * state to Hero_Attack.attack0 and the animation state to idle or jumpdaiji. The locks are raised
 * at the top of each call and, in most methods, cleared by later time checks, so the two locks can
 * open at different moments. Two ranged actions can instead chain into zhongjie1_fangli when the
 * static dazhong flag is set and the target is close; movement uses Time.deltaTime, so each call
 * is one frame's step.
 */
using UnityEngine;
using InControl;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Holds the character in place on the "cundang" clip at 1.08 speed, then returns to attack0
    /// and idle. While it runs, the weapon collider is off and the model picked by zhuangtai.fjwuqi
    /// is swapped.
    /// </summary>
    private void chushoufangyuta()
    {
        // Both locks are raised on every call and only cleared below once the clip is near its
        // end, so on any earlier call they stay true.
        attackLock = true;
        attackLockjn = true;

        this.gameObject.GetComponent<Animation>().CrossFade("cundang", 0.2f);
        this.gameObject.GetComponent<Animation>()["cundang"].speed = 1.08f;
        huanyuanjiaodu();
        // movey gets a small negative step of 5 units per second and movez is zeroed, so the
        // character does not travel forward during the clip.
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // Exits 0.58 s plus fps.ccyanchi before the clip ends. For a 2.0 s clip with ccyanchi 0,
        // the switch happens on the first call after clip time 1.42.
        if (this.gameObject.GetComponent<Animation>()["cundang"].time > this.gameObject.GetComponent<Animation>()["cundang"].length - 0.58f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        // The weapon's BoxCollider is kept off for the whole action.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        // Each fjwuqi value 1, 2 or 3 hides one weapon model and shows its paired model; any other
        // value leaves the models as they are.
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
    /// Plays "zhouyin_xueyong" from 0.18 s onward with no forward movement and a disabled weapon
    /// collider. It ends 0.2 s plus fps.ccyanchi before the clip's end.
    /// </summary>
    private void qidaofl()
    {
        // Any clip time below 0.18 is pushed up to 0.18 before the crossfade, so the first 0.18 s
        // of the clip is skipped. This runs before the locks and speed are set.
        if (this.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.18f)
        {
            this.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.18f;
        }
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.2f);
        this.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1f;
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        if (this.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > this.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.2f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Plays "zhouyin_baozou" in place. During a middle window of the clip it turns on the hundun
    /// object, its two particle systems and its light once.
    /// </summary>
    private void zhouyin_fenshen()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou", 0.2f);
        this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1f;
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // Three thresholds release things in stages: attackLockjn at length minus 0.3, attackLock
        // at minus 0.15 and the state reset at minus 0.1, each also minus fps.ccyanchi. With a 3.0
        // s clip and ccyanchi 0, that is 2.7, 2.85 and 2.9 s.
        if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.3f - fps.ccyanchi)
        {
            attackLockjn = false; 
        }
        // The window is clip time strictly between 0.35 and 1.4 s.
        if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.35f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.4f)
        {
            // hundunpd acts as a one-shot guard: it is set to 1 here and nothing in this method
            // resets it, so the activation below runs once until other code clears it.
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                // The start timer and both hunduntouming values are reset at activation;
                // hundunstarttime starts at -0.1 rather than 0.
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            // This method does not advance hundunstarttime. Whenever it has risen above 1 inside
            // the window, it is set back to 0.5.
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.5f;
            }
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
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
    /// Plays "duoshan" with a staged forward push and a turn during its first 0.18 s. It also
    /// enlarges the weapon collider between 0.1 and 0.6 s.
    /// </summary>
    private void miss_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        // The clip time is read right after this call, so the speed and movement choices below
        // depend on how far the clip has already advanced.
        this.gameObject.GetComponent<Animation>().Play("duoshan");
        // The clip runs faster before 0.55 s and slightly slower after, both scaled by
        // zhuangtai.shijianzanting_shadan. If that factor is 0, the clip time stops advancing.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.55f) this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1.2074999f * zhuangtai.shijianzanting_shadan;
        else this.gameObject.GetComponent<Animation>()["duoshan"].speed = 0.99749994f * zhuangtai.shijianzanting_shadan;
        // zhuan() only runs while clip time is below 0.18, so the turn happens at the very start.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.18f)
        {
            this.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // shipin10 selects the speed multiplier: 1.5 when it is 0, 1.95 otherwise.
        if (zhuangtai.shipin10 == 0)
        {
            // movez is per-frame distance in three bands of clip time, decaying from 7 to 5 to 2
            // units per second times the multiplier. With 1.5 that gives 10.5, 7.5 and 3 units per
            // second. At time exactly 0, and from 0.73 on, movez is 0.
            if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.28f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * 1.5f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.48f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f * 1.5f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.48f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.73f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 1.5f;
            }
            else
            {
                this.GetComponent<PersonAnimation_nan1>().movez = 0f;
            }
        }
        else
        {
            // With the 1.95 multiplier, the same bands give 13.65, 9.75 and 3.9 units per second.
            if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.28f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * 1.95f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.48f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f * 1.95f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.48f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.73f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 1.95f;
            }
            else
            {
                this.GetComponent<PersonAnimation_nan1>().movez = 0f;
            }
        }
        // The exit checks read the clip whose name is at attackdonghua[5] on PersonAnimation_nan1,
        // not the "duoshan" state itself. State reset and attackLock release share the 0.35
        // offset. attackLockjn is released earlier, at 0.58 before that clip's end.
        if (this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].time > this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].length - 0.35f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].time > this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].length - 0.35f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].time > this.gameObject.GetComponent<Animation>()[this.GetComponent<PersonAnimation_nan1>().attackdonghua[5]].length - 0.58f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Time.timeScale is forced back to 1 on every call.
        Time.timeScale = 1f;
        // Between 0.1 and 0.6 s the weapon collider is on and sized (1, 2, 2). Outside that range
        // it is off and reset to unit size, so the larger box does not persist past this window.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.6f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 2f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Uses the same two-speed "duoshan" timing as miss_fangli, but with no movement, no turn and
    /// no weapon collider change.
    /// </summary>
    private void tizi_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().Play("duoshan");
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.55f) this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1.2074999f * zhuangtai.shijianzanting_shadan;
        else this.gameObject.GetComponent<Animation>()["duoshan"].speed = 0.99749994f * zhuangtai.shijianzanting_shadan;
        huanyuanjiaodu();
        // Both movement components are zero, so the character stays in place.
        this.GetComponent<PersonAnimation_nan1>().movey = 0f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // State and attackLock are released 0.2 s plus fps.ccyanchi before the end; attackLockjn
        // is released 0.35 s before.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.2f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.2f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.35f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Enters the "duoshan" clip by a 0.25 s crossfade at a fixed 0.8 speed scaled by
    /// shijianzanting_shadan, and applies only the 1.5 forward push.
    /// </summary>
    private void jiting_fangli()//击挺
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.25f);
        this.gameObject.GetComponent<Animation>()["duoshan"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // These are the same three movement bands as miss_fangli with the 1.5 multiplier; there is
        // no shipin10 choice.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.28f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * 1.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.48f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f * 1.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.48f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.73f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 1.5f;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // Release order by clip time: attackLockjn first at length minus 0.35, then attackLock at
        // minus 0.2, then the state reset at minus 0.166.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.166f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.2f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.35f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Works like miss_fangli, but with unscaled clip speeds, a longer turn phase and no vertical
    /// step. It exits to the jumpdaiji state instead of idle and does not touch the weapon
    /// collider.
    /// </summary>
    private void kongmiss_fangli()
    {  
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().Play("duoshan");
        // The 1.15 and 0.95 speeds are not multiplied by shijianzanting_shadan.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.55f) this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1.15f;
        else this.gameObject.GetComponent<Animation>()["duoshan"].speed = 0.95f;
        // Turning continues until 0.35 s of clip time instead of 0.18.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.35f)
        {
            this.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        // Multiplying by 0 makes movey zero.
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*0f;
        if (zhuangtai.shipin10 == 0)
        {
            if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.28f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * 1.5f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.48f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f * 1.5f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.48f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.73f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 1.5f;
            }
            else
            {
                this.GetComponent<PersonAnimation_nan1>().movez = 0f;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.28f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * 1.95f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && this.gameObject.GetComponent<Animation>()["duoshan"].time <= 0.48f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f * 1.95f;
            }
            else if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.48f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.73f)
            {
                this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 1.95f;
            }
            else
            {
                this.GetComponent<PersonAnimation_nan1>().movez = 0f;
            }
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.35f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.35f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn is released 0.6 s plus fps.ccyanchi before the end, 0.25 s earlier than
        // attackLock.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.6f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Plays "feibiao1_1" in place, facing the target early on, and near the end can hand off to
    /// zhongjie1_fangli. attackLock and attackLockjn are not cleared in this method.
    /// </summary>
    private void dmyuancheng_yuandi_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        // state_yushe is cleared to attack0 on every call.
        this.state_yushe = Hero_Attack_yushe.attack0;
        this.gameObject.GetComponent<Animation>().CrossFade("feibiao1_1", 0.1f);
        this.gameObject.GetComponent<Animation>()["feibiao1_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        // For the first 0.3 s of clip time, lookat() and attackzhuan() run on each call to keep
        // orienting the character.
        if (this.gameObject.GetComponent<Animation>()["feibiao1_1"].time < 0.3f)
        {
            lookat();
            this.GetComponent<PersonAnimation_nan1>().attackzhuan();
        }
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        if (this.gameObject.GetComponent<Animation>()["feibiao1_1"].time > this.gameObject.GetComponent<Animation>()["feibiao1_1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // The hand-off window opens at 0.2 s before the end, earlier than the 0.1 s exit. Because
        // it is checked after the exit, a call that passes both thresholds sets zhongjie1_fangli
        // last, so the hand-off wins.
        if (this.gameObject.GetComponent<Animation>()["feibiao1_1"].time > this.gameObject.GetComponent<Animation>()["feibiao1_1"].length - 0.2f - fps.ccyanchi)
        {
            if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
            {
                // Compares squared distance with 17 squared (289) to avoid a square root. A target
                // 16 units away gives 256 and qualifies; one 18 units away gives 324 and does not.
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) < 17f * 17f)
                {
                    // dazhong is static, so it is shared across instances. It is consumed here: it
                    // is set to false once the hand-off happens, so one set flag yields one
                    // hand-off.
                    if (PersonAttack_nan1.dazhong == true)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                        state = PersonAttack_nan1.Hero_Attack.zhongjie1_fangli;
                        // The "shunyi_gj" clip time is set to 0.1 so that clip starts just past
                        // its beginning in the next state.
                        this.gameObject.GetComponent<Animation>()["shunyi_gj"].time = 0.1f;
                        PersonAttack_nan1.dazhong = false;
                    }
                }
            }
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Plays "zhouyin_gaosu" in place at 1.05 speed, facing the target for its first 0.38 s.
    /// </summary>
    private void dmyuancheng_feibiao_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zhouyin_gaosu", 0.1f);
        // state_yushe is only cleared while clip time is below 0.15.
        if (this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.15f)
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].speed = 1.05f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.38f)
        {
            lookat();
            this.GetComponent<PersonAnimation_nan1>().attackzhuan();
        }
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        if (this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLockjn is released 0.5 s before the end and attackLock 0.4 s before; the state
        // reset happens 0.1 s before, all also minus fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.4f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > this.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Plays "feibiao1_2" at 0.95 speed. Facing runs for 0.15 s, and state_yushe is cleared during
    /// the first 0.25 s.
    /// </summary>
    private void dmyuancheng_feibiao1_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("feibiao1_2", 0.1f);
        if (this.gameObject.GetComponent<Animation>()["feibiao1_2"].time < 0.25f)
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        this.gameObject.GetComponent<Animation>()["feibiao1_2"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["feibiao1_2"].time < 0.15f)
        {
            lookat();
            this.GetComponent<PersonAnimation_nan1>().attackzhuan();
        }
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // Offsets from the end are 0.25 for state, 0.35 for attackLock and 0.7 for attackLockjn.
        // With a 1.5 s clip and ccyanchi 0, that is 1.25, 1.15 and 0.8 s.
        if (this.gameObject.GetComponent<Animation>()["feibiao1_2"].time > this.gameObject.GetComponent<Animation>()["feibiao1_2"].length - 0.25f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["feibiao1_2"].time > this.gameObject.GetComponent<Animation>()["feibiao1_2"].length - 0.35f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["feibiao1_2"].time > this.gameObject.GetComponent<Animation>()["feibiao1_2"].length - 0.7f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Plays "feibiao1_3" at 0.95 speed. It clears state_yushe during the first 0.85 s and faces
    /// the target for the first 0.15 s.
    /// </summary>
    private void dmyuancheng_feibiao2_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("feibiao1_3", 0.1f);
        if (this.gameObject.GetComponent<Animation>()["feibiao1_3"].time < 0.85f)
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        this.gameObject.GetComponent<Animation>()["feibiao1_3"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["feibiao1_3"].time < 0.15f)
        {
            lookat();
            this.GetComponent<PersonAnimation_nan1>().attackzhuan();
        }
        
        huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // Offsets from the end are 0.15 for state, 0.3 for attackLock and 0.58 for attackLockjn.
        if (this.gameObject.GetComponent<Animation>()["feibiao1_3"].time > this.gameObject.GetComponent<Animation>()["feibiao1_3"].length - 0.15f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["feibiao1_3"].time > this.gameObject.GetComponent<Animation>()["feibiao1_3"].length - 0.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["feibiao1_3"].time > this.gameObject.GetComponent<Animation>()["feibiao1_3"].length - 0.58f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Plays "feibiao_kong1_1" with both movement components zero. Near its end it either hands off
    /// to zhongjie1_fangli or drops to attack0 with jumpdaiji; the locks are not cleared here.
    /// </summary>
    private void kongyuancheng1_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("feibiao_kong1_1", 0.2f);
        this.gameObject.GetComponent<Animation>()["feibiao_kong1_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        // During the first 0.11 s, guai.chouhen is zeroed and lookat() runs. After that, the
        // character turns straight at target_guai instead.
        if (this.gameObject.GetComponent<Animation>()["feibiao_kong1_1"].time < 0.11f)
        {
            guai.chouhen = 0;
            lookat();
        }
        else if (this.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            // If the target carries a TaldenixCaozuo, the character only faces it while that
            // component's xunluo flag is false; a target without the component is always faced.
            // The enclosing check uses Unity's object truth test, which is false for a null or
            // destroyed target.
            if (this.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
            {
                if (!this.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>().xunluo)
                {
                    this.gameObject.transform.LookAt(this.GetComponent<PersonAnimation_nan1>().target_guai);
                }
            }
            else
            {
                this.gameObject.transform.LookAt(this.GetComponent<PersonAnimation_nan1>().target_guai); 
            }
        }
        // movey is 0 here rather than the negative step used by the grounded moves.
        this.GetComponent<PersonAnimation_nan1>().movey = 0f;
        this.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // At 0.2 s plus fps.ccyanchi before the end, exactly one outcome happens. The hand-off
        // runs when a target within 17 units exists and dazhong is set; every other case goes to
        // attack0 with jumpdaiji.
        if (this.gameObject.GetComponent<Animation>()["feibiao_kong1_1"].time > this.gameObject.GetComponent<Animation>()["feibiao_kong1_1"].length - 0.2f - fps.ccyanchi)
        {
            if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
            {
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) < 17f * 17f)
                {
                    if (PersonAttack_nan1.dazhong == true)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                        state = PersonAttack_nan1.Hero_Attack.zhongjie1_fangli;
                        this.gameObject.GetComponent<Animation>()["shunyi_gj"].time = 0.1f;
                        PersonAttack_nan1.dazhong = false;
                    }
                    else
                    {
                        this.state = PersonAttack_nan1.Hero_Attack.attack0;
                        this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                    }
                }
                else
                {
                    this.state = PersonAttack_nan1.Hero_Attack.attack0;
                    this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                }
            }
            else
            {
                this.state = PersonAttack_nan1.Hero_Attack.attack0;
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
}
