/*
 * Plays the hero's attack moves one pass at a time. A dispatcher picks the routine that matches
 * the current Hero_Attack value. Each routine reads the playback time of its own animation clip to
 * set the clip speed, turning, the movement offsets, which weapon models are visible, and when and
 * how large the weapon's box collider is. A routine moves on to the next move by writing state,
 * which only takes effect on the next dispatch, or ends the sequence by setting FjAnimation's
 * state to idle. The four shuangchi routines form the chain 1→2→3→4, with branches from hits 2 and
 * 3 into combo moves chosen by shuangchi_zuhe2pd and shuangchi_zuhe3pd. Movement is not applied
 * here; the routines only write per-call offsets into FjAnimation's movey and movez.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour {

    /// <summary>
    /// Does nothing unless FjAnimation reports the attack state. Each call runs only the one
    /// routine that matches the current value of state, and a value with no case runs nothing. A
    /// routine that writes a new state therefore keeps running to its end for this call, and the
    /// new move starts on the next call.
    /// </summary>
    private void AttackUpdate()
	{
		if (this.gameObject.GetComponent<FjAnimation>().state==FjAnimation.Hero_State.attack) {
			switch (state) {
			case Hero_Attack.attack1_1: 
				attack1_1 ();
				break;
			case Hero_Attack.attack1_2: 
				attack1_2 ();
				break;
			case Hero_Attack.attack1_3: 
				attack1_3 ();
				break;
			case Hero_Attack.attack1_4: 
				attack1_4 ();
				break;
			case Hero_Attack.attack1_5: 
				attack1_5 ();
				break;

			case Hero_Attack.attackzhong1: 
				attackzhong1 ();
				break;
			case Hero_Attack.attackzhong2: 
				attackzhong2 ();
				break;
			case Hero_Attack.attackzhong3: 
				attackzhong3 ();
				break;
			case Hero_Attack.zuhe3_1: 
				zuhe3_1 ();
				break;
			case Hero_Attack.zuhe4_2: 
				zuhe4_2 ();
				break;
			case Hero_Attack.kongzhongji: 
				kongzhongji ();
				break;
			case Hero_Attack.dmzhongji2: 
				dmzhongji2 ();
				break;
			case Hero_Attack.dmzhongji3: 
				dmzhongji3 ();
				break;
			case Hero_Attack.fangyu1: 
				fangyu1 ();
				break;
			case Hero_Attack.fangyu2: 
				fangyu2 ();
				break;
			case Hero_Attack.fangyu3: 
				fangyu3 ();
				break;
			case Hero_Attack.daodimiss: 
				daodimiss ();
				break;
			case Hero_Attack.daodimiss_fuzi: 
				daodimiss_fuzi ();
				break;
			case Hero_Attack.miss: 
				miss ();
				break;
			case Hero_Attack.zhengtuo: 
				zhengtuo ();
				break;
			case Hero_Attack.zhengtuo_fuhuo: 
				zhengtuo_fuhuo ();
				break;
			case Hero_Attack.dmyuancheng_feibiao: 
				dmyuancheng_feibiao ();
				break;
			case Hero_Attack.qiang_attack1: 
				qiang_attack1 ();
				break;
			case Hero_Attack.qiang_attack2: 
				qiang_attack2 ();
				break;
			case Hero_Attack.qiang_attack3: 
				qiang_attack3 ();
				break;
			case Hero_Attack.qiang_attack4: 
				qiang_attack4 ();
				break;

			case Hero_Attack.qiang_attackzhong1: 
				qiang_attackzhong1 ();
				break;

			case Hero_Attack.qiang_kongzhongji: 
				qiang_kongzhongji ();
				break;
			case Hero_Attack.qiang_tingdungongji2_1: 
				qiang_tingdungongji2_1 ();
				break;
			case Hero_Attack.qiang_tingdungongji2_2: 
				qiang_tingdungongji2_2 ();
				break;

			case Hero_Attack.qiang_tingdungongji3_1: 
				qiang_tingdungongji3_1 ();
				break;

			case Hero_Attack.qiang_xuli: 
				qiang_xuli ();
				break;
			case Hero_Attack.qiang_xuligongji: 
				qiang_xuligongji ();
				break;
			case Hero_Attack.qiang_fangfanchenggong: 
				qiang_fangfanchenggong ();
				break;

			case Hero_Attack.dajian_attack1: 
				dajian_attack1 ();
				break;
			case Hero_Attack.dajian_attack2: 
				dajian_attack2 ();
				break;
			case Hero_Attack.dajian_attack3: 
				dajian_attack3 ();
				break;
			case Hero_Attack.dajian_attackzhong1: 
				dajian_attackzhong1 ();
				break;
			case Hero_Attack.dajian_attackzhong2: 
				dajian_attackzhong2 ();
				break;
			case Hero_Attack.dajian_attackzhong3: 
				dajian_attackzhong3 ();
				break;
			case Hero_Attack.dajian_zhongduangongji2: 
				dajian_zhongduangongji2 ();
				break;
			case Hero_Attack.dajian_xuligongji1: 
				dajian_xuligongji1 ();
				break;

			case Hero_Attack.quan_attack1: 
				quan_attack1 ();
				break;
			case Hero_Attack.quan_attack2: 
				quan_attack2 ();
				break;
			case Hero_Attack.quan_attack3: 
				quan_attack3 ();
				break;
			case Hero_Attack.quan_attack4: 
				quan_attack4 ();
				break;

			case Hero_Attack.quan_attackzhong1: 
				quan_attackzhong1 ();
				break;
			case Hero_Attack.quan_attackzhong2: 
				quan_attackzhong2 ();
				break;
			case Hero_Attack.quan_attackzhong3: 
				quan_attackzhong3 ();
				break;
			case Hero_Attack.quan_zuhe2_1: 
				quan_zuhe2_1 ();
				break;
			case Hero_Attack.quan_zuhe2_2: 
				quan_zuhe2_2 ();
				break;
			case Hero_Attack.quan_zuhe2_3: 
				quan_zuhe2_3 ();
				break;
			case Hero_Attack.quan_zuhe4: 
				quan_zuhe4 ();
				break;
			case Hero_Attack.quan_zuhe5_3: 
				quan_zuhe5_3 ();
				break;
			case Hero_Attack.quan_shanbi: 
				quan_shanbi ();
				break;
			case Hero_Attack.quan_zhua: 
				quan_zhua ();
				break;
			case Hero_Attack.shuangchi_attack1: 
				shuangchi_attack1 ();
				break;
			case Hero_Attack.shuangchi_attack2: 
				shuangchi_attack2 ();
				break;
			case Hero_Attack.shuangchi_attack3: 
				shuangchi_attack3 ();
				break;
			case Hero_Attack.shuangchi_attack4: 
				shuangchi_attack4 ();
				break;

			case Hero_Attack.shuangchi_attackzhong1: 
				shuangchi_attackzhong1 ();
				break;
			case Hero_Attack.shuangchi_attackzhong2: 
				shuangchi_attackzhong2 ();
				break;
			case Hero_Attack.shuangchi_attackzhongbianxing: 
				shuangchi_attackzhongbianxing ();
				break;
			case Hero_Attack.shuangchi_kongattackzhong2: 
				shuangchi_kongattackzhong2 ();
				break;

			case Hero_Attack.shuangchi_zuhe1_1: 
				shuangchi_zuhe1_1 ();
				break;
			case Hero_Attack.shuangchi_zuhe1_2: 
				shuangchi_zuhe1_2 ();
				break;
			case Hero_Attack.shuangchi_zuhe1_3: 
				shuangchi_zuhe1_3 ();
				break;
			case Hero_Attack.shuangchi_zuhe2_1: 
				shuangchi_zuhe2_1 ();
				break;
			case Hero_Attack.shuangchi_zuhe2_2: 
				shuangchi_zuhe2_2 ();
				break;
			case Hero_Attack.shuangchi_zuhe3: 
				shuangchi_zuhe3 ();
				break;
			case Hero_Attack.shuangchi_zuhe4: 
				shuangchi_zuhe4 ();
				break;

			case Hero_Attack.fuzi_attack1: 
				fuzi_attack1 ();
				break;
			case Hero_Attack.fuzi_attack2: 
				fuzi_attack2 ();
				break;
			case Hero_Attack.fuzi_attack3: 
				fuzi_attack3 ();
				break;
			case Hero_Attack.fuzi_zhongattack: 
				fuzi_zhongattack ();
				break;
			case Hero_Attack.fuzi_tiaopi: 
				fuzi_tiaopi ();
				break;
			case Hero_Attack.fuzi_xulihengkan: 
				fuzi_xulihengkan ();
				break;
			case Hero_Attack.fuzi_xulizadi: 
				fuzi_xulizadi ();
				break;
			case Hero_Attack.fuzi_fangfan: 
				fuzi_fangfan ();
				break;

			case Hero_Attack.fuzi_baohuo: 
				fuzi_baohuo ();
				break;
			case Hero_Attack.fuzi_penhuo: 
				fuzi_penhuo ();
				break;

			case Hero_Attack.hejiu: 
				hejiu ();
				break;

			case Hero_Attack.zhouyin_nuhou: 
				zhouyin_nuhou ();
				break;
			case Hero_Attack.dazhao1_2: 
				dazhao1_2 ();
				break;
			case Hero_Attack.zhouyin_zhongji: 
				zhouyin_zhongji ();
				break;
			case Hero_Attack.zhouyin_yunshi: 
				zhouyin_yunshi ();
				break;
			}
		}
	}

    /// <summary>
    /// First hit of the dual-blade chain. Every window below is measured in seconds of the
    /// shuangchi_putonggongji1 clip's own time, so changing the clip's speed also changes how long
    /// each window lasts in real time.
    /// </summary>
    private void shuangchi_attack1()
    {
        // Every shuangchi routine in this file writes 1 here on each pass.
        shuangchiqiehuan = 1;
        // The cross-fade is requested on every pass. Its 0.158 s fade is longer than the 0.058 s
        // that the later hits of the chain use.
        this.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji1", 0.158f);
        // Slow phase: between 0.3 and 0.5 the clip plays at 0.5 instead of 0.8. Both rates are
        // multiplied by zhuangtai.shijianzanting, so a value of 1 gives 0.5 and 0.8, and a value
        // of 0 stops the clip from advancing.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.3f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.5f)
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed = 0.5f * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed = 0.8f * zhuangtai.shijianzanting;
        }
        //玩家人物转向
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.15f)
        {
            // zhuan is called on every pass while the clip time is under 0.15, so the hero can
            // still be re-aimed during the opening of the swing but not after it.
            this.GetComponent<FjAnimation>().zhuan();

        }
        // A constant downward offset on each call that ignores the clip speed, for example −0.1
        // for a 0.02 s frame.
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The forward push is frame time × rate × the speed set above, so a slower clip also gives
        // a shorter lunge. At deltaTime 0.02 and speed 0.8 this gives 0.02 × 5.2 × 0.8 = 0.0832
        // per call. Outside both windows movez is set to 0, so no push is left over from an
        // earlier call.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.12f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.33f)
        {
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.6f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.85f)
        {
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // Moves to shuangchi_attack2 1.2 s before the clip ends, and earlier still by
        // fps.ccyanchi. For example, with a 2.0 s clip and ccyanchi 0 the switch happens once the
        // time passes 0.8. The rest of this routine still runs for this call.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].length - 1.2f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shuangchi_attack2;
        }


        // Between 0.13 and 0.9 the two qing models are shown and the hb model is hidden; outside
        // that window it is the other way round.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.13f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.9f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
        }

        // The zhong pair is hidden on every pass, whatever the clip time.
        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
        //怪物受击
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.125f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.3f)
        {
            // The hitbox is live only from 0.125 to 0.3 and is enlarged to 1.5 × 1.8 × 3.8;
            // outside that window it is disabled and set back to a unit cube. This block runs last
            // and sets both enabled and size on every call, so it decides the collider's state at
            // the end of each pass, after the handover step above.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Second hit. It is slowed to 0.5 between 0.2 and 0.4, and it has one short lunge early in the
    /// clip.
    /// </summary>
    private void shuangchi_attack2()
    {
        shuangchiqiehuan = 1;
        // Uses a shorter 0.058 s fade than the first hit, so the blend from the first clip is
        // quicker.
        this.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji2", 0.058f);
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.4f)
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed = 0.5f * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
        }
        //玩家人物转向
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.15f)
        {
            this.GetComponent<FjAnimation>().zhuan();

        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.03f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.16f)
        {
            // Rate 6.8 between 0.03 and 0.16 only. At deltaTime 0.02 and speed 0.8 this is 0.1088
            // per call.
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 6.8f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // There are two exits. With shuangchi_zuhe2pd false, the move goes to shuangchi_attack3
        // once the time passes length − 1.218 − ccyanchi. With it true, the move waits 0.2 s
        // longer and goes to shuangchi_zuhe2_1 at length − 1.018 − ccyanchi. The flag is read
        // again on each call, so if it turns false after the first threshold has been passed, the
        // next call still goes to shuangchi_attack3.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].length - 1.218f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (shuangchi_zuhe2pd == false)
            {
                state = Hero_Attack.shuangchi_attack3;
            }
        }
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].length - 1.018f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (shuangchi_zuhe2pd == true)
            {
                state = Hero_Attack.shuangchi_zuhe2_1;
            }
        }

        // Unlike the first hit, the qing models are visible from the start of the clip up to 0.75,
        // with no late start.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.75f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
        }

        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
        //怪物受击
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.05f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.2f)
        {
            // Hit window from 0.05 to 0.2, with the same enlarged box as the first hit.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Third hit. It is slowed between 0.25 and 0.45, has a lunge at rate 8.2 from 0.05 to 0.35,
    /// and a small drift at rate 1.2 from 0.8 to 1.1.
    /// </summary>
    private void shuangchi_attack3()
    {
        shuangchiqiehuan = 1;
        this.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji3", 0.058f);
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.25f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.45f)
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed = 0.5f * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed = 0.8f * zhuangtai.shijianzanting;
        }
        //玩家人物转向
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.15f)
        {
            this.GetComponent<FjAnimation>().zhuan();

        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.05f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.35f)
        {
            // At deltaTime 0.02 and speed 0.8 this gives 0.02 × 8.2 × 0.8 = 0.1312 per call. Part
            // of this window overlaps the slow phase, where the speed of 0.5 makes the push
            // smaller.
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 8.2f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.8f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 1.1f)
        {
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // A single threshold at length − 1.388 − ccyanchi, the one furthest before the clip's end
        // in this chain. Both branches write state, so the value of shuangchi_zuhe3pd on the first
        // call past the threshold decides between shuangchi_attack4 and shuangchi_zuhe3.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].length - 1.388f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (shuangchi_zuhe3pd == false)
            {
                state = Hero_Attack.shuangchi_attack4;
            }
            else
            {
                state = Hero_Attack.shuangchi_zuhe3;
            }
        }

        // The qing models stay visible until 1.1, later than in the first two hits.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 1.1f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
        }

        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
        //怪物受击
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.1f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.25f)
        {
            // Hit window from 0.1 to 0.25.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Last hit of the chain. There is no slow phase: the speed stays at 0.8 × shijianzanting for
    /// the whole clip.
    /// </summary>
    private void shuangchi_attack4()
    {
        shuangchiqiehuan = 1;
        this.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji4", 0.058f);

        this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed = 0.8f * zhuangtai.shijianzanting;

        //玩家人物转向
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.18f)
        {
            // The turning window here runs up to 0.18 instead of 0.15.
            this.GetComponent<FjAnimation>().zhuan();

        }
        this.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
        // The largest push of the chain, at rate 15.8. The test requires the time to be strictly
        // above 0, so a call that reads a time of exactly 0 adds no forward movement. At deltaTime
        // 0.02 and speed 0.8 the push is 0.02 × 15.8 × 0.8 = 0.2528 per call.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0 && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.18f)
        {
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 15.8f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.6f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.9f)
        {
            this.GetComponent<FjAnimation>().movez = Time.deltaTime * 1.2f * this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed;
        }
        else
        {
            this.GetComponent<FjAnimation>().movez = 0;
        }

        // Ends the chain instead of moving to another attack. Setting FjAnimation's state to idle
        // makes AttackUpdate skip all routines from the next call on. This method does not reset
        // state, so it still reads shuangchi_attack4 afterwards.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].length - 0.988f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        // The qing models stay visible until 1.0, after which the hb model takes their place.
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 1f)
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
        }
        else
        {
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
        }

        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
        this.gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
        //怪物受击
        if (this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.05f && this.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.2f)
        {
            // Hit window from 0.05 to 0.2, with the same 1.5 × 1.8 × 3.8 box as the other hits.
            // Because this block runs after the idle step, it still sets the collider on the final
            // call.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
}
