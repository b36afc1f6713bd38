/*
 * Each method runs one frame of an attack state for this character. It drives the clip with Play
 * or CrossFade, reads the clip's current time, and uses time windows to set movey and movez on
 * PersonAnimation_nan2, switch and resize the wuqi BoxCollider, release attackLock and
 * attackLockjn, and pick the next state. The chains are qishou1_2 to qishou1_3 to attack0, qishou2
 * to attack0, dmzhongji1 to dmzhongji2 to dmzhongji3 to attack0, dmzhongji to attack0, and
 * dazhao1_0 to dazhao1_1 to dazhao1_2 to dazhao1_3. While caozuo_nan2 is enabled, the static
 * dazhong flag and the dazhongtime counter create a short slow-down: either the clip speed or
 * Time.timeScale is lowered, then restored once the counter passes a per-state threshold. Every
 * end-of-clip threshold also subtracts fps.ccyanchi, so a larger value ends each state earlier.
 */
using UnityEngine;
using ralretix;

public partial class PersonAttack_nan2 : MonoBehaviour
{
    /// <summary>
    /// All progress comes from the clip's time and Time.deltaTime, so this only advances while the
    /// state machine calls it every frame.
    /// </summary>
    private void qishou1_2()
    {
        // Both locks are set true at the start of every call and cleared further down only once
        // the clip passes 2.2 s and 2 s. Their value after the call therefore depends on this
        // frame's clip time alone.
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianqishou1_2", 0.2f);
        // Speed is put back to 1.4 on every call, so the 0.1 slow-down further down holds only on
        // frames where dazhong is still true.
        base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 1.4f;
        // qishoupd counts seconds spent in this state. The hand-over to qishou1_3 needs it above
        // 1, so a clip time already near the end cannot end the state on its first frames.
        this.qishoupd += Time.deltaTime;
        // qishoupdccc is static and shared by every instance. This method only increments it, once
        // per frame while the clip is within 0.1 s of its end.
        bool flag = base.GetComponent<Animation>()["dimianqishou1_2"].time > base.GetComponent<Animation>()["dimianqishou1_2"].length - 0.1f;
        if (flag)
        {
            PersonAttack_nan2.qishoupdccc++;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        // In the first 0.1 s with the counter still at zero, the character lunges at 60 *
        // deltaTime, which is 1 unit per frame at 60 fps. The lunge happens only if the squared
        // distance to target is over 1. Within that range movez is not assigned in this branch and
        // keeps its previous value.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f && PersonAttack_nan2.qishoupdccc == 0)
        {
            base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
            if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.GetComponent<PersonAnimation_nan2>().target.position) > 1f)
            {
                base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 60f;
            }
        }
        else
        {
            // In every other case the character moves at a slow 4 * deltaTime creep.
            base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
            base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 4f;
        }
        // For example, with clip length 2 and ccyanchi 0, the switch happens once the time is over
        // 1.6 and qishoupd is over 1. The timer and movement are zeroed before the state changes.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].length - 0.4f - fps.ccyanchi && this.qishoupd > 1f)
        {
            this.qishoupd = 0f;
            base.GetComponent<PersonAnimation_nan2>().movez = 0f;
            base.GetComponent<PersonAnimation_nan2>().movey = 0f;
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.state = PersonAttack_nan2.Hero_Attack.qishou1_3;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 2.2f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 2f)
        {
            this.attackLockjn = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 0f && base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.3f)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                if (base.GetComponent<Animation>()["dimianqishou1_2"].time > base.GetComponent<Animation>()["dimianqishou1_2"].length - 0.1f)
                {
                    this.wuqi.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    this.wuqi.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }
        // PKboss picks a thin 1×0.1×0.1 box over the default 2×0.5×0.5. The size is written every
        // frame, whatever the collider's state.
        bool pKboss = this.PKboss;
        if (pKboss)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
        }
        // The slow-down only applies while caozuo_nan2 is enabled.
        bool enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
        if (enabled)
        {
            if (PersonAttack_nan2.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 0.1f;
                // dazhongtime grows at 1.8× deltaTime, so it passes 0.3 after about 0.17 s. The
                // flag is then cleared and the speed restored.
                this.dazhongtime += Time.deltaTime * 1.8f;
            }
            if (this.dazhongtime > 0.3f)
            {
                PersonAttack_nan2.dazhong = false;
                base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 1.4f;
                this.dazhongtime = 0f;
            }
        }
    }
    /// <summary>
    /// Play is used instead of CrossFade, so the clip starts without blending from qishou1_2.
    /// </summary>
    private void qishou1_3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().Play("dimianqishou1_3");
        base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].speed = 1f;
        this.huanyuanjiaodu();
        // Forward speed steps down by clip time: 6, 4 and 2 × deltaTime over 0.2 s windows. From
        // 0.8 to 1 s it drifts back at -2. Every other time, including the exact boundaries 0.2,
        // 0.4 and 0.6 and the 0.6–0.8 gap, gives zero.
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.2f)
        {
            base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 6f;
        }
        else
        {
            if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.4f)
            {
                base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 4f;
            }
            else
            {
                if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.6f)
                {
                    base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2f;
                }
                else
                {
                    if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 1f)
                    {
                        base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 2f;
                    }
                    else
                    {
                        base.GetComponent<PersonAnimation_nan2>().movez = 0f;
                    }
                }
            }
        }
        // Near the end the method returns to attack0 and also puts PersonAnimation_nan2 into idle,
        // so both state machines leave the attack together.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
        // attackLockjn frees at 0.1 s, well before attackLock frees at 0.3 s.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.3f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.1f)
        {
            this.attackLockjn = false;
        }
        // This state never deals damage, so the collider is disabled on every frame.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    private void qishou2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianqishou", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianqishou"].speed = 1.2f;
        // During the first 0.2 s the character turns toward the target, and state_yushe is reset
        // to attack0 on each of those frames.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.2f)
        {
            this.lookat();
            this.state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;
        }
        this.huanyuanjiaodu();
        // Downward push here is only 1 × deltaTime, lighter than the 5 used elsewhere. Forward
        // motion runs at 5.5 × deltaTime from 0.05 to 1.3 s.
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 1f;
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.05f && base.gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.3f)
        {
            base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time > base.gameObject.GetComponent<Animation>()["dimianqishou"].length - 0.3f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time > 1.5f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time > 1.3f)
        {
            this.attackLockjn = false;
        }
        // From 0.3 to 1.2 s the hitbox is on. Its size is 1×1×1 with PKboss and 2×2×1.5 otherwise.
        // Outside the window it is disabled and reset to 1×1×1.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && base.gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.2f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            bool pKboss = this.PKboss;
            if (pKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.5f);
            }
            bool enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
            if (enabled)
            {
                // Shake is requested on every frame of the window, not once.
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.2f, 3f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // This slow-down changes Time.timeScale, so it slows the whole game. Because
        // Time.deltaTime is scaled, dazhongtime grows in scaled time. At 0.25 scale it passes 0.06
        // after about 0.033 scaled seconds, roughly 0.13 real seconds.
        bool enabled2 = base.gameObject.GetComponent<caozuo_nan2>().enabled;
        if (enabled2)
        {
            if (PersonAttack_nan2.dazhong)
            {
                Time.timeScale = 0.25f;
                this.dazhongtime += Time.deltaTime * 1.8f;
            }
            if (this.dazhongtime > 0.06f)
            {
                PersonAttack_nan2.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }
    /// <summary>
    /// This step has no hitbox. It faces the target every frame and hands over to dmzhongji2 at
    /// length - 0.45 - ccyanchi.
    /// </summary>
    private void dmzhongji1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-1", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].speed = 1.9f;
        this.lookat();
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        if (base.GetComponent<Animation>()["dimianzhongji1-1"].time > base.GetComponent<Animation>()["dimianzhongji1-1"].length - 0.45f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.dmzhongji2;
        }
        // These lock releases only take effect if the clip time reaches 1 s or 1.9 s before the
        // hand-over.
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time > 1.9f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time > 1f)
        {
            this.attackLockjn = false;
        }
    }
    private void dmzhongji2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-xuli", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].speed = 1.1f;
        this.lookat();
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        // zhuangtai.rumo is drained by 0.4 per second for as long as this state runs.
        zhuangtai.rumo -= Time.deltaTime * 0.4f;
        // A missing JoyStickMapping.Instance counts as X not pressed. Traced through both
        // branches, the state becomes dmzhongji3 as soon as the clip time is over 0.3 s, whether
        // or not the left mouse button or X is held.
        bool flag = !Input.GetMouseButton(0) && base.GetComponent<Animation>()["dimianzhongji1-xuli"].time > 0.3f;
        if (flag && !((JoyStickMapping.Instance != null) ? JoyStickMapping.Instance.X_IsPressed : false))
        {
            this.state = PersonAttack_nan2.Hero_Attack.dmzhongji3;
        }
        else
        {
            if (base.GetComponent<Animation>()["dimianzhongji1-xuli"].time > 0.3f)
            {
                this.state = PersonAttack_nan2.Hero_Attack.dmzhongji3;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time > 1.9f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time > 1f)
        {
            this.attackLockjn = false;
        }
    }
    private void dmzhongji3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-3", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].speed = 1.1f;
        // Turning toward the target happens only during the first 0.2 s, so the strike keeps its
        // direction after that.
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.2f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 1.5f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 1.3f)
        {
            this.attackLockjn = false;
        }
        // The hitbox is active from 0.35 to 0.5 s. With PKboss the size is not written here, so it
        // keeps whatever it was last set to, usually 1×1×1 from the else branch.
        if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.35f && base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.5f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            bool pKboss = this.PKboss;
            if (!pKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 5f);
            }
            bool enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
            if (enabled)
            {
                // Shake strength 2.5 and 6 is the largest in this file and is requested every
                // frame of the window.
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.5f, 6f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        bool enabled2 = base.gameObject.GetComponent<caozuo_nan2>().enabled;
        if (enabled2)
        {
            // The slow-down can only start after 0.4 s of clip time. Before then dazhongtime
            // neither grows nor resets.
            if (base.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.4f)
            {
                if (PersonAttack_nan2.dazhong)
                {
                    this.dazhongtime += Time.deltaTime * 1.8f;
                    // Scale is 0.15 when the caozuo_nan2ai component's pkboss is true and
                    // target_guai is not named ls, nvdaoshi or xiashi; otherwise it is 0.2. If
                    // target_guai is null the scale is left alone, but dazhongtime still grows.
                    if (base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
                    {
                        if (base.gameObject.GetComponent<caozuo_nan2ai>().pkboss && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
                        {
                            Time.timeScale = 0.15f;
                        }
                        else
                        {
                            Time.timeScale = 0.2f;
                        }
                    }
                }
                // Example: at scale 0.2 the 0.16 threshold is reached after 0.16 / 1.8 ≈ 0.089
                // scaled seconds, about 0.44 real seconds.
                if (this.dazhongtime > 0.16f)
                {
                    PersonAttack_nan2.dazhong = false;
                    Time.timeScale = 1f;
                    this.dazhongtime = 0f;
                }
            }
        }
    }
    private void dmzhongji()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianshangtiao", 0.3f);
        base.gameObject.GetComponent<Animation>()["dimianshangtiao"].speed = 1f;
        // shangtiaopd turns the early lookat into a one-shot. It is set to 1 on the first frame
        // below 0.5 s and cleared once the time passes 0.5, which re-arms it for the next play.
        if (this.shangtiaopd == 0 && base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.5f)
        {
            this.shangtiaopd = 1;
            this.lookat();
        }
        else
        {
            if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.5f)
            {
                this.shangtiaopd = 0;
            }
        }
        // A second turn toward the target happens in the narrow 0.8–0.88 s window, just before the
        // hitbox opens at 0.89 s.
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.88f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        // Forward motion has two phases: 7 × deltaTime from 0.1 to 0.35 s and 2 × deltaTime from
        // 0.65 to 0.9 s. It is zero at all other times.
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.35f)
        {
            base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 7f;
        }
        else
        {
            if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.65f && base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.9f)
            {
                base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan2>().movez = 0f;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > base.gameObject.GetComponent<Animation>()["dimianshangtiao"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 1.5f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 1.3f)
        {
            this.attackLockjn = false;
        }
        // The hitbox is active from 0.89 to 1.09 s and sized 2×2×3 unless PKboss, in which case
        // the size is left as is.
        if (base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.89f && base.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 1.09f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            bool pKboss = this.PKboss;
            if (!pKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 3f);
            }
            bool enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
            if (enabled)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.5f, 5f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // The scale choice matches dmzhongji3, but there is no 0.4 s clip-time guard, and it ends
        // when dazhongtime passes 0.1.
        bool enabled2 = base.gameObject.GetComponent<caozuo_nan2>().enabled;
        if (enabled2)
        {
            if (PersonAttack_nan2.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 1.8f;
                if (base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
                {
                    if (base.gameObject.GetComponent<caozuo_nan2ai>().pkboss && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
                    {
                        Time.timeScale = 0.15f;
                    }
                    else
                    {
                        Time.timeScale = 0.2f;
                    }
                }
            }
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan2.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }
    /// <summary>
    /// This is the wind-up pose of the dazhao chain. It does not move the character and does not
    /// release either lock.
    /// </summary>
    private void dazhao1_0()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dazhaopose", 0.2f);
        base.gameObject.GetComponent<Animation>()["dazhaopose"].speed = 1f;
        this.lookat();
        // lianjicc.lianjidjs is set to 1 on every frame of the pose.
        lianjicc.lianjidjs = 1f;
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["dazhaopose"].time > base.gameObject.GetComponent<Animation>()["dazhaopose"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.dazhao1_1;
        }
    }
    private void dazhao1_1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dazhao1", 0.2f);
        base.gameObject.GetComponent<Animation>()["dazhao1"].speed = 1f;
        this.lookat();
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["dazhao1"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dazhao1"].time < 0.2f)
        {
            base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 1.2f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan2>().movez = 0f;
        }
        // The hand-over comes a full 2 s before the clip ends. For example, a 3 s clip passes to
        // dazhao1_2 after about 1 s, so the lock releases at 1.6 s and 1.8 s only fire if the clip
        // is longer.
        if (base.gameObject.GetComponent<Animation>()["dazhao1"].time > base.gameObject.GetComponent<Animation>()["dazhao1"].length - 2f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan2.Hero_Attack.dazhao1_2;
        }
        if (base.gameObject.GetComponent<Animation>()["dazhao1"].time > 1.8f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dazhao1"].time > 1.6f)
        {
            this.attackLockjn = false;
        }
        // dazhao1num is reset to 0 on every frame here, so the loop count in dazhao1_2 always
        // starts from zero.
        this.dazhao1num = 0;
        if (base.gameObject.GetComponent<Animation>()["dazhao1"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dazhao1"].time < 0.2f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        bool pKboss = this.PKboss;
        if (pKboss)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        }
        // nuqi_nan2 drains at 5 per second during this step.
        zhuangtai.nuqi_nan2 -= Time.deltaTime * 5f;
    }
    private void dazhao1_2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dazhao2", 0.2f);
        base.gameObject.GetComponent<Animation>()["dazhao2"].speed = 1.15f;
        // zhuantimepd is set to 1 on every frame of this loop.
        this.zhuantimepd = 1f;
        this.lookat();
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2.2f;
        // Near its end the clip is rewound to 0 and dazhao1num counts one more completed loop, so
        // dazhao2 repeats until an exit condition is met.
        if (base.gameObject.GetComponent<Animation>()["dazhao2"].time > base.gameObject.GetComponent<Animation>()["dazhao2"].length - 0.1f - fps.ccyanchi)
        {
            this.dazhao1num++;
            base.gameObject.GetComponent<Animation>()["dazhao2"].time = 0f;
        }
        // Normal exit needs R released, at least two completed loops, neither joystick button 8
        // nor 9 held, and a time past length - 0.15 - ccyanchi. Because the rewind above fires
        // past length - 0.1 - ccyanchi, exit can only happen on frames inside that 0.05 s band.
        if (!Input.GetKey(KeyCode.R))
        {
            if (this.dazhao1num > 1)
            {
                if (base.gameObject.GetComponent<Animation>()["dazhao2"].time > base.gameObject.GetComponent<Animation>()["dazhao2"].length - 0.15f - fps.ccyanchi)
                {
                    if (!Input.GetKey(KeyCode.JoystickButton8))
                    {
                        if (!Input.GetKey(KeyCode.JoystickButton9))
                        {
                            this.state = PersonAttack_nan2.Hero_Attack.dazhao1_3;
                        }
                    }
                }
            }
        }
        // Low nuqi_nan2 forces the exit whatever keys are held. At the 20 per second drain below,
        // going from 100 to under 10 takes 4.5 s.
        if (zhuangtai.nuqi_nan2 < 10f)
        {
            this.state = PersonAttack_nan2.Hero_Attack.dazhao1_3;
        }
        // Each loop strikes from 0.1 to 0.35 s. Outside that window the box is disabled and set to
        // 2×1×1.
        if (base.gameObject.GetComponent<Animation>()["dazhao2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dazhao2"].time < 0.35f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            bool pKboss = this.PKboss;
            if (pKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2.5f);
            }
            bool enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
            if (enabled)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.2f, 4f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 1f, 1f);
        }
        zhuangtai.nuqi_nan2 -= Time.deltaTime * 20f;
        bool enabled2 = base.gameObject.GetComponent<caozuo_nan2>().enabled;
        if (enabled2)
        {
            if (PersonAttack_nan2.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 1.8f;
                if (base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
                {
                    if (base.gameObject.GetComponent<caozuo_nan2ai>().pkboss && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
                    {
                        // The slow-down is deepest in this state: 0.1, or 0.15 under the same
                        // target rules as dmzhongji3. With a threshold of 0.01, it lasts only
                        // about 0.0056 scaled seconds, usually a single frame.
                        Time.timeScale = 0.1f;
                    }
                    else
                    {
                        Time.timeScale = 0.15f;
                    }
                }
            }
            if (this.dazhongtime > 0.01f)
            {
                PersonAttack_nan2.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }
}
