/*
 * Runs a set of attack moves for one character, one method per move. Each method crossfades to a
 * single Animation clip, reads that clip's current time, and drives everything from it, scaling
 * motion by Time.deltaTime so it can run on every frame while its move is current. Time windows
 * set the clip speed, write step distances into FjAnimation.movez and movey, enable and resize the
 * BoxCollider on wuqi, and choose which of two PersonAttack_nan1 models is active. The moves
 * fuzi_attack1, fuzi_attack2 and fuzi_attack3 chain through this.state, and baohuopd opens further
 * branches; a move that nears its clip's end sets FjAnimation.state to idle. Before a hand-off,
 * the next clip's time is raised to a floor so that clip starts partway in.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
    /// <summary>
    /// Fist move on clip quan_zhua. It steps toward FjAnimation.target early on, holds a constant
    /// downward movey, opens two hit windows of different sizes, and returns FjAnimation to idle
    /// near the clip end. It never changes this.state.
    /// </summary>
    void quan_zhua()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("quan_zhua", 0.1f);

        // zhuan is called only during the first 0.15 s of clip time and not again for the rest of
        // the move.
        if (this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.15f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // Clip speed is 0.95 times zhuangtai.shijianzanting. The forward step below is scaled by
        // this same speed, so movement stays in proportion to playback.
        this.gameObject.GetComponent<Animation>()["quan_zhua"].speed = 0.95f*zhuangtai.shijianzanting;

        // Forward movement happens only while 0 < time < 0.12. The strict time > 0 leaves movez at
        // zero on a call where the clip has not advanced yet. Every branch writes movez, so a
        // value from an earlier call never lingers.
        if (this.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0 && this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.12f)
        {
            if (this.gameObject.GetComponent<FjAnimation>().target)
            {
                // SqrMagnitude compares squared distance: 1.3824 + 0.01 = 1.3924 = 1.18², so the
                // step is taken only while the target is farther than 1.18 units. Example at 60
                // fps with speed 0.95: movez = 0.0167 × 8.88 × 0.95 ≈ 0.14 per call.
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - this.gameObject.GetComponent<FjAnimation>().target.position) > 1.3824f + 0.0100f)
                {
                    this.GetComponent<FjAnimation>().movez = Time.deltaTime * 8.88f * this.gameObject.GetComponent<Animation>()["quan_zhua"].speed;
                }
                else
                {
                    this.GetComponent<FjAnimation>().movez = 0;
                }
            }
            else
            {
                // With no target set, there is no forward step.
                this.GetComponent<FjAnimation>().movez = 0;
            }
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // movey is set to −5 × Time.deltaTime on every call, independent of clip speed. The other
        // moves write the same value outside their own vertical windows.
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;

        // The move ends 0.3 s of clip time before the clip length, and earlier still by
        // fps.ccyanchi; for example, a 1.5 s clip with ccyanchi 0.05 returns to idle once time
        // passes 1.15. The collider block below runs after this check and sets the final enabled
        // state for the call.
        if (this.gameObject.GetComponent<Animation>()["quan_zhua"].time > this.gameObject.GetComponent<Animation>()["quan_zhua"].length - 0.3f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }


        // There are two hit windows. A smaller box is used during 0.1–0.2 s, and a box 1.8 times
        // larger on each axis during 0.66–0.8 s (2.3 × 1.8 = 4.14, 1.98 × 1.8 = 3.564, 1.8 × 1.8 ≈
        // 3.24).
        if ((this.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.1f &&
             this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.2f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 1.98f, 1.8f);
        }
        else if ((this.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.66f &&
                  this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.8f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4.14f, 3.564f, 3.2399998f);
        }
        else
        {
            // Outside the windows the collider is disabled and reset to 1.8 × 1 × 1; every move in
            // this class uses this same reset size.
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }


    /// <summary>
    /// First swing of the fuzi chain, on clip dajian_putonggongji1. Instead of going idle, it hands
    /// this.state to fuzi_attack2 near time 1.05.
    /// </summary>
    void fuzi_attack1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji1", 0.2f);

        // zhuan is called while time is below 0.55.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.55f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // Speed uses a slow factor of 0.3 during 0.15–0.5 and 0.7 elsewhere, each multiplied by
        // FjAnimation.bingdongtime and zhuangtai.shijianzanting. With baohuopd set the result is
        // multiplied by a further 1.15, e.g. 0.7 × 1.15 = 0.805 when both multipliers are 1.
        if (this.gameObject.GetComponent<FjCaozuo>().baohuopd == false)
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.15f &&
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.5f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 0.3f * this.gameObject.GetComponent<FjAnimation>().bingdongtime*zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 0.7f * this.gameObject.GetComponent<FjAnimation>().bingdongtime*zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.15f &&
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.5f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 0.3f * this.gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting*1.15f;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 0.7f * this.gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.15f;
            }
        }
        // Forward steps happen in two windows, 0–0.1 and 0.36–0.85, each scaled by the current
        // clip speed and by 1.18; the first gives 5.2 × 1.18 ≈ 6.14 × speed × Time.deltaTime.
        // Because the 0.3 speed factor applies during 0.15–0.5, the step is also smaller where
        // that overlaps the second window (0.36–0.5).
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0 &&
            this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.1f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 5.2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed * 1.18f;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.36f &&
                 this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.85f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 3.8f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed *
                1.18f;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;
        // Hand-off point: once time passes 1.05 − fps.ccyanchi, the collider is disabled and
        // this.state becomes fuzi_attack2. The rest of this method still runs for the current
        // call.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 1.05f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.state = Hero_Attack.fuzi_attack2;
            // dajian_zhonggongji2's time is raised to at least 0.03 so fuzi_attack2 starts that
            // clip slightly in; a time already past 0.03 is left alone. This check runs on every
            // call past the hand-off point, not just once.
            if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.03f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time = 0.03f;
            }
        }


        // There is a single hit window, 0.6–0.74, using a box longer along z (1.88) than across.
        if ((this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.6f &&
             this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.74f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.18f, 1.18f, 1.88f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // Between 0.02 and 1.95, wuqidajian_model is shown and wuqidajianhb_model hidden; outside
        // that range the two swap. After every call exactly one of the pair is active.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.02f &&
                 this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 1.95f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }
    }

    /// <summary>
    /// Second swing, on clip dajian_zhonggongji2. It eases its speed down mid-swing and hands
    /// this.state to fuzi_attack3 near time 0.75.
    /// </summary>
    void fuzi_attack2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji2", 0.2f);

        // zhuan is called while time is below 0.45.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.45f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // During 0.15–0.38 the speed eases toward 0.618 instead of jumping. Lerp starts from the
        // current speed with factor Time.deltaTime × 10, about 0.167 at 60 fps, so from 0.88 one
        // call gives 0.88 + (0.618 − 0.88) × 0.167 ≈ 0.836. In this branch
        // zhuangtai.shijianzanting scales the Lerp result; in the baohuopd branch it scales only
        // the target.
        if (this.gameObject.GetComponent<FjCaozuo>().baohuopd == false)
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f &&
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed =
                    Mathf.Lerp(this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.618f,
                        Time.deltaTime * 10) * zhuangtai.shijianzanting;
            }
            else
            {
                // Outside the window the speed snaps back to 0.88 times the multiplier.
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 0.88f*zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f &&
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed =
                    Mathf.Lerp(this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.618f * zhuangtai.shijianzanting * 1.15f,
                        Time.deltaTime * 10);
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 0.88f * zhuangtai.shijianzanting * 1.15f;
            }
        }
        // Forward steps run at 5.5 × speed during 0.02–0.66 and at 2 × speed during 1.25–1.4. The
        // second window lies past the 0.75 hand-off point below.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.02f &&
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 5.5f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 1.25f &&
                 this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 1.4f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 2f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;
        // Hand-off to fuzi_attack3 happens once time passes 0.75 − fps.ccyanchi.
        // dajian_zhongduangongji1 is raised to at least 0.3, so the next move skips its first 0.3
        // s.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.75f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.state = Hero_Attack.fuzi_attack3;
            if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.3f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time = 0.3f;
            }
        }
        // The hit window is 0.5–0.66, ending at the same time as the first forward-step window.
        if ((this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.5f &&
             this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.58f, 1.58f, 2.88f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The model swap covers 0 < time < 2.3. Because of the strict > 0, wuqidajianhb_model is
        // shown on a call where this clip's time is exactly 0.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0 &&
                 this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 2.3f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }
    }


    /// <summary>
    /// Third swing, on clip dajian_zhongduangongji1. Without baohuopd it only ends in idle; with
    /// baohuopd it branches at random to one of two follow-up moves after time 1.
    /// </summary>
    void fuzi_attack3()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_zhongduangongji1", 0.2f);

        // zhuan is called while time is below 0.7.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.7f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // Uses the same easing scheme as fuzi_attack2, but toward 0.518 during 0.35–0.55. Outside
        // that window the speed is 0.88, or 0.88 × 1.15 ≈ 1.012 with baohuopd.
        if (this.gameObject.GetComponent<FjCaozuo>().baohuopd == false)
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.35f &&
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.55f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed =
                    Mathf.Lerp(this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed, 0.518f,
                        Time.deltaTime * 10) * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed = 0.88f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.35f &&
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.55f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed =
                    Mathf.Lerp(this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed, 0.518f * zhuangtai.shijianzanting * 1.15f,
                        Time.deltaTime * 10);
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed = 0.88f * zhuangtai.shijianzanting * 1.15f;
            }
        }
        // There is one forward window, 0.1–0.8, at 6 × speed × Time.deltaTime. It spans the slowed
        // part of the clip, so the step shrinks while speed eases down.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.1f &&
            this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.8f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 6f * this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;
        // The move goes idle once time passes the clip length minus 0.1 minus fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time >
            this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        // With baohuopd set and time past 1, the move branches. Random.Range with int arguments
        // excludes the upper bound, so it yields 0–9; values 0–4 (five of ten) pick fuzi_baohuo
        // and the rest pick fuzi_xulizadi. A new roll is made on every call where this condition
        // holds.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 1f &&
            this.gameObject.GetComponent<FjCaozuo>().baohuopd)
        {
            if (Random.Range(0, 10) < 5)
            {
                this.state = Hero_Attack.fuzi_baohuo;
            }
            else
            {
                // For fuzi_xulizadi, dajian_zhonggongji1's time is raised to at least 0.5.
                this.state = Hero_Attack.fuzi_xulizadi;
                if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.5f)
                {
                    this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time = 0.5f;
                }
            }
        }


        // The hit window is 0.7–0.815, opening at the same time that zhuan stops being called.
        if ((this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.7f &&
             this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.815f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.58f, 2.58f, 3.58f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0 &&
                 this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 2.2f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }
    }

    /// <summary>
    /// Charged move on clip dajian_xuligongji1. Unlike the other fuzi_ moves, its speed ignores
    /// baohuopd and bingdongtime, and its forward step ignores clip speed. With baohuopd set, it
    /// hands this.state to fuzi_xulihengkan after time 2.5.
    /// </summary>
    void fuzi_zhongattack()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.2f);

        // zhuan is called until 2.4 s, almost the whole move, unlike the short windows of the
        // other moves.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // There are three speed bands: easing toward 0.21 during 0.55–0.75, 0.88 after 2.6, and
        // 0.66 otherwise, including the whole span between 0.75 and 2.6.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.55f &&
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f)
        {
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed =
                Mathf.Lerp(this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed, 0.21f,
                    Time.deltaTime * 10) * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.6f)
        {
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 0.88f * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 0.66f*zhuangtai.shijianzanting;
        }
        // The step is fixed at 5 × 1.8 = 9 × Time.deltaTime per call during 0.9–2.25 (about 0.15
        // at 60 fps), regardless of clip speed.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.9f &&
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.25f)
        {
            this.GetComponent<FjAnimation>().movez =
                Time.deltaTime * 5f * 1.8f;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }


        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;

        // The move goes idle at the clip length minus 0.1 minus fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time >
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // After time 2.5 with baohuopd set, this.state becomes fuzi_xulihengkan and
        // dajian_zhonggongji2's time is raised to at least 0.15.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.5f &&
            this.gameObject.GetComponent<FjCaozuo>().baohuopd)
        {
            this.state = Hero_Attack.fuzi_xulihengkan;
            if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time <0.15f)
            {
                this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time = 0.15f;
            }
        }


        // There are seven hit windows of 0.1 s each, starting at 0.95 and repeating every 0.2 s up
        // to 2.25, so the collider switches on and off in pulses with 0.1 s gaps. The last window
        // ends where the forward step ends, and all windows share a long 2 × 2 × 5 box.
        if ((this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.05f) ||
            (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.15f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.25f) ||
            (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.35f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.45f) ||
            (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.55f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.65f) ||
            (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.75f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.85f) ||
            (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.95f &&
             this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.05f)



            || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.15f &&
                this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.25f))

        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 5f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The model swap covers 0.18–4; below 0.18, wuqidajianhb_model is shown.
        if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f &&
            this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }

    }

    /// <summary>
    /// Jumping strike on clip dajian_zhonggongji3. It rises, holds, then drops fast, with a forward
    /// step sized by FjCaozuo.dis and one large hit window during the drop.
    /// </summary>
    void fuzi_tiaopi()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji3", 0.2f);

        // zhuan is called while time is below 0.9, covering the whole rise.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.9f)
        {
            this.GetComponent<FjAnimation>().zhuan();
        }

        // Speed is fixed at 1.118 times the multiplier, or 1.118 × 1.15 ≈ 1.286 with baohuopd.
        if (this.gameObject.GetComponent<FjCaozuo>().baohuopd == false)
        {
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.118f*zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.118f * zhuangtai.shijianzanting*1.15f;
        }
        // Vertical motion has four phases by clip time: up at 3 × speed during 0.40–0.76, zero
        // during 0.75–1.06, down at 30 × speed during 1.05–1.76, and the usual −5 × Time.deltaTime
        // otherwise. The windows overlap by 0.01 at each boundary. The else-if chain gives the
        // earlier branch priority, so at time 0.755 the character still rises.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.40f &&
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.76f)
        {
            this.GetComponent<FjAnimation>().movey =
                Time.deltaTime * 3f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
        }
		else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time >0.75f &&
		         this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.06f)
		{
			// The 0f factor makes movey exactly 0 in this phase.
			this.GetComponent<FjAnimation>().movey =
				Time.deltaTime * 0f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
		}
        else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.05f &&
                 this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.76f)
        {
            this.GetComponent<FjAnimation>().movey =
                -Time.deltaTime * 30f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5.0f;
        }
        // During 0.33–1 the forward step depends on FjCaozuo.dis: 0.18 below 3, 8.8 below 5, and
        // 18.8 otherwise, each × speed × Time.deltaTime. For example, dis 4 at speed 1.118 and 60
        // fps gives 8.8 × 1.118 / 60 ≈ 0.164 per call.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.33f &&
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1f)
        {
            if (this.gameObject.GetComponent<FjCaozuo>().dis < 3)
            {
                this.GetComponent<FjAnimation>().movez =
                    Time.deltaTime * 0.18f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
            }
            else if (this.gameObject.GetComponent<FjCaozuo>().dis < 5)
            {
                this.GetComponent<FjAnimation>().movez =
                    Time.deltaTime * 8.8f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
            }
            else
            {
                this.GetComponent<FjAnimation>().movez =
                    Time.deltaTime * 18.8f * this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
            }
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // The move returns to idle a full 1 s of clip time before the clip end, minus
        // fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time >
            this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].length - 1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }

        // The hit window is 1.1–1.21, during the drop. The box is (6.8, 6.8, 8.8) × 0.58 ≈ 3.94 ×
        // 3.94 × 5.10.
        if ((this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.1f &&
             this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.21f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(6.8f, 6.8f, 8.8f) * 0.58f;
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The model swap covers 0 < time < 2.85.
        if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0 &&
                 this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 2.85f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
        }
    }
}
