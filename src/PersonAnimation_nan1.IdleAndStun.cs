/*
 * Drives the character's per-frame idle, resting-idle and stun behaviour through a legacy
 * Animation component, plus a helper that measures a signed angle around an axis. Each state
 * method first levels the body to its yaw, sets moveDirection to a small downward push, and then
 * picks and plays a clip. The choice depends on shared fields: the mount and transform flags, the
 * wuqicc weapon code and the many shipin counters. xiuxiandaiji is the only method here that
 * changes state, and it switches back to idle once its clip nears its end.
 */
using System;
using UnityEngine;
public partial class PersonAnimation_nan1 : MonoBehaviour
{
    /// <summary>
    /// Returns the signed angle in degrees between dirA and dirB, measured in the plane
    /// perpendicular to axis. For example, dirA (1,0,0), dirB (0,0,1) and axis (0,1,0) give a cross
    /// product of (0,-1,0), whose dot with the axis is -1, so the result is -90.
    /// </summary>
    private float AngleAroundAxis(Vector3 dirA, Vector3 dirB, Vector3 axis)
    {
        // Removes each vector's component along the axis, so tilt toward the axis does not add to
        // the angle; Vector3.Project onto the axis gives that component.
        dirA -= Vector3.Project(dirA, axis);
        dirB -= Vector3.Project(dirB, axis);
        float angle = Vector3.Angle(dirA, dirB);
        // Vector3.Angle is unsigned in 0..180. The sign comes from whether the cross product
        // points with or against the axis, which puts the result in -180..180.
        return angle * (Vector3.Dot(axis, Vector3.Cross(dirA, dirB)) < 0 ? -1 : 1);
    }
    /// <summary>
    /// Per-frame idle handler: picks which standing clip to play, or hands the idle pose to the
    /// mount or transformed creature, then rescales the idle clip speeds.
    /// </summary>
    private void idle()
    {
        // Keeps only the yaw, so a rotation of (10,45,5) becomes (0,45,0) and the body stands
        // upright.
        this.gameObject.transform.eulerAngles = new Vector3(0f, this.gameObject.transform.eulerAngles.y, 0f);
        // Zero horizontal motion with a small downward pull; at 60 fps this is about -0.083 per
        // frame, which keeps the character pressed to the ground while idle.
        this.moveDirection = new Vector3(0f, -Time.deltaTime * 5f, 0f);
        // Counts the seconds spent in idle. It runs before the name check, so both branches below
        // accumulate it.
        this.xxdaijipd += Time.deltaTime;
        // This named object only ever plays plain daiji. It skips the weapon, mount and speed
        // logic below, along with the sj roll.
        if (this.gameObject.name == "fj_yadianna")
        {
            this.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
            // Rewinds the clip to 0 by hand once its time passes its length, so it keeps cycling.
            if (this.gameObject.GetComponent<Animation>()["daiji"].time > this.gameObject.GetComponent<Animation>()["daiji"].length)
            {
                this.gameObject.GetComponent<Animation>()["daiji"].time = 0f;
            }
        }
        else
        {
            // When none of the three mount or transform flags is set, the character's own idle is
            // chosen from wuqicc: 1 uses the jian_ clips, 4 uses daiji, and any other value uses
            // the beiwuqi_ clips.
            if (!this.qibosspd && !this.biangoupd && !this.biandagoupd)
            {
                if (this.wuqicc == 1)
                {
                    // 剑系
                    // 直接是正常情况
                    if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
                    {
                        // The base jian_daiji clip is used only when every listed shipin counter
                        // is zero. While the clip's time is under 0.2 s it is cross-faded in over
                        // 0.2 s; after that Play runs it alone on its layer, so it does not keep
                        // re-blending each frame.
                        if (this.gameObject.GetComponent<Animation>()["jian_daiji"].time < 0.2f)
                        {
                            this.gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
                        }
                        else
                        {
                            this.gameObject.GetComponent<Animation>().Play("jian_daiji");
                        }
                    }
                    else
                    {
                        // Some counter is nonzero here. If none of the 30, 31 or 32 group counters
                        // is set, the mm variant plays; any of those groups being set selects the
                        // nvjisi variant.
                        if (this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0)
                        {
                            if (this.gameObject.GetComponent<Animation>()["jian_daijimm"].time < 0.2f)
                            {
                                this.gameObject.GetComponent<Animation>().CrossFade("jian_daijimm", 0.2f);
                            }
                            else
                            {
                                this.gameObject.GetComponent<Animation>().Play("jian_daijimm");
                            }
                        }
                        else
                        {
                            if (this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time < 0.2f)
                            {
                                this.gameObject.GetComponent<Animation>().CrossFade("jian_daijinvjisi", 0.2f);
                            }
                            else
                            {
                                this.gameObject.GetComponent<Animation>().Play("jian_daijinvjisi");
                            }
                            // Wraps by subtracting the length, which keeps the overshoot. A time
                            // of 3.2 on a 3.0 s clip becomes 0.2 rather than 0.
                            if (this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time > this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].length)
                            {
                                this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time -= this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].length;
                            }
                            // Any time between 1.85 and 2.0 jumps straight to 2.0, so that short
                            // stretch of the clip is never shown.
                            if (this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time > 1.85f && this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time < 2f)
                            {
                                this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time = 2f;
                            }
                        }
                    }
                }
                else
                {
                    // wuqicc 4 has a single idle clip and no shipin variants.
                    if (this.wuqicc == 4)
                    {
                        // 无武器
                        if (this.gameObject.GetComponent<Animation>()["daiji"].time < 0.2f)
                        {
                            this.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                        }
                        else
                        {
                            this.gameObject.GetComponent<Animation>().Play("daiji");
                        }
                    }
                    else
                    {
                        // 背武器
                        if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
                        {
                            // Same three tiers as the jian branch, using the beiwuqi_ clips: base
                            // when all counters are zero, mm when only groups outside 30–32 are
                            // set, and nvjisi otherwise.
                            if (this.gameObject.GetComponent<Animation>()["beiwuqi_daiji"].time < 0.2f)
                            {
                                this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
                            }
                            else
                            {
                                this.gameObject.GetComponent<Animation>().Play("beiwuqi_daiji");
                            }
                        }
                        else
                        {
                            if (this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0)
                            {
                                if (this.gameObject.GetComponent<Animation>()["beiwuqi_daijimm"].time < 0.2f)
                                {
                                    this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijimm", 0.2f);
                                }
                                else
                                {
                                    this.gameObject.GetComponent<Animation>().Play("beiwuqi_daijimm");
                                }
                            }
                            else
                            {
                                if (this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time < 0.2f)
                                {
                                    this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi", 0.2f);
                                }
                                else
                                {
                                    this.gameObject.GetComponent<Animation>().Play("beiwuqi_daijinvjisi");
                                }
                                // Same wrap by subtracting the length and the same 1.85–2.0 skip
                                // as the jian nvjisi clip.
                                if (this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length)
                                {
                                    this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time -= this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length;
                                }
                                if (this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > 1.85f && this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time < 2f)
                                {
                                    this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time = 2f;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // qibosspd is checked first, so it wins over biangoupd and biandagoupd when
                // several are set.
                if (this.qibosspd)
                {
                    if (this.gameObject.GetComponent<Animation>()["jian_daiji"].time < 0.2f)
                    {
                        this.gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
                    }
                    else
                    {
                        this.gameObject.GetComponent<Animation>().Play("jian_daiji");
                    }
                    // The rider idles in the jian pose while both qiboss and qifj are set to
                    // stand. Both objects must exist whenever qibosspd is true.
                    this.qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
                    this.qifj.GetComponent<Animation>().CrossFade("stand", 0.2f);
                }
                else
                {
                    if (this.biangoupd)
                    {
                        // While transformed, the creature's own state machine is told to idle.
                        // Attack and hit are left alone so they are not cut off mid-action.
                        if (this.gouobj.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack && this.gouobj.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.hit)
                        {
                            this.gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                        }
                    }
                    else
                    {
                        // Same rule for the larger creature, but this branch is reached only when
                        // biandagoupd is set.
                        if (this.biandagoupd && this.dagouobj.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack && this.dagouobj.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.hit)
                        {
                            this.dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
                        }
                    }
                }
            }
            // Re-rolled on every idle frame; the int overload excludes the upper bound, so sj is
            // 0..99.
            this.sj = UnityEngine.Random.Range(0, 100);
            // Scales each idle clip's speed by the shared zhuangtai multiplier. A value of 0.5
            // plays them at half speed, and 0 freezes them.
            this.gameObject.GetComponent<Animation>()["jian_daiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>()["jian_daijimm"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>()["beiwuqi_daiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>()["beiwuqi_daijimm"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>()["jian_daijinvjisi"].speed = 1f * zhuangtai.shijianzanting_shadan;
            // Only when zhonglei is 2 is daiji slowed to 0.6 times the multiplier; otherwise its
            // speed is not set here. A caozuo_nan1 component must be on the same object.
            if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
            {
                this.gameObject.GetComponent<Animation>()["daiji"].speed = 0.6f * zhuangtai.shijianzanting_shadan;
            }
        }
    }
    /// <summary>
    /// Plays xiuxiandaiji once and then returns to idle. movez is also zeroed here, unlike in the
    /// other handlers.
    /// </summary>
    private void xiuxiandaiji()
    {
        this.gameObject.transform.eulerAngles = new Vector3(0f, this.gameObject.transform.eulerAngles.y, 0f);
        this.moveDirection = new Vector3(0f, -Time.deltaTime * 5f, 0f);
        this.movez = 0f;
        this.gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji", 0.2f);
        // Leaves slightly before the clip ends. For a 3 s clip with fps.ccyanchi at 0.05, the
        // switch happens once time passes 2.85, so the last frames never show.
        if (this.gameObject.GetComponent<Animation>()["xiuxiandaiji"].time > this.gameObject.GetComponent<Animation>()["xiuxiandaiji"].length - 0.1f - fps.ccyanchi)
        {
            // Only the state field changes here; idle takes over on the next frame that dispatches
            // on state.
            this.state = PersonAnimation_nan1.Hero_State.idle;
        }
    }
    /// <summary>
    /// Stun handler: plays the xuanyun clip in a loop while the body stays level and still.
    /// </summary>
    private void xuanyun()
    {
        this.gameObject.transform.eulerAngles = new Vector3(0f, this.gameObject.transform.eulerAngles.y, 0f);
        this.moveDirection = new Vector3(0f, -Time.deltaTime * 5f, 0f);
        // Uses the same cross-fade-then-Play pattern as the idle clips, blending in during the
        // first 0.2 s of the clip.
        if (this.gameObject.GetComponent<Animation>()["xuanyun"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("xuanyun");
        }
        if (base.transform.eulerAngles.z > 0.1f && base.transform.eulerAngles.z < 90f)
        {
            base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
        }
        else
        {
            if (base.transform.eulerAngles.z < 359.9f && base.transform.eulerAngles.z > 270f)
            {
                base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
            }
        }
        // While mounted, the mount is held in stand. qifj is not touched here, unlike in idle.
        if (this.qibosspd)
        {
            this.qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
        }
        // Loops the stun clip by resetting it to 0 once it runs past its length.
        if (this.gameObject.GetComponent<Animation>()["xuanyun"].time > this.gameObject.GetComponent<Animation>()["xuanyun"].length)
        {
            this.gameObject.GetComponent<Animation>()["xuanyun"].time = 0f;
        }
    }
    /// <summary>
    /// Uses the same clip, levelling and mount handling as xuanyun, but the clip is slowed and
    /// there is no rewind step.
    /// </summary>
    private void dingshen()
    {
        this.gameObject.transform.eulerAngles = new Vector3(0f, this.gameObject.transform.eulerAngles.y, 0f);
        this.moveDirection = new Vector3(0f, -Time.deltaTime * 5f, 0f);
        // At 0.2 speed a 1 s stretch of the clip takes 5 s. xuanyun sets no speed of its own, so
        // the clip keeps whatever speed was last assigned.
        this.gameObject.GetComponent<Animation>()["xuanyun"].speed = 0.2f;
        if (this.gameObject.GetComponent<Animation>()["xuanyun"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>().Play("xuanyun");
        }
        if (base.transform.eulerAngles.z > 0.1f && base.transform.eulerAngles.z < 90f)
        {
            base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
        }
        else
        {
            if (base.transform.eulerAngles.z < 359.9f && base.transform.eulerAngles.z > 270f)
            {
                base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
            }
        }
        // Holds the mount in stand for the whole time this state lasts, as in xuanyun.
        if (this.qibosspd)
        {
            this.qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
        }
    }
}
