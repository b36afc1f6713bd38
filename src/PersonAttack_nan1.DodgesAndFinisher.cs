/*
 * Per-frame handlers for several animation-driven actions of this character. Each one reads a
 * single Animation clip's current time. Each handler sets attackLock and attackLockjn at its
 * start, then crossfades or plays its clip. From the clip time it picks this frame's movez and
 * movey displacement on PersonAnimation_nan1, whether the weapon BoxCollider on wuqi is enabled
 * and how large it is, and which weapon models are shown. Near the clip's end it clears both locks
 * and moves state on to another value. Most end thresholds subtract fps.ccyanchi, so raising that
 * value makes those transitions fire earlier in the clip.
 */
using DG.Tweening;
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Handler for the "duoshan" clip. Movement values are written as per-frame distances (scaled
    /// by Time.deltaTime), so the method only produces continuous motion if it runs every frame
    /// while its state is active.
    /// </summary>
    private void miss()
    {
        // state_yushe is reset to attack0 on every frame of the first 0.4 s of clip time, so
        // anything stored there in that window is dropped; a value stored later survives until the
        // clip ends.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.4f)
        {
            this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
        }
        // Both locks are forced on every frame and only the length-based checks further down
        // release them, so they stay set until near the end of the clip.
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);
        // The speed is rescaled each frame by zhuangtai.shijianzanting_shadan; a value of 0
        // freezes the clip time, which holds the handler in its current phase and keeps every end
        // check below from firing.
        base.gameObject.GetComponent<Animation>()["duoshan"].speed = 1.358f * zhuangtai.shijianzanting_shadan;
        // zhuan() is only called while the clip is in its first 0.118 s.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.118f)
        {
            base.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        this.huanyuanjiaodu();
        // A constant downward step of 5 units per second is applied on every frame of this action,
        // whatever the clip time.
        base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // Forward motion runs in phases keyed to clip time, with shipin10 choosing between two
        // sets of factors. Example at 60 fps (deltaTime ≈ 0.0167) with shipin10 == 0: in the first
        // window movez ≈ 0.0167 × 10 × 2.38 ≈ 0.40 per frame.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.01f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.52f)
        {
            if (zhuangtai.shipin10 == 0)
            {
                // Bounds are strict on both sides, so a time of exactly 0.1 or 0.18 matches
                // neither window and falls through to the slowest else factor (4 × 0.66).
                if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.01f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f)
                {
                    base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10f * 2.38f;
                }
                else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.18f)
                {
                    base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10f * 0.78f;
                }
                else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.18f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.42f)
                {
                    base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 0.66f;
                }
                else
                {
                    base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 0.66f;
                }
            }
            else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.01f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10f * 2.58f;
            }
            else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.18f)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10f * 0.88f;
            }
            else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.18f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.42f)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 0.8f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 0.66f;
            }

        }

        else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.52f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.78f)
        {
            // Between 0.52 and 0.78 the step drops to a flat 3 units per second.
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f;
        }
        else
        {
            // Before 0.01, after 0.78, and at exactly 0.52 the forward step is zero and
            // misscanying is cleared.
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            this.misscanying = 0;
        }
        // Hand-back point: with clip length L and ccyanchi 0, a clip of L = 1.0 returns state to
        // attack0 and the animation state to idle once time passes 0.95.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.05f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock is released 0.45 s before the end and attackLockjn 0.5 s before it, so
        // attackLockjn always opens 0.05 s of clip time earlier.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.45f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.5f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // The weapon collider is enlarged to 1×2×2 and enabled only between 0.2 and 0.35; at all
        // other times it is disabled and returned to unit size.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.2f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.35f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 2f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // Each fjwuqi value 1, 2, 3 or 5 hides one weapon model and shows its counterpart. For 5,
        // the shuangchiqiehuan value 1 or 2 picks which set is swapped. Any other value leaves
        // every model as it was.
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
        else if (zhuangtai.fjwuqi == 5)
        {
            if (zhuangtai.shuangchiqiehuan == 1)
            {
                this.wuqishuangchiqing_model1.SetActive(false);
                this.wuqishuangchiqing_model2.SetActive(false);
                this.wuqishuangchiqinghb_model.SetActive(true);
            }
            else if (zhuangtai.shuangchiqiehuan == 2)
            {
                this.wuqishuangchizhong_model.SetActive(false);
                this.wuqishuangchizhonghb_model.SetActive(true);
            }
        }
        // Time.timeScale is written back to 1 on every frame this handler runs, overriding any
        // other scale set before it.
        Time.timeScale = 1;
        this.panduanluodi();
    }

    /// <summary>
    /// Handler for the "kongzhongqianchong" clip. Play is used instead of CrossFade; calling Play
    /// each frame on the clip that is already playing does not rewind it.
    /// </summary>
    private void kongmiss()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().Play("kongzhongqianchong");
        base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
        // zhuan() keeps running for the first 0.35 s, longer than in the other handlers.
        if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time < 0.35f)
        {
            base.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        this.huanyuanjiaodu();
        // Movement is split into windows at 0.1, 0.4 and 0.6, ending at 1.6. Before 0.1 the final
        // else applies, so the action starts with no movement, and both movez and movey are
        // zeroed.
        if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time < 0.4f)
        {
            if (zhuangtai.shipin10 == 0)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 1.36f;
            }
            else
            {
                // With shipin10 nonzero this window and the next use the same 8 × 1.58 step; only
                // shipin10 == 0 halves it after 0.4.
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 1.58f;
            }
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
            
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > 0.4f && base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time < 0.6f)
        {
            if (zhuangtai.shipin10 == 0)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 1.36f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 1.58f;
            }
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 3.5f;
            // kongmisscanying is cleared on every frame of the 0.4–0.6 window.
            this.kongmisscanying = 0;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > 0.6f && base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time < 1.6f)
        {
            if (zhuangtai.shipin10 == 0)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 1.36f;
            }
            // The downward step grows by window, from 2 to 3.5 to 5.5 units per second.
            base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.GetComponent<PersonAnimation_nan1>().movey = 0;
        }

        // At 0.75 s plus ccyanchi before the clip end, the handler switches to quan_kongattack1.
        // It also sets the "quan_kongputonggongji1" clip time to 0.55 so that clip starts partway
        // through.
        if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].length - 0.5f - 0.25f - fps.ccyanchi)
        {
            this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            this.state = PersonAttack_nan1.Hero_Attack.quan_kongattack1;
            base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time = 0.55f;

        }
        // Both locks use the same threshold as the state switch above, so they open on the same
        // frame as the hand-off.
        if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].length - 0.5f - 0.25f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > base.gameObject.GetComponent<Animation>()["kongzhongqianchong"].length - 0.5f - 0.25f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // These two models are swapped on every frame regardless of fjwuqi; the fjwuqi block below
        // repeats the swap when fjwuqi is 1.
        this.wuqi_model.SetActive(false);
        this.wuqijianqiao_model.SetActive(true);
        // Touching the ground cuts the action short. It makes the same hand-off to
        // quan_kongattack1 at clip time 0.55, whatever the current time of kongzhongqianchong.
        if (base.GetComponent<CharacterController>().isGrounded)
        {
            this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            this.state = PersonAttack_nan1.Hero_Attack.quan_kongattack1;
            base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time = 0.55f;
        }
        Time.timeScale = 1;
        // In this handler the weapon collider is disabled and kept at unit size on every frame;
        // there is no hit window.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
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
        else if (zhuangtai.fjwuqi == 5)
        {
            if (zhuangtai.shuangchiqiehuan == 1)
            {
                this.wuqishuangchiqing_model1.SetActive(false);
                this.wuqishuangchiqing_model2.SetActive(false);
                this.wuqishuangchiqinghb_model.SetActive(true);
            }
            else if (zhuangtai.shuangchiqiehuan == 2)
            {
                this.wuqishuangchizhong_model.SetActive(false);
                this.wuqishuangchizhonghb_model.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Handler for the "fangun" clip, played at shijianzanting_shadan times normal speed.
    /// </summary>
    private void daodimiss()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("fangun", 0.2f);
        base.gameObject.GetComponent<Animation>()["fangun"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["fangun"].time < 0.25f)
        {
            // zhuan() only runs during the first 0.25 s.
            base.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        this.huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // Example at 60 fps with shipin10 == 0: movez ≈ 0.0167 × 8 × 0.98 ≈ 0.13 per frame until
        // 0.5, then about 0.033 per frame until 0.7, then 0.
        if (base.gameObject.GetComponent<Animation>()["fangun"].time > 0.01f && base.gameObject.GetComponent<Animation>()["fangun"].time < 0.5f)
        {
            if (zhuangtai.shipin10 == 0)
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * 0.98f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10f * 0.98f;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["fangun"].time > 0.5f && base.gameObject.GetComponent<Animation>()["fangun"].time < 0.7f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * 0.98f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // This handler hands back only 0.01 s before the clip end (plus ccyanchi). That is later
        // than miss, so the clip almost fully plays.
        if (base.gameObject.GetComponent<Animation>()["fangun"].time > base.gameObject.GetComponent<Animation>()["fangun"].length - 0.01f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock opens at L − 0.35 and attackLockjn at L − 0.42, again with attackLockjn freed
        // first.
        if (base.gameObject.GetComponent<Animation>()["fangun"].time > base.gameObject.GetComponent<Animation>()["fangun"].length - 0.35f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["fangun"].time > base.gameObject.GetComponent<Animation>()["fangun"].length - 0.42f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // The collider window, 0.05 to 0.45, covers most of the forward movement phase.
        if (base.gameObject.GetComponent<Animation>()["fangun"].time > 0.05f && base.gameObject.GetComponent<Animation>()["fangun"].time < 0.45f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 2f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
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
        else if (zhuangtai.fjwuqi == 5)
        {
            if (zhuangtai.shuangchiqiehuan == 1)
            {
                this.wuqishuangchiqing_model1.SetActive(false);
                this.wuqishuangchiqing_model2.SetActive(false);
                this.wuqishuangchiqinghb_model.SetActive(true);
            }
            else if (zhuangtai.shuangchiqiehuan == 2)
            {
                this.wuqishuangchizhong_model.SetActive(false);
                this.wuqishuangchizhonghb_model.SetActive(true);
            }
        }
        this.panduanluodi();
    }

    /// <summary>
    /// Handler for the "zhongjieji_KongZhong_1" clip. It faces a target early, dashes toward it in
    /// a middle window, enables an enlarged weapon collider, and starts the hundun effect objects.
    /// </summary>
    private void zhongjie1()
    {
        // As in miss, state_yushe is cleared throughout the early window, here the first 0.35 s.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.35f)
        {
            this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
        }
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("zhongjieji_KongZhong_1", 0.2f);
        base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        // Before 0.22 s the dash latch is reset, and the character turns to face target_guai if
        // there is one. That target's GameObject is stored in oldtarget so the dash below can tell
        // whether the target has changed.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.22f)
        {
            this.zhongjie1dazhong = false;
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                base.gameObject.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                this.oldtarget = base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject;
            }
        }
        // After the dash window only the yaw is kept, clearing any pitch or roll that LookAt
        // introduced when the target was higher or lower than the character.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.55f + fps.ccyanchi)
        {
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
        }
        // Dash window from 0.22 to 0.55 plus ccyanchi; num is the stopping distance for the
        // current target.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time >= 0.22f && base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.55f + fps.ccyanchi)
        {
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                float num = 2f;
                // Named parts "hit_youshou" and "hit_zuoshou" get a stop distance of 3. Targets
                // carrying ShixueAnimation, ShadanAnimation or BGouAnimation get 4.
                // "bianfu_guagou" and everything else get 2.
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "hit_youshou" || base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "hit_zuoshou")
                {
                    num = 3f;
                }
                else if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "bianfu_guagou")
                {
                    num = 2f;
                }

                else if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShixueAnimation>())
                {
                    num = 4f;
                }
                else if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShadanAnimation>())
                {
                    num = 4f;
                }
                else if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BGouAnimation>())
                {
                    num = 4f;
                }
                // Squared distances avoid a square root: with num = 3, the dash continues only
                // while the squared distance exceeds 9. It also requires that the latch is still
                // open and the target is the same object recorded before 0.22.
                if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > num * num && !this.zhongjie1dazhong && this.oldtarget == base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
                {
                    if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 4f)
                    {
                        // 50 units per second is a fast closing move: about 0.83 units per frame
                        // at 60 fps. MouseLookcc.mohu and mohufx are set on every dash frame.
                        base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 50f;
                        MouseLookcc.mohu = true;
                        MouseLookcc.mohufx = 0.03f;
                    }
                    else
                    {
                        base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                        this.zhongjie1dazhong = true;
                    }
                }
                else
                {
                    // Once the target is within range or has changed, movement stops and
                    // zhongjie1dazhong latches true. The dash does not resume within this window
                    // even if the distance grows again; only a clip time below 0.22 reopens it.
                    base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                    this.zhongjie1dazhong = true;
                }
            }
            else
            {
                // With no target the latch closes at once, so no dash happens in this window.
                this.zhongjie1dazhong = true;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            }
        }
        else
        {
            // Outside the dash window the static dazhong is cleared; being static, it is shared by
            // every PersonAttack_nan1 instance. Both movement axes are zeroed.
            PersonAttack_nan1.dazhong = false;
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.GetComponent<PersonAnimation_nan1>().movey = 0f;
        }
        // At the end the next animation state depends on grounding: airborne leads to jumpdaiji,
        // grounded leads to idle. state returns to attack0 either way.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.18f - fps.ccyanchi)
        {
            if (!base.GetComponent<CharacterController>().isGrounded)
            {
                this.state = PersonAttack_nan1.Hero_Attack.attack0;
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
            else
            {
                this.state = PersonAttack_nan1.Hero_Attack.attack0;
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
        }
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.18f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        // attackLockjn opens at L − 0.65, well before attackLock at L − 0.18.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.65f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // zhongjie1canying is 1 while the clip is between 0.15 and 0.55 and drops back to 0
        // outside it.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.15f && base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.55f)
        {
            if (this.zhongjie1canying == 0)
            {

                this.zhongjie1canying = 1;
            }
        }
        else
        {
            this.zhongjie1canying = 0;
        }
        // The hit window runs from 0.35 to 0.55. Outside PKboss mode the box size depends on the
        // target; in PKboss mode it is a flat 2×0.5×0.5.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.35f && base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.55f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!this.PKboss)
            {
                if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.22f && base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.58f)
                {
                    // With no target the size is not written in this frame, so the collider keeps
                    // its previous size, which is unit size when the frame before was outside the
                    // window.
                    if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
                    {
                        // Only the exact object name "bianfu" gets the large 3×3.5×3 box; any
                        // other target uses 1.5×2.5×1.5.
                        if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "bianfu")
                        {
                            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3.5f, 3f);
                        }
                        else
                        {
                            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1.5f);
                        }
                    }
                }
                else
                {
                    this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 6f);
                }
            }
            else
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            }
            // Camera shake is requested on every frame of the hit window, but only while the
            // caozuo_nan1 component on this object is enabled.
            if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.2f, 2.5f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // Unlike the other handlers, this one shows wuqi_model and hides wuqijianqiao_model on
        // every frame.
        this.wuqi_model.SetActive(true);
        this.wuqijianqiao_model.SetActive(false);
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
        {
            
                // hundunpd guards the one-time start: the hundun objects, light and both particle
                // systems are started and the timers reset only while it is 0. Nothing in this
                // method sets it back to 0.
                if (this.hundunpd == 0)
                {
                    this.hundun.SetActive(true);
                    this.hundunpd = 1;
                    this.hundunstarttime = -0.1f;
                    this.hunduntouming = 0f;
                    this.hunduntouming1 = 0f;
                this.hunduntexiao1.GetComponent<ParticleSystem>().Play();
                this.hunduntexiao2.GetComponent<ParticleSystem>().Play();
                    this.hundunlight.SetActive(true);
                }
                // While the clip is between 0.05 and 0.5, a hundunstarttime above 1 is pulled back
                // to 0.5.
                if (this.hundunstarttime > 1f)
                {
                    this.hundunstarttime = 0.5f;
                }
                
            
        }

    }

    /// <summary>
    /// Handler for the "dimianhualijineng1" clip. Its speed is a fixed 1.5 and is not scaled by
    /// shijianzanting_shadan.
    /// </summary>
    private void dmhuali1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dimianhualijineng1", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].speed = 1.5f;
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.2f)
        {
            // lookat() is called during the first 0.2 s of clip time only.
            this.lookat();
        }
        this.huanyuanjiaodu();
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.65f)
        {
        }
        else
        {
            // Outside 0.4 to 1.65 the forward step is zeroed; inside that range this method leaves
            // movez as it is.
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_nan1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Both locks open at L − 0.2 without subtracting ccyanchi, so a large ccyanchi can hand
        // state back before the locks open.
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            this.attackLockjn = false;
        }
        // Nine separate 0.1 s hit windows, starting at 0.4, 0.8, 1.1, 1.4, 1.7, 1.9, 2.1, 2.3 and
        // 2.5. At speed 1.5 each lasts about 0.067 s of real time, about four frames at 60 fps.
        if (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.5f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.9f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.1f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.2f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.4f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.5f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.7f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.8f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.9f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.1f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.2f || (base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.3f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.4f || base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.5f && base.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.6f))))))))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            // In PKboss mode the size is left unchanged, so the collider keeps its previous size,
            // normally unit size set between windows.
            if (!this.PKboss)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
            }
            if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
            {
                // Shake is requested on every frame inside each hit window when caozuo_nan1 is
                // enabled.
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.2f, 3f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
}
