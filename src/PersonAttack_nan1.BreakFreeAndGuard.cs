/*
 * Drives a break-free move in two variants and a guard-entry move for one character. Each routine
 * is re-run while its attack state is active, reads the current clip time and acts inside fixed
 * time windows. The break-free routines hold both attack locks, set movement through
 * PersonAnimation_nan1, fire a one-shot effect burst guarded by hundunpd and swap weapon models.
 * Near the clip end they hand state back to attack0. The normal variant also charges 25 of
 * zhuangtai.nuqi_nan1 once per play and opens an enlarged weapon hitbox. The guard routine picks a
 * clip and movement by weapon type and moves state to fangyu2 once its start clip is far enough
 * along.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Runs one update of the break-free move, with clip time deciding each step: a one-time rage
    /// cost early on, movement windows, lock release and exit near the end, a mid-clip effect burst
    /// and a short hitbox window. Exit thresholds depend on caozuo_nan1.zhonglei; any value other
    /// than 1 or 2 never releases the locks or exits here.
    /// </summary>
    private void zhengtuo()
    {


        state_yushe = Hero_Attack_yushe.attack0;
        // Only an object named exactly fj pays the rage cost; any other object runs the move
        // without it.
        if (this.gameObject.name == "fj")
        {
            // zhengtuo_kounuqi makes the cost one-shot. It is set on the first update at or before
            // 0.35 seconds and cleared once the clip passes 0.35, so a single play deducts 25
            // once. The end-of-clip reset below readies it for the next play.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.35f)
            {
                zhengtuo_kounuqi = false;
            }
            else if (!zhengtuo_kounuqi)
            {
                zhengtuo_kounuqi = true;
                zhuangtai.nuqi_nan1 -= 25f;// 消耗
                // Copies the new rage value into waiguajiance.nuqipd right after the change,
                // keeping the two equal.
                waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
            }
        }

        // Both locks are set again on every update and only released by the end-of-clip checks
        // further down, so they stay set for most of the clip.
        attackLock = true;
        attackLockjn = true;
        // The 0.2 second cross-fade is requested on every update. The speed is scaled by
        // zhuangtai.shijianzanting_shadan, so a value of 0 freezes the clip, and with it every
        // time window below.
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 1f * zhuangtai.shijianzanting_shadan;


        // Movement windows: from 0.05 to 0.65 seconds movez is zeroed and movey is -2.8 times the
        // frame time, about -0.047 at 60 fps. From 0.85 to 1.5 seconds movey is -2 times the frame
        // time, and elsewhere it is zero. movez is only touched in the first window.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.05f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.65f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
            this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2.8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.85f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 1.5f)
        {
            this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movey = 0;
        }

        //底蕴
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            // Lock release for zhonglei 1 is counted back from the clip end and moved earlier by
            // fps.ccyanchi. With a 2.0 second clip and ccyanchi 0, attackLockjn frees at 1.4,
            // attackLock at 1.62, and the move exits at 1.65.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.38f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.6f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            // zhonglei 2 releases later. With the same 2.0 second clip, attackLockjn frees at 1.48
            // and attackLock at 1.68, and the exit below follows at 1.7.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.32f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.52f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            // Exit for zhonglei 1 clears the cost flag for the next use and returns state to
            // attack0. The body state becomes idle on the ground or jumpdaiji in the air, chosen
            // by CharacterController.isGrounded.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.35f - fps.ccyanchi)
            {
                zhengtuo_kounuqi = false;
                state = Hero_Attack.attack0;
                if (this.GetComponent<CharacterController>().isGrounded)
                {
                    this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                }
            }
            // The effect window for zhonglei 1 runs from 0.55 to 0.8 seconds; zhonglei 2 uses the
            // wider 0.5 to 0.9.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.55f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.8f)
            {

                // hundunpd makes the burst one-shot. This routine only ever sets it to 1, so the
                // effect fires once until the flag reads 0 again.
                if (hundunpd == 0)
                {
                    hundun.SetActive(true);
                    hundunpd = 1;

                    // The start timer begins slightly below zero and both transparency values at
                    // zero, so each burst starts from the same state.
                    hundunstarttime = -0.1f + 0;
                    hunduntouming = 0;
                    hunduntouming1 = 0;

                    hunduntexiao1.GetComponent<ParticleSystem>().Play();
                    hunduntexiao2.GetComponent<ParticleSystem>().Play();

                    hundunlight.SetActive(true);
                }
                // While inside the window, a start timer past 1 is pulled back to 0.5, keeping it
                // at or below 1 for as long as the window lasts.
                if (hundunstarttime > 1f)
                {
                    hundunstarttime = 0.5f;
                }
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            // Exit for zhonglei 2 comes 0.3 seconds before the clip end instead of 0.35, with the
            // same resets as above.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.3f - fps.ccyanchi)
            {
                zhengtuo_kounuqi = false;
                state = Hero_Attack.attack0;
                if (this.GetComponent<CharacterController>().isGrounded)
                {
                    this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                }
            }
            // Same one-shot burst as the zhonglei 1 branch, over the wider window.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.9f)
            {

                if (hundunpd == 0)
                {
                    hundun.SetActive(true);
                    hundunpd = 1;

                    hundunstarttime = -0.1f + 0;
                    hunduntouming = 0;
                    hunduntouming1 = 0;

                    hunduntexiao1.GetComponent<ParticleSystem>().Play();
                    hunduntexiao2.GetComponent<ParticleSystem>().Play();

                    hundunlight.SetActive(true);
                }
                if (hundunstarttime > 1f)
                {
                    hundunstarttime = 0.5f;
                }
            }
        }

        // Swaps weapon models by zhuangtai.fjwuqi, re-applied on every update. Types 1 to 3 hide
        // the held model and show its counterpart, the sheath model for type 1. Type 4 and any
        // other value leave the models as they are.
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
        else if (zhuangtai.fjwuqi == 4)
        {
        }




        // Between 0.558 and 0.7 seconds the weapon BoxCollider is enabled and grown to 3.8 by 3.8
        // by 4.58. Outside that window it is disabled and set back to 1.8 by 1 by 1, so every
        // update leaves it in one of these two states.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.558f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 4.58f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }

    /// <summary>
    /// Variant of the break-free move with no rage cost, no hitbox and its own speed curve. Both
    /// zhonglei values share the same lock and exit thresholds, and the exit always sets jumpdaiji
    /// without checking the ground.
    /// </summary>
    private void zhengtuo_fuhuo()
    {


        state_yushe = Hero_Attack_yushe.attack0;

        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        // Speed is set directly, not scaled by shijianzanting_shadan: 0.35 between 0.5 and 0.75
        // seconds and 0.9 elsewhere. The slow stretch makes that 0.25 seconds of clip take about
        // 0.71 real seconds, which spans most of the effect window.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.75f)
        {
            this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.35f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.9f;
        }

        // Same movement windows and values as in zhengtuo.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.05f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.65f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
            this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2.8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.85f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 1.5f)
        {
            this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movey = 0;
        }

        //底蕴
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.32f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.52f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.32f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.52f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            // Exit comes 0.3 seconds before the end for both zhonglei values. Unlike zhengtuo, the
            // body state is set to jumpdaiji even when grounded.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.3f - fps.ccyanchi)
            {
                zhengtuo_kounuqi = false;
                state = Hero_Attack.attack0;
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
            // Same one-shot effect burst and windows as in zhengtuo.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.55f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.8f)
            {

                if (hundunpd == 0)
                {
                    hundun.SetActive(true);
                    hundunpd = 1;

                    hundunstarttime = -0.1f + 0;
                    hunduntouming = 0;
                    hunduntouming1 = 0;

                    hunduntexiao1.GetComponent<ParticleSystem>().Play();
                    hunduntexiao2.GetComponent<ParticleSystem>().Play();

                    hundunlight.SetActive(true);
                }
                if (hundunstarttime > 1f)
                {
                    hundunstarttime = 0.5f;
                }
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > this.gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.3f - fps.ccyanchi)
            {
                zhengtuo_kounuqi = false;
                state = Hero_Attack.attack0;
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.9f)
            {

                if (hundunpd == 0)
                {
                    hundun.SetActive(true);
                    hundunpd = 1;

                    hundunstarttime = -0.1f + 0;
                    hunduntouming = 0;
                    hunduntouming1 = 0;

                    hunduntexiao1.GetComponent<ParticleSystem>().Play();
                    hunduntexiao2.GetComponent<ParticleSystem>().Play();

                    hundunlight.SetActive(true);
                }
                if (hundunstarttime > 1f)
                {
                    hundunstarttime = 0.5f;
                }
            }
        }
        // Same weapon model swap as in zhengtuo; this variant never changes the weapon collider,
        // so it keeps whatever state it was last given.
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
        else if (zhuangtai.fjwuqi == 4)
        {
        }

    }
    /// <summary>
    /// Runs one update of entering guard. The local character reads its weapon type from
    /// zhuangtai.fjwuqi. Objects named fj_wanjia or fj_wanjia(Clone) read it from
    /// Person_lianwang_wanjia.wanjiawuqi instead. Only types 1, 2 and 5 have branches; any other
    /// type does nothing at all.
    /// </summary>
    private void fangyu1()
    {
        if (this.gameObject.name != "fj_wanjia(Clone)" && this.gameObject.name != "fj_wanjia")
        {
            if (zhuangtai.fjwuqi == 1)
            {
                // Only the local branch sets lianjicc.lianjidjs to 1 and forces Time.timeScale
                // back to 1; the networked branch below does neither.
                lianjicc.lianjidjs = 1;
                state_yushe = Hero_Attack_yushe.attack0;
                // The sword guard uses Play rather than a cross-fade, and calls zhuan and
                // huanyuanjiaodu on every update while the start clip runs.
                this.gameObject.GetComponent<Animation>().Play("fangyu_start");
                this.gameObject.GetComponent<Animation>()["fangyu_start"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
                this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;

                // Hands over to fangyu2 0.2 seconds plus ccyanchi before the start clip ends. With
                // a 1.0 second clip and ccyanchi 0, that is after 0.8 seconds of clip time, about
                // 0.67 real seconds at speed 1.2.
                if (this.gameObject.GetComponent<Animation>()["fangyu_start"].time >
                this.gameObject.GetComponent<Animation>()["fangyu_start"].length - 0.2f - fps.ccyanchi)
                {
                    state = Hero_Attack.fangyu2;

                }

                // Resets the time scale to normal on every guard update, undoing any slow motion
                // still in effect.
                Time.timeScale = 1;

                wuqi_model.SetActive(false);
                wuqijianqiao_model.SetActive(true);

                // While guarding, the weapon hitbox is disabled and set to 1 by 1 by 1 in every
                // branch.
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else if (zhuangtai.fjwuqi == 2)
            {
                lianjicc.lianjidjs = 1;
                state_yushe = Hero_Attack_yushe.attack0;
                // The spear guard cross-fades straight into its loop clip and skips zhuan.
                this.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
                this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                // movez is -3.5 times the frame time only during the first 0.1 seconds of the
                // loop, then zero.
                if (this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time < 0.1f)
                {
                    this.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 3.5f;
                }
                else
                {
                    this.GetComponent<PersonAnimation_nan1>().movez = 0;
                }

                // Unlike the other types, the spear hands over at a fixed 0.2 seconds of clip
                // time, whatever the clip length or ccyanchi.
                if (this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time >
                0.2f)
                {
                    state = Hero_Attack.fangyu2;
                }

                Time.timeScale = 1;

                // Shows wuqiqiang_model and hides wuqiqianghb_model, the reverse of the swap made
                // during zhengtuo.
                wuqiqiang_model.SetActive(true);
                wuqiqianghb_model.SetActive(false);

                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else if (zhuangtai.fjwuqi == 5)
            {
                lianjicc.lianjidjs = 1;
                state_yushe = Hero_Attack_yushe.attack0;
                this.gameObject.GetComponent<Animation>().Play("shuangchi_fangyu_start");
                this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].speed = 1f * zhuangtai.shijianzanting_shadan;
                this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                // The dual-blade guard keeps a constant movez of -1.5 times the frame time for the
                // whole start clip.
                this.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 1.5f;

                // Hands over 0.1 seconds plus ccyanchi before the start clip ends, the shortest
                // margin of the three types.
                if (this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].time >
                this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].length - 0.1f - fps.ccyanchi)
                {
                    state = Hero_Attack.fangyu2;

                }

                Time.timeScale = 1;

                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);

                // Shows the main dual-blade model and hides its counterpart along with the three
                // other dual-blade models.
                wuqishuangchizhong_model.SetActive(true);
                wuqishuangchizhonghb_model.SetActive(false);

                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        // 网游出生时继承武器格斗姿态   ②出生继承
        else
        {
            // The networked branch repeats the local one for each weapon type, leaving out
            // lianjidjs and the time scale reset.
            if (this.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 1)
            {
                state_yushe = Hero_Attack_yushe.attack0;
                this.gameObject.GetComponent<Animation>().Play("fangyu_start");
                this.gameObject.GetComponent<Animation>()["fangyu_start"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
                this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;

                if (this.gameObject.GetComponent<Animation>()["fangyu_start"].time >
                this.gameObject.GetComponent<Animation>()["fangyu_start"].length - 0.2f - fps.ccyanchi)
                {
                    state = Hero_Attack.fangyu2;

                }

                wuqi_model.SetActive(false);
                wuqijianqiao_model.SetActive(true);

                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else if (this.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 2)
            {
                state_yushe = Hero_Attack_yushe.attack0;
                this.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
                this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                if (this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time < 0.1f)
                {
                    this.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 3.5f;
                }
                else
                {
                    this.GetComponent<PersonAnimation_nan1>().movez = 0;
                }

                if (this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time >
                0.2f)
                {
                    state = Hero_Attack.fangyu2;
                }

                // Same model swap as the local spear branch.
                wuqiqiang_model.SetActive(true);
                wuqiqianghb_model.SetActive(false);

                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else if (this.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 5)
            {
                state_yushe = Hero_Attack_yushe.attack0;
                this.gameObject.GetComponent<Animation>().Play("shuangchi_fangyu_start");
                this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].speed = 1f * zhuangtai.shijianzanting_shadan;
                this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
                huanyuanjiaodu();

                //移动
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 1.5f;

                if (this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].time >
                this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].length - 0.1f - fps.ccyanchi)
                {
                    state = Hero_Attack.fangyu2;

                }

                // The weapon hitbox is disabled and reset here as in the local dual-blade branch.
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);

                wuqishuangchizhong_model.SetActive(true);
                wuqishuangchizhonghb_model.SetActive(false);

                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
            }

        }
    }

}
