/*
 * Drives the character's attack, dodge and skill clips through Unity's legacy Animation component,
 * with one handler per Hero_Attack value. Each handler is written to be polled. It re-asserts
 * attackLock and attackLockjn, sets the clip's speed, and then compares the clip's current time
 * against thresholds. Most thresholds are measured back from the clip's length and moved earlier
 * by fps.ccyanchi. Passing them releases the two locks, swaps weapon model pairs and writes state,
 * usually back to attack0 together with a PersonAnimation_wanjia1 state. Two chains hand off
 * through state and shared counters: dmzhongji1 to dmzhongji2 to dmzhongji3, and luanwuxuli to
 * luanwu1 to luanwu2.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class PersonAttack_wanjia1 : MonoBehaviour {

    //人物战斗状态动作
    void  zuhe4_2()
    {
        // Both locks are set true at the top of every call and cleared further down only once the
        // clip time passes their thresholds, so after each call the flags reflect the clip's
        // current position rather than a release from an earlier call.
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zuhe4_2", 0.2f);
        // The base rate is multiplied by zhuangtai.shijianzanting_shadan on every call, so a
        // change to that factor takes effect mid-clip; a factor of 0 would freeze the clip and
        // none of the thresholds below would be reached.
        this.gameObject.GetComponent<Animation>()["zuhe4_2"].speed = 0.96f*zhuangtai.shijianzanting_shadan;

        // The exit uses length minus fps.ccyanchi with no extra margin; a larger ccyanchi moves
        // every threshold in this method earlier by the same amount. This handler hands
        // PersonAnimation_wanjia1 jumpdaiji rather than idle.
        if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - 0.05f- fps.ccyanchi)
        {
            attackLock = false;
        }
        // Example with a 2.0 s clip and ccyanchi 0: attackLockjn clears past 1.7, attackLock past
        // 1.95 and the exit runs past 2.0, so the skill lock opens 0.25 s before the attack lock.
        if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - 0.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //武器和武器切割模型切换
        if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0 && this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 1.05f)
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

    void zuhe4_3()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zuhe4_3", 0.2f);
        this.gameObject.GetComponent<Animation>()["zuhe4_3"].speed = 0.9f*zhuangtai.shijianzanting_shadan;
        // The exit and the attackLock release share the threshold length - 0.1 - ccyanchi, so both
        // happen on the same call; attackLockjn opens 0.05 s earlier.
        if (this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.1f- fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.15f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //武器和武器切割模型切换
        if (this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0 && this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 1.7f)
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

    void miss()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);
        this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1.08f*zhuangtai.shijianzanting_shadan;
        // Example with a 1.2 s clip and ccyanchi 0: attackLockjn clears past 0.7, attackLock past
        // 0.75 and the state returns to attack0 past 1.16, so both locks open well before the
        // dodge ends.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.04f- fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.45f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }

    void kongmiss()
    {
        attackLock = true;
        attackLockjn = true;
        // Play switches to the clip with no blend, unlike the CrossFade used elsewhere, and its
        // 1.2 speed is not scaled by zhuangtai.shijianzanting_shadan.
        this.gameObject.GetComponent<Animation>().Play("kongzhongqianchong");
        this.gameObject.GetComponent<Animation>()["kongzhongqianchong"].speed = 1.2f;
         if (this.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > this.gameObject.GetComponent<Animation>()["kongzhongqianchong"].length - 0.25f- fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        // The lock thresholds here are fixed clip times, 0.9 and 0.8, and do not depend on length
        // or ccyanchi; only the exit test above does.
        if (this.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > 0.9f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["kongzhongqianchong"].time > 0.8f)
        {
            attackLockjn = false;
        }
    }

    void daodimiss()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("fangun", 0.2f);
        this.gameObject.GetComponent<Animation>()["fangun"].speed = 1f*zhuangtai.shijianzanting_shadan;
        // The exit sits at length - 0.01 - ccyanchi, almost the end of the clip, while the locks
        // open 0.35 s and 0.42 s before the clip's end (less ccyanchi).
        if (this.gameObject.GetComponent<Animation>()["fangun"].time > this.gameObject.GetComponent<Animation>()["fangun"].length - 0.01f- fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["fangun"].time > this.gameObject.GetComponent<Animation>()["fangun"].length - 0.35f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["fangun"].time > this.gameObject.GetComponent<Animation>()["fangun"].length - 0.42f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }

    void zhongjie1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("zhongjieji_KongZhong_1", 0.2f);
        this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].speed = 1f*zhuangtai.shijianzanting_shadan;

        if (this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // Inside the 0.05–0.5 window, hundunpd works as a one-shot latch. The first call there
        // sets it to 1, enables hundun and hundunlight, sets hundunstarttime to -0.1, zeroes both
        // hunduntouming fields and starts both particle systems. Later calls skip this block,
        // because this method never sets hundunpd back to 0.
        if (this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.05f && this.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
        {
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                this.hundunstarttime = -0.1f;
                this.hunduntouming = 0;
                this.hunduntouming1 = 0;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            // While the window lasts, any hundunstarttime above 1 is pulled back to 0.5; for
            // example 1.3 becomes 0.5.
            if (this.hundunstarttime > 1f)
            {
                this.hundunstarttime = 0.5f;
            }
        }
    }

    void dmhuali1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dimianhualijineng1", 0.2f);
        // The 1.5 speed is fixed and not scaled by zhuangtai.shijianzanting_shadan.
        this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].speed = 1.5f;
        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        // These two lock tests omit ccyanchi, unlike the exit test, so both locks open on the same
        // call at length - 0.2 whatever ccyanchi holds.
        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            attackLockjn = false;
        }
    }

    void qishou1_2()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("shunyi_gongji", 0.2f);
        // The clip has two rates: 1 up to clip time 1, and 1.45 after that, both scaled by
        // zhuangtai.shijianzanting_shadan.
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time < 1f)
        {
            this.gameObject.GetComponent<Animation>()["shunyi_gongji"].speed = 1f*zhuangtai.shijianzanting_shadan;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["shunyi_gongji"].speed = 1.45f*zhuangtai.shijianzanting_shadan;
        }
        // qishoupd adds Time.deltaTime on each call, so it holds the time spent in this handler;
        // it returns to 0 only at the exit below.
        qishoupd = qishoupd + Time.deltaTime;

        // qishoupdccc rises by one per call while the time is past length - 0.1 (no ccyanchi), so
        // it counts calls in that tail, not seconds; this method never resets it.
        if (this.GetComponent<Animation>()["shunyi_gongji"].time > this.GetComponent<Animation>()["shunyi_gongji"].length - 0.1f)
        {
            qishoupdccc = qishoupdccc + 1;
        }
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 0.15f - fps.ccyanchi)
        {
            qishoupd = 0;
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }

        // With offsets of 1.35 and 1.55 the locks open long before the clip ends. Example with a
        // 3.0 s clip and ccyanchi 0: attackLockjn clears past 1.45, attackLock past 1.65 and the
        // exit runs past 2.85.
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 1.35f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 1.55f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //武器和武器切割模型切换
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time < 1.45f)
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

    void qishoufeibiao()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("shunyi_gongji", 0.2f);
        // Same shunyi_gongji clip as qishou1_2, but here it runs faster (1.25) only for the first
        // 0.2 s and at 1 afterwards.
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>()["shunyi_gongji"].speed = 1.25f*zhuangtai.shijianzanting_shadan;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["shunyi_gongji"].speed = 1f*zhuangtai.shijianzanting_shadan;
        }
        // The exit runs 1.5 s (plus ccyanchi) before the clip's end, so this handler leaves the
        // clip early. The locks open 0.05 s and 0.15 s ahead of that exit.
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 1.5f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 1.55f - fps.ccyanchi)
        {
            attackLock = false;
        }

        if (this.gameObject.GetComponent<Animation>()["shunyi_gongji"].time > this.gameObject.GetComponent<Animation>()["shunyi_gongji"].length - 1.65f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // zhuangtai.fjwuqi selects which weapon pair is swapped: 1 the wuqi/wuqijianqiao pair, 2
        // the qiang pair, 3 the dajian pair. The other pairs are left as they are, and any other
        // value changes nothing.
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

    void dmzhongji1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji_1", 0.2f);
        this.gameObject.GetComponent<Animation>()["dimianzhongji_1"].speed = 0.80f*zhuangtai.shijianzanting_shadan;
        // Near the clip's end this chains into dmzhongji2 rather than returning to attack0. It
        // seeds xulishijian with 1 and leaves PersonAnimation_wanjia1's state untouched.
        if (this.GetComponent<Animation>()["dimianzhongji_1"].time > this.GetComponent<Animation>()["dimianzhongji_1"].length - 0.3f - fps.ccyanchi)
        {
            xulishijian =1;
            state = Hero_Attack.dmzhongji2;
        }
        // These lock thresholds are fixed clip times (1.9 and 1), not offsets from the length.
        if (this.gameObject.GetComponent<Animation>()["dimianzhongji_1"].time > 1.9f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dimianzhongji_1"].time > 1f)
        {
            attackLockjn = false;
        }
    }

    void dmzhongji2()
    {
        // This handler does not set the locks true, and its 0.8 speed is not scaled by
        // zhuangtai.shijianzanting_shadan.
        this.gameObject.GetComponent<Animation>().CrossFade("jian_xulinew", 0.2f);
        this.gameObject.GetComponent<Animation>()["jian_xulinew"].speed = 0.80f;
        // The charge counter grows at 1.9 per second of deltaTime. Starting from the 1 set by
        // dmzhongji1, it passes 3 after about 2 / 1.9 ≈ 1.05 s.
        xulishijian = xulishijian + Time.deltaTime*2*0.95f;
        if (xulishijian > 3)
        {
            zhongjilook = 0;
            state = Hero_Attack.dmzhongji3;
            // Presetting xuligongji_01's time to 0.4 makes dmzhongji3 begin that clip 0.4 s in
            // rather than at its start.
            this.gameObject.GetComponent<Animation>()["xuligongji_01"].time = 0.4f;
        }
        // These are fixed times on jian_xulinew (10.9 and 10). The locks are released here only if
        // the clip gets that far before the counter above passes 3.
        if (this.gameObject.GetComponent<Animation>()["jian_xulinew"].time > 10.9f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["jian_xulinew"].time > 10f)
        {
            attackLockjn = false;
        }

        // On every call the weapon's BoxCollider is disabled and its size reset to 1,1,1, and the
        // wuqijianqiao_model is shown in place of wuqi_model for the whole charge.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        wuqi_model.SetActive(false);
        wuqijianqiao_model.SetActive(true);
    }

    void dmzhongji3()
    {
        // dazhong is cleared on every call while this clip runs.
        dazhong = false;
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("xuligongji_01", 0.2f);
        this.gameObject.GetComponent<Animation>()["xuligongji_01"].speed = 0.88f*zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > this.gameObject.GetComponent<Animation>()["xuligongji_01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State. idle;
        }
        if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > this.gameObject.GetComponent<Animation>()["xuligongji_01"].length - 1.05f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > this.gameObject.GetComponent<Animation>()["xuligongji_01"].length - 1.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // Any time strictly between 1.8 and 2.1 is jumped to 2.1, skipping that 0.3 s section. A
        // call whose first sampled time is already past 2.1 skips nothing.
        if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.8f && this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 2.1f)
        {
            this.gameObject.GetComponent<Animation>()["xuligongji_01"].time = 2.1f;
        }

        // The weapon is shown strictly between 0 and 2.25 and swapped back for the clip's
        // remaining tail.
        if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 0 && this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 2.25f)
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

    void luanwuxuli()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("jian_xulinew", 0.2f);
        this.gameObject.GetComponent<Animation>()["jian_xulinew"].speed = 0.80f*zhuangtai.shijianzanting_shadan;
        // This is the same charge rate as dmzhongji2, but on xulishijian_luanwu, which this method
        // never resets. From 0 it passes 2.5 after about 2.5 / 1.9 ≈ 1.32 s, and the handoff
        // clears luanwu1bianzhao so luanwu1 starts in its plain mode.
        xulishijian_luanwu = xulishijian_luanwu + Time.deltaTime * 2 * 0.95f;
        if (xulishijian_luanwu > 2.5f)
        {
            luanwu1bianzhao = false;
            state = Hero_Attack.luanwu1;
        }
        if (this.gameObject.GetComponent<Animation>()["jian_xulinew"].time > 10.9f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["jian_xulinew"].time > 10f)
        {
            attackLockjn = false;
        }

        // The collider is disabled here, but unlike dmzhongji2 its size is not reset.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi_model.SetActive(false);
        wuqijianqiao_model.SetActive(true);
    }

    void luanwu1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("luanwu_01", 0.2f);
        // When luanwu1bianzhao is false the rate is a flat 0.88. Otherwise it is 0.78 for the
        // first 0.2 s and 0.86 after that.
        if (!luanwu1bianzhao)
        {
            this.gameObject.GetComponent<Animation>()["luanwu_01"].speed = 0.88f*zhuangtai.shijianzanting_shadan;
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > 0.2f)
            {
                this.gameObject.GetComponent<Animation>()["luanwu_01"].speed = 0.86f*zhuangtai.shijianzanting_shadan;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["luanwu_01"].speed = 0.78f*zhuangtai.shijianzanting_shadan;
            }
        }
        // The early move to luanwu2 needs three things: the time past length - 1.65 - ccyanchi,
        // xulishijian_luanwu above 4 and luanwu1bianzhao false. That counter value is above the
        // 2.5 at which luanwuxuli hands off, so without it luanwu1 plays on to its own exit.
        if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > this.gameObject.GetComponent<Animation>()["luanwu_01"].length - 1.65f - fps.ccyanchi && xulishijian_luanwu > 4 && !luanwu1bianzhao)
        {
            state = Hero_Attack.luanwu2;
            // The return skips the lock releases and weapon swap for this call; luanwu2 sets both
            // locks true again itself.
            return;
        }

        if(luanwu1bianzhao)
        {
            // In the first 0.2 s of the clip anle_luanwu1 is forced to 0, so the shorter skip
            // applies unless it is changed to 1 after that point.
            if(this.gameObject.GetComponent<Animation>()["luanwu_01"].time<0.2f)
            {
                anle_luanwu1 = 0;
            }
            // With anle_luanwu1 at 0, times between 0.63 and 2.2 jump to 2.2. At 1, the section up
            // to 1.4 plays and only 1.4–2.2 is skipped. Any other value skips nothing.
            if (anle_luanwu1 == 0)
            {
                if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > 0.63f && this.gameObject.GetComponent<Animation>()["luanwu_01"].time < 2.2f)
                {
                    this.gameObject.GetComponent<Animation>()["luanwu_01"].time = 2.2f;
                }
            }
            else if(anle_luanwu1==1)
            {
                if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > 1.4f && this.gameObject.GetComponent<Animation>()["luanwu_01"].time < 2.2f)
                {
                    this.gameObject.GetComponent<Animation>()["luanwu_01"].time = 2.2f;
                }
            }

            // Once past 2.2 the selector is set back to 0 for any later pass.
            if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > 2.2f)
            {
                anle_luanwu1 = 0;
            }
        }

        if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > this.gameObject.GetComponent<Animation>()["luanwu_01"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        // Example with a 4.0 s clip and ccyanchi 0: attackLockjn clears past 2.4, attackLock past
        // 2.9 and the exit runs past 3.85.
        if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > this.gameObject.GetComponent<Animation>()["luanwu_01"].length - 1.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > this.gameObject.GetComponent<Animation>()["luanwu_01"].length - 1.6f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        //武器和武器切割模型切换
        if (this.gameObject.GetComponent<Animation>()["luanwu_01"].time > 0.22f && this.gameObject.GetComponent<Animation>()["luanwu_01"].time < 3f)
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

    void luanwu2()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("luanwu_02", 0.2f);
        // luanwu2bianzhao selects a slow 0.6 rate in place of 0.85.
        if (!luanwu2bianzhao)
        {
            this.gameObject.GetComponent<Animation>()["luanwu_02"].speed = 0.85f*zhuangtai.shijianzanting_shadan;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["luanwu_02"].speed = 0.6f*zhuangtai.shijianzanting_shadan;
        }
        if (this.gameObject.GetComponent<Animation>()["luanwu_02"].time > this.gameObject.GetComponent<Animation>()["luanwu_02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["luanwu_02"].time > this.gameObject.GetComponent<Animation>()["luanwu_02"].length - 1.8f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // luanwu2bianzhao is cleared together with attackLockjn. The slow rate therefore lasts
        // only until length - 2.1 - ccyanchi, and from the next call the clip runs at 0.85.
        if (this.gameObject.GetComponent<Animation>()["luanwu_02"].time > this.gameObject.GetComponent<Animation>()["luanwu_02"].length - 2.1f - fps.ccyanchi)
        {
            attackLockjn = false;
            luanwu2bianzhao = false;
        }
        //武器和武器切割模型切换
        if (this.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.1f && this.gameObject.GetComponent<Animation>()["luanwu_02"].time < 2.4f)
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

    void dazhao1_2()
    {
        attackLock = true;
        attackLockjn = true;
        // This uses Play with no blend and a fixed 0.95 speed. The handler has no lock-release
        // tests, so both flags stay true through its last call.
        this.gameObject.GetComponent<Animation>().Play("dazhao");
        this.gameObject.GetComponent<Animation>()["dazhao"].speed = 0.95f;

        if (this.gameObject.GetComponent<Animation>()["dazhao"].time > this.gameObject.GetComponent<Animation>()["dazhao"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        // Times strictly between 1.8 and 2 jump to 2.1. A call that samples 2.0–2.1 is not caught
        // and the clip simply continues.
        if (this.gameObject.GetComponent<Animation>()["dazhao"].time >1.8f && this.gameObject.GetComponent<Animation>()["dazhao"].time < 2f)
        {
            this.gameObject.GetComponent<Animation>()["dazhao"].time = 2.1f;
        }
    }

    void dmyuancheng_yuandi()
    {
        attackLock = true;
        attackLockjn = true;
        // This clip uses a shorter 0.1 blend. The handler has no lock-release tests, so only the
        // exit below changes state.
        this.gameObject.GetComponent<Animation>().CrossFade("feibiao_dimian", 0.1f);
        this.gameObject.GetComponent<Animation>()["feibiao_dimian"].speed = 1*zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["feibiao_dimian"].time > this.gameObject.GetComponent<Animation>()["feibiao_dimian"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        // The weapon collider is disabled on every call, and the weapon pair chosen by
        // zhuangtai.fjwuqi is swapped as in qishoufeibiao.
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

    void dmyuancheng_feibiao()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dmyuancheng_feibiao", 0.1f);
        this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.95f*zhuangtai.shijianzanting_shadan;
        // Example with a 1.5 s clip and ccyanchi 0: attackLockjn clears past 0.85, attackLock past
        // 0.95 and the exit runs past 1.3.
        if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.55f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.65f - fps.ccyanchi)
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
        // The collider is disabled after the weapon swap on every call, including the call that
        // sets state back to attack0.
        wuqi.GetComponent<BoxCollider>().enabled = false;
    }

}
