/*
 * Per-frame handlers for the hero's airborne attacks, each driven by the current time of one
 * Animation clip. Each handler sets attackLock and attackLockjn, starts its clip with a speed
 * scaled by zhuangtai.shijianzanting_shadan, and faces the target early in the clip. It then
 * writes the movey and movez offsets on PersonAnimation_nan1 and opens the wuqi BoxCollider only
 * inside a hit window. It toggles the drawn and sheathed weapon models and, near the clip's end or
 * on landing, returns this.state to attack0 and sets PersonAnimation_nan1's state. The three
 * kongattack handlers share a hit-pause through the static dazhong flag, dazhongtime and
 * dazhong_pz, and PKboss stops them from enlarging the collider.
 */
using InControl;
using System.Timers;
using UnityEngine;
using UnityEngine.UI;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Ranged air attack on feibiao_kongzhong. It calls lookat for the first 0.15 s of clip time,
    /// then turns toward target_guai. It does not release attackLock or attackLockjn itself; at the
    /// clip's end it either chains into zhongjie1 or drops back to attack0 with the jumpdaiji body
    /// state.
    /// </summary>
    private void kongyuancheng1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("feibiao_kongzhong", 0.2f);
        // If shijianzanting_shadan is 0 the clip stops advancing, and no time threshold below is
        // ever reached, so the state cannot change.
        base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time < 0.15f)
        {
            this.lookat();
        }
        else if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            // A target without TaldenixCaozuo is always faced. One with it is faced only while its
            // xunluo is false.
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
            {
                if (!base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>().xunluo)
                {
                    base.gameObject.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                }
            }
            else
            {
                base.gameObject.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
            }
        }
        // Both offsets are cleared on every call, so this throw adds no vertical or forward motion
        // of its own.
        base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // The transition fires slightly before the clip ends. For example, with length 1.0 and
        // ccyanchi 0.05 it fires once time passes 1.0 - 0.1 - 0.05 = 0.85.
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time > base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].length - 0.1f - fps.ccyanchi)
        {
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
            {
                // The squared distance is compared with 17 * 17 = 289, which tests a 17-unit range
                // without a square root.
                if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) < 17f * 17f && PersonAttack_nan1.dazhong)
                {
                    // The chain needs both a target in range and the static dazhong flag; failing
                    // either sends the hero back to jumpdaiji.
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    this.state = PersonAttack_nan1.Hero_Attack.zhongjie1;
                    // The follow-up clip starts 0.2 s in rather than at 0, which skips its
                    // opening.
                    base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time = 0.2f;
                    // dazhong is consumed here, so the next throw chains only if something sets it
                    // again.
                    PersonAttack_nan1.dazhong = false;
                }
                else
                {
                    this.state = PersonAttack_nan1.Hero_Attack.attack0;
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                }
            }
            else
            {
                this.state = PersonAttack_nan1.Hero_Attack.attack0;
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
        }
        // The melee collider stays off for the whole throw.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        // fjwuqi selects which pair of weapon models to swap: 1 the wuqi pair, 2 the qiang pair, 3
        // the dajian pair. The value 4, and any other value, changes no model.
        if (zhuangtai.fjwuqi == 1)
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            this.wuqiqiang_model.SetActive(false);
            this.wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 4)
        {
        }
    }
    /// <summary>
    /// Faster throw variant without a chain. Facing runs in three phases by clip time: lookat
    /// before 0.25 s, turning toward target_guai until 0.45 s, then huanyuanjiaodu on every later
    /// call. It frees attackLockjn slightly before attackLock and the state change.
    /// </summary>
    private void kongyuancheng_feibiao()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("feibiao_kongzhong", 0.2f);
        // This runs 8% faster than the clip speed used in kongyuancheng1.
        base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].speed = 1.08f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time < 0.25f)
        {
            this.lookat();
        }
        else if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time < 0.45f)
        {
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
                {
                    if (!base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        base.gameObject.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                    }
                }
                else
                {
                    base.gameObject.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                }
            }
        }
        else
        {
            this.huanyuanjiaodu();
        }
        base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        // This check and the next use the same threshold, so the state change and the attackLock
        // release happen in the same call.
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time > base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].length - 0.16f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            this.huanyuanjiaodu();
        }
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time > base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].length - 0.16f - fps.ccyanchi)
        {
            this.attackLock = false;
            this.huanyuanjiaodu();
        }
        // The wider 0.2 margin frees skills first. With length 1.0 and ccyanchi 0, attackLockjn
        // clears once time passes 0.8, and attackLock and the state change follow once it passes
        // 0.84.
        if (base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time > base.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].length - 0.2f - fps.ccyanchi)
        {
            this.attackLockjn = false;
            this.huanyuanjiaodu();
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1)
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            this.wuqiqiang_model.SetActive(false);
            this.wuqiqianghb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 3)
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
        else if (zhuangtai.fjwuqi == 4)
        {
        }
    }
    /// <summary>
    /// First air melee hit. Before the clip logic runs, the hit-pause block may freeze it. The clip
    /// then plays at 0.35 speed for its first 0.08 s, the hero sinks slowly and then faster, and
    /// the collider opens between 0.05 and 0.2 s. The handler ends either at the clip's end
    /// (jumpdaiji) or on touching ground after 0.25 s (jumpluodi).
    /// </summary>
    private void kongattack1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("kongzhongputonggongji1", 0.2f);
        // The hit-pause applies only to the object named "fj" while its caozuo_nan1 component is
        // enabled; any other object plays straight through.
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
        {
            // The timeout is checked before the flag, so the call in which dazhongtime first
            // exceeds 0.1 clears dazhong and runs normally.
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                this.dazhongtime = 0f;
            }
            if (PersonAttack_nan1.dazhong)
            {
                // A speed of 0.01, not 0, nearly freezes the clip while keeping it playing.
                base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].speed = 0.01f;
                // The timer grows by deltaTime × 7 × ysbs × dundao. At 60 fps with both factors at
                // 1, each call adds about 0.117, so the first call freezes and the second ends the
                // pause.
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 2.5f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = 0f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                // dazhong_pz keeps the collider from being re-enabled for the rest of this hit
                // window. It is cleared only once the clip time leaves the window.
                this.dazhong_pz = true;
                // Returning here skips every time-based step below, including the state changes
                // and the landing check.
                return;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.08f)
        {
            // The slow first 0.08 s lengthens the wind-up before the swing.
            base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].speed = 0.35f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.1f)
        {
            this.lookat();
        }
        base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        // Times exactly at 0 or 0.26 fall through to the else branch, where movey stays at the 0
        // set just above.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.26f)
        {
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.26f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.95f)
        {
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        }
        else
        {
            // Here movey keeps the 0 written just above, so after 0.95 s the hero neither sinks
            // nor moves forward from this handler.
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].length - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.7f)
        {
            this.attackLock = false;
        }
        // Skills unlock at 0.2 s, well before normal attacks unlock at 0.7 s.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.2f)
        {
            this.attackLockjn = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.2f)
        {
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // With PKboss set, the collider opens with whatever size it last had instead of the
            // enlarged box.
            if (!this.PKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.5f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            // Outside the window the box shrinks to a thin 2 × 0.5 × 0.5 shape, and the pause
            // guard is reset for the next swing.
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            this.dazhong_pz = false;
        }
        // The drawn weapon model shows for the first 0.4 s; the sheathed model shows otherwise.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.4f)
        {
            this.wuqi_model.SetActive(true);
            this.wuqijianqiao_model.SetActive(false);
        }
        else
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        // This runs after the clip-end check, so if both are true in the same call, jumpluodi
        // overrides jumpdaiji.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.25f && base.GetComponent<CharacterController>().isGrounded)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Second air melee hit, built like kongattack1 with its own timings. It plays at constant
    /// speed, runs lookat before 0.12 s, and opens a larger 2.5 × 2.5 × 3 box between 0.1 and 0.25
    /// s. Skills unlock at 0.35 s and normal attacks at 0.7 s, and it can land after 0.3 s.
    /// </summary>
    private void kongattack2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("kongzhongputonggongji2", 0.2f);
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
        {
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                this.dazhongtime = 0f;
            }
            if (PersonAttack_nan1.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].speed = 0.01f;
                // This uses the same ×2.5 pause rate as kongattack1, so the pause lasts the same
                // number of calls at equal frame times.
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 2.5f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = 0f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                this.dazhong_pz = true;
                return;
            }
        }
        base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.12f)
        {
            this.lookat();
        }
        // movez is written only in this first window; the later branches leave it at its previous
        // value.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.28f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.28f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.95f)
        {
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        }
        else
        {
            // Before 0.05 s and after 0.95 s the hero does not sink from this handler.
            base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].length - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.7f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.35f)
        {
            this.attackLockjn = false;
        }
        // This handler uses the same dazhong_pz and PKboss guards as kongattack1, with a window
        // shifted 0.05 s later.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.25f)
        {
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!this.PKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 3f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            this.dazhong_pz = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.4f)
        {
            this.wuqi_model.SetActive(true);
            this.wuqijianqiao_model.SetActive(false);
        }
        else
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        // The landing check waits until 0.3 s, so touching ground earlier lets the swing continue
        // in the air.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.3f && base.GetComponent<CharacterController>().isGrounded)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Third air melee hit. Play is used instead of CrossFade, so the clip starts without a blend.
    /// The swing slows to 0.55 speed between 0.1 and 0.35 s, the fast descent lasts until 1.5 s,
    /// and the hit-pause timer grows more slowly than in the first two hits.
    /// </summary>
    private void kongattack3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().Play("kongzhongputonggongji3");
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
        {
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                this.dazhongtime = 0f;
            }
            if (PersonAttack_nan1.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].speed = 0.01f;
                // With the ×1.5 factor, each call adds about 0.07 at 60 fps when ysbs and dundao
                // are 1. Two calls freeze (0.07, then 0.14), and the third ends the pause.
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.5f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = 0f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                this.dazhong_pz = true;
                return;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.35f)
        {
            // The slow-down overlaps most of the hit window, which opens at 0.18 s, so the blow
            // lasts longer in real time.
            base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].speed = 0.55f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].speed = 1f * zhuangtai.shijianzanting_shadan;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.15f)
        {
            this.lookat();
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.05f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.3f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 1.5f)
        {
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].length - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.7f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.3f)
        {
            this.attackLockjn = false;
        }
        // Outside this window the box returns to 1 × 1 × 1 rather than the thin shape used by
        // kongattack1 and kongattack2.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.18f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.35f)
        {
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!this.PKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.7f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            this.dazhong_pz = false;
        }
        // The drawn weapon model stays visible until 0.55 s, longer than in the first two hits.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.55f)
        {
            this.wuqi_model.SetActive(true);
            this.wuqijianqiao_model.SetActive(false);
        }
        else
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        // The hero can land from 0.4 s on; an earlier ground contact is ignored.
        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.4f && base.GetComponent<CharacterController>().isGrounded)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Heavy air strike that dives forward and ends in idle rather than in a jump state; it has no
    /// ground check. It resets the angle with huanyuanjiaodu on every call, scales its speed by
    /// jian_speed as well, and shakes the camera on every call while its hit window is open.
    /// </summary>
    private void kongzhongji()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        this.huanyuanjiaodu();
        base.gameObject.GetComponent<Animation>().CrossFade("kongzhongZgongji", 0.2f);
        // A higher jian_speed makes every time threshold below arrive sooner in real time.
        base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.2f)
        {
            this.lookat();
        }
        // Between 0.3 and 0.5 s the hero lunges forward at 20.5 units per second while dropping
        // 8.5. From 0.5 to 0.65 s it drops at 20 and moves forward at 7.5.
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.5f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 20.5f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 8.5f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.5f && base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.65f)
        {
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 20f;
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            // The else branch covers both ends of the clip: a slow 1.8 drop before the dive and a
            // 5 drop after it.
            if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.3f)
            {
                base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 1.8f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].length - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Both lock releases count back from the clip's end. With length 2.0 and ccyanchi 0,
        // attackLockjn clears after 0.55 s and attackLock after 0.8 s. If the length is under
        // 1.45, the skill threshold is negative and attackLockjn clears on the first call.
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].length - 1.2f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].length - 1.45f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.5f)
        {
            // Shake is called on every call during the window, not once.
            Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.8f, 3f);
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!this.PKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 4.3f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            this.dazhong_pz = false;
        }
        // Before 0.3 s and after 1.2 s the sheathed model shows, so the weapon is drawn only
        // around the dive.
        if (base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 1.2f)
        {
            this.wuqi_model.SetActive(true);
            this.wuqijianqiao_model.SetActive(false);
        }
        else
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
    }
    /// <summary>
    /// Air combo strike with a forward dash. Unlike the kongattack handlers it has no hit-pause and
    /// no dazhong_pz or PKboss checks, so its collider opens at full size whenever the clip is
    /// inside 0.12–0.3 s.
    /// </summary>
    private void kongzuhe1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("kongzuhe1", 0.2f);
        base.gameObject.GetComponent<Animation>()["kongzuhe1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time < 0.2f)
        {
            this.lookat();
        }
        // At 0.1 s or earlier no branch runs, so movez and movey keep whatever values they already
        // had.
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzuhe1"].time < 0.3f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 18.5f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzuhe1"].time < 0.5f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8.8f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 3.5f;
            // kongzuhecanying is reset to 0 on every call after 0.3 s.
            this.kongzuhecanying = 0;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0.5f)
        {
            this.kongzuhecanying = 0;
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > base.gameObject.GetComponent<Animation>()["kongzuhe1"].length - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        // attackLock clears at the same threshold as the state change, and attackLockjn clears
        // 0.25 s earlier.
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > base.gameObject.GetComponent<Animation>()["kongzuhe1"].length - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > base.gameObject.GetComponent<Animation>()["kongzuhe1"].length - 0.25f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0.12f && base.gameObject.GetComponent<Animation>()["kongzuhe1"].time < 0.3f)
        {
            // This box is enabled and enlarged without the dazhong_pz or PKboss guards used in the
            // other melee handlers.
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.5f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzuhe1"].time < 0.45f)
        {
            this.wuqi_model.SetActive(true);
            this.wuqijianqiao_model.SetActive(false);
        }
        else
        {
            this.wuqi_model.SetActive(false);
            this.wuqijianqiao_model.SetActive(true);
        }
        // Touching ground after 0.35 s ends the combo early with jumpluodi; this runs after the
        // clip-end check, so it wins if both are true in the same call.
        if (base.gameObject.GetComponent<Animation>()["kongzuhe1"].time > 0.35f && base.GetComponent<CharacterController>().isGrounded)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
}
