/*
 * Drives one frame of the character's attack and skill moves, one private method per move. Each
 * call plays or cross-fades a named clip on the legacy Animation component, sets movey and movez
 * on PersonAnimation_nv1 to move the body, and reads the clip's current time to open or close hit
 * colliders, show or hide fazhu, and release attackLock and attackLockjn. When a clip nears its
 * end (length minus a margin minus fps.ccyanchi), most moves set state back to Hero_Attack.attack0
 * and the body state to idle or jumpdaiji, while the huoxiyinchang moves pass control through
 * huoxiyinchang2 and huoxiyinchang3. The static dazhong flag and the dazhongtime counter drive a
 * short slowdown through Time.timeScale or clip speed, only while caozuo_nv1 is enabled. Counters
 * grow by Time.deltaTime, so each call counts as one frame.
 */
using UnityEngine;
public partial class PersonAttack_nv1 : MonoBehaviour
{
    /// <summary>
    /// Plays huo3_2 while moving forward and, depending on maincc.gamenum, vertically. It ends only
    /// when the clip is near its end and huo3num has passed 4 seconds, and it then hands the body
    /// state to jumpdaiji rather than idle.
    /// </summary>
    private void huo3_2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        // CrossFade runs only in the first 0.2 s of clip time, so the blend happens on entry.
        // After that, Play keeps the clip as the active one without starting a new blend each
        // frame.
        if (base.gameObject.GetComponent<Animation>()["huo3_2"].time < 0.2f)
        {
            base.gameObject.GetComponent<Animation>().CrossFade("huo3_2", 0.2f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>().Play("huo3_2");
        }
        base.gameObject.GetComponent<Animation>()["huo3_2"].speed = 0.8f;
        // While clip time is under 5.3 s, guai.chouhen is zeroed and zhuan is called on every
        // frame.
        if (base.gameObject.GetComponent<Animation>()["huo3_2"].time < 5.3f)
        {
            guai.chouhen = 0;
            base.GetComponent<PersonAnimation_nv1>().zhuan();
        }
        this.huanyuanjiaodu();
        // With gamenum 2, Q gives movey = +5·deltaTime, E gives −5·deltaTime, and neither gives 0.
        // Any other gamenum always pushes down. At 60 fps (deltaTime ≈ 0.0167) that is about
        // ±0.083 per frame.
        if (maincc.gamenum == 2)
        {
            if (Input.GetKey(KeyCode.Q))
            {
                base.GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 5f;
            }
            else if (Input.GetKey(KeyCode.E))
            {
                base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
            }
            else
            {
                base.GetComponent<PersonAnimation_nv1>().movey = 0f;
            }
        }
        else
        {
            base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        }
        base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 10f;
        // huo3num is scaled time spent in this move. The exit below needs both clip time past
        // length − 0.1 − ccyanchi and huo3num above 4. For example, with a 3 s clip and ccyanchi
        // 0, time must pass 2.9 and at least 4 s must have accumulated.
        this.huo3num += Time.deltaTime;
        if (base.gameObject.GetComponent<Animation>()["huo3_2"].time > base.gameObject.GetComponent<Animation>()["huo3_2"].length - 0.1f - fps.ccyanchi && this.huo3num > 4f)
        {
            // On exit the weapon collider is switched off and both state machines move on. On
            // every other frame the collider is re-enabled, so the weapon can hit for the whole
            // move.
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        // Slowdown handling. While dazhong is set, dazhongtime grows by 5.8·deltaTime and, if a
        // target_guai exists, time runs at 0.2. Because deltaTime is scaled, at 60 fps each slowed
        // frame adds about 5.8·0.2/60 ≈ 0.019, so the 0.1 limit is crossed after about 6 frames.
        // Then dazhong is cleared, timeScale goes back to 1 and the counter resets.
        if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (PersonAttack_nv1.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 5.8f;
                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.2f;
                }
            }
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nv1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Plays kangjuhuohuan in place, facing the target only during the first 0.2 s. Three end
    /// thresholds release control in stages. For a 2 s clip with ccyanchi 0: attackLockjn frees at
    /// 1.6 s (and fashujindu_huo becomes 0.3), attackLock frees at 1.85 s, and the state returns to
    /// attack0/idle at 1.9 s.
    /// </summary>
    private void qishou1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time < 0.2f)
        {
            base.gameObject.GetComponent<Animation>().CrossFade("kangjuhuohuan", 0.2f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>().Play("kangjuhuohuan");
        }
        base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].speed = 0.9f;
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time < 0.2f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].length - 0.15f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].length - 0.4f - fps.ccyanchi)
        {
            this.attackLockjn = false;
            this.fashujindu_huo = 0.3f;
        }
        // fazhu is hidden only while clip time is strictly between 0.3 and 0.8 s. At all other
        // times it is shown, including exactly 0.3 and 0.8.
        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time < 0.8f)
        {
            this.fazhu.SetActive(false);
        }
        else
        {
            this.fazhu.SetActive(true);
        }
        if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            // Same slowdown as huo3_2, but with a factor of 3.5 and timeScale 0.15. At 60 fps a
            // slowed frame adds about 3.5·0.15/60 ≈ 0.0088, so it takes about 12 frames to pass
            // 0.1.
            if (PersonAttack_nv1.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 3.5f;
                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nv1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Plays dimianqishou1_2, with a fast lunge toward target at the start and hit windows at fixed
    /// times. This method never changes state, and its locks free at fixed clip times, not relative
    /// to length.
    /// </summary>
    private void qishou1_2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        // CrossFade and speed 1.2 are reapplied on every call, unlike the other moves that switch
        // to Play after entry.
        base.gameObject.GetComponent<Animation>().CrossFade("dimianqishou1_2", 0.2f);
        base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 1.2f;
        this.qishoupd += Time.deltaTime;
        // The static qishoupdccc goes up by one on every frame spent in the last 0.1 s of the
        // clip. Once it is non-zero, the lunge branch below is no longer taken.
        if (base.GetComponent<Animation>()["dimianqishou1_2"].time > base.GetComponent<Animation>()["dimianqishou1_2"].length - 0.1f)
        {
            PersonAttack_nv1.qishoupdccc++;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        // The lunge runs only in the first 0.1 s and only while qishoupdccc is 0. movez =
        // 80·deltaTime is used only when the target is more than 1 unit away (sqrMagnitude > 1).
        // Within 1 unit, movez is left as it was. Outside the lunge, the body creeps forward at
        // 4·deltaTime.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f && PersonAttack_nv1.qishoupdccc == 0)
        {
            base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 15f;
            if ((base.gameObject.transform.position - base.GetComponent<PersonAnimation_nv1>().target.position).sqrMagnitude > 1f)
            {
                base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 80f;
            }
        }
        else
        {
            base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 15f;
            base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 4f;
        }
        // Near the end (length − 0.2 − ccyanchi), and once qishoupd has passed 1 s, both moves are
        // zeroed. This overrides the values set above in the same frame, and qishoupd starts
        // counting again.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].length - 0.2f - fps.ccyanchi && this.qishoupd > 1f)
        {
            this.qishoupd = 0f;
            base.GetComponent<PersonAnimation_nv1>().movez = 0f;
            base.GetComponent<PersonAnimation_nv1>().movey = 0f;
        }
        // attackLockjn frees from 2.0 s and attackLock from 2.2 s of clip time.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 2.2f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 2f)
        {
            this.attackLockjn = false;
        }
        // The weapon collider is on in three windows: (0, 0.1), (0.2, 0.3) and the last 0.1 s of
        // the clip. For example, at 0.25 s it is on, and at 0.15 s it is off.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 0f && base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.1f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].time < 0.3f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else if (base.GetComponent<Animation>()["dimianqishou1_2"].time > base.GetComponent<Animation>()["dimianqishou1_2"].length - 0.1f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // The box size is rewritten every frame, even while the collider is off: 2×2×2 normally,
        // and the thin 1×0.1×0.1 when PKboss is set.
        if (!this.PKboss)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
        }
        // Here the slowdown changes only this clip's speed, to 0.5, and leaves Time.timeScale
        // alone. Since speed is reset to 1.2 at the top of every call, the 0.5 holds only while
        // dazhong stays set. At 60 fps dazhongtime gains about 0.033 per frame, so it passes 0.3
        // after about 10 frames, and 1.2 is then restored.
        if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (PersonAttack_nv1.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 0.5f;
                this.dazhongtime += Time.deltaTime * 2f;
            }
            if (this.dazhongtime > 0.3f)
            {
                PersonAttack_nv1.dazhong = false;
                base.gameObject.GetComponent<Animation>()["dimianqishou1_2"].speed = 1.2f;
                this.dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Plays dimianqishou1_3 with a stepped forward drift and no facing or hit collider. movez is
    /// 6, 4 and 2 times deltaTime in the windows 0–0.2, 0.2–0.4 and 0.4–0.6 s, and −2 times
    /// deltaTime between 0.8 and 1 s. It is 0 between 0.6 and 0.8 s and on the exact window edges.
    /// </summary>
    private void qishou1_3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().Play("dimianqishou1_3");
        base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].speed = 1f;
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.2f)
        {
            base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.4f)
        {
            base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 4f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 0.6f)
        {
            base.GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 2f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time < 1f)
        {
            base.GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        }
        // Exit back to attack0/idle at length − 0.1 − ccyanchi. The locks release much earlier, at
        // fixed times: attackLockjn after 0.1 s and attackLock after 0.3 s.
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.3f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dimianqishou1_3"].time > 0.1f)
        {
            this.attackLockjn = false;
        }
    }

    /// <summary>
    /// Plays bingwu in place, facing the target during the first 0.2 s. As with qishou1, the end
    /// thresholds stage the release. With a 2 s clip and ccyanchi 0: attackLockjn frees and
    /// fashujindu_bing becomes 0.3 at 1.2 s, attackLock frees at 1.85 s, and the state exits at 1.9
    /// s.
    /// </summary>
    private void qishou2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time < 0.2f)
        {
            base.gameObject.GetComponent<Animation>().CrossFade("bingwu", 0.2f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>().Play("bingwu");
        }
        base.gameObject.GetComponent<Animation>()["bingwu"].speed = 0.8f;
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time < 0.2f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > base.gameObject.GetComponent<Animation>()["bingwu"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > base.gameObject.GetComponent<Animation>()["bingwu"].length - 0.15f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > base.gameObject.GetComponent<Animation>()["bingwu"].length - 0.8f - fps.ccyanchi)
        {
            this.attackLockjn = false;
            this.fashujindu_bing = 0.3f;
        }
        // Between 0.2 and 0.7 s the bingwu collider is on at 2×2×1.5 and fazhu is hidden. Outside
        // that window the collider is off and fazhu is shown.
        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > 0.2f && base.gameObject.GetComponent<Animation>()["bingwu"].time < 0.7f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.5f);
        }
        else
        {
            this.fazhu.SetActive(true);
            this.bingwu.GetComponent<BoxCollider>().enabled = false;
        }
        if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            // The slowdown runs at timeScale 0.4 with a factor of 1.5 and a limit of 0.3. At 60
            // fps a slowed frame adds 1.5·0.4/60 = 0.01, so it lasts about 30 frames.
            if (PersonAttack_nv1.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 1.5f;
                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.4f;
                }
            }
            if (this.dazhongtime > 0.3f)
            {
                PersonAttack_nv1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Plays zhongjieji_dimian while draining zhuangtai.nuqi_nv1 by 5 per second of scaled time. It
    /// faces the target for the first 1.2 s and pulses the bingwu collider in eleven windows, each
    /// 0.1 s wide. Near the end, both fashujindu values are set to 1 together with the release of
    /// attackLockjn at length − 0.55 − ccyanchi.
    /// </summary>
    private void zhongjie()
    {
        zhuangtai.nuqi_nv1 -= Time.deltaTime * 5f;
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("zhongjieji_dimian", 0.2f);
        base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.2f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.15f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.55f - fps.ccyanchi)
        {
            this.attackLockjn = false;
            this.fashujindu_bing = 1f;
            this.fashujindu_huo = 1f;
        }
        // The box widens across the first four pulses (3, 5, 7, then 8 units square, all 1.5 deep)
        // and stays at 8 for the remaining seven. The bounds are strict, so a frame landing
        // exactly on 0.9 s, for example, counts as outside, and there the collider is off and
        // fazhu is shown.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.8f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.2f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.3f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.6f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(7f, 7f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.9f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.15f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.25f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.4f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.65f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.75f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.9f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.1f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.2f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.3f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.4f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.5f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.6f)
        {
            this.fazhu.SetActive(false);
            this.bingwu.GetComponent<BoxCollider>().enabled = true;
            this.bingwu.GetComponent<BoxCollider>().size = new Vector3(8f, 8f, 1.5f);
        }
        else
        {
            this.fazhu.SetActive(true);
            this.bingwu.GetComponent<BoxCollider>().enabled = false;
        }
        // Before 2 s of clip time the slowdown ends once dazhongtime passes 0.3. Between 2 and 2.5
        // s it ends sooner, after 0.1, which is about 10 frames at 60 fps and timeScale 0.4. From
        // 2.5 s on, this method neither advances dazhongtime nor restores Time.timeScale.
        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2f)
        {
            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
            {
                if (PersonAttack_nv1.dazhong)
                {
                    this.dazhongtime += Time.deltaTime * 1.5f;
                    if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                    {
                        Time.timeScale = 0.4f;
                    }
                }
                if (this.dazhongtime > 0.3f)
                {
                    PersonAttack_nv1.dazhong = false;
                    Time.timeScale = 1f;
                    this.dazhongtime = 0f;
                }
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f && base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            if (PersonAttack_nv1.dazhong)
            {
                this.dazhongtime += Time.deltaTime * 1.5f;
                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                {
                    Time.timeScale = 0.4f;
                }
            }
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nv1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// First stage of the held huoxiyinchang move. It keeps facing the target every frame and calls
    /// zhuan during the first 0.3 s. Letting go of both E and the LTRT axis cancels back to
    /// attack0/idle. Holding until length − 0.1 − ccyanchi advances to huoxiyinchang2.
    /// </summary>
    private void huoxiyinchang1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_1"].time < 0.2f)
        {
            base.gameObject.GetComponent<Animation>().CrossFade("huoxiyinchang_1", 0.2f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>().Play("huoxiyinchang_1");
        }
        this.lookat();
        base.gameObject.GetComponent<Animation>()["huoxiyinchang_1"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_1"].time < 0.3f)
        {
            base.GetComponent<PersonAnimation_nv1>().zhuan();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        // Both exit checks run in order. On a frame where the input is released and the clip end
        // is reached together, state ends as huoxiyinchang2 while the body state has already been
        // set to idle.
        if (!Input.GetKey(KeyCode.E) && Input.GetAxis("LTRT") <= 0f)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (base.GetComponent<Animation>()["huoxiyinchang_1"].time > base.GetComponent<Animation>()["huoxiyinchang_1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.huoxiyinchang2;
        }
        // attackLockjn frees after 1 s of clip time and attackLock after 1.9 s.
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_1"].time > 1.9f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_1"].time > 1f)
        {
            this.attackLockjn = false;
        }
        // dazhong is cleared on every frame of this stage, so no slowdown starts from it here.
        PersonAttack_nv1.dazhong = false;
    }

    /// <summary>
    /// Held middle stage. The clip runs at 0.6 speed and nuqi_nv1 drains by 2 per second. It moves
    /// to huoxiyinchang3 when E and LTRT are both released (after the clip has started) or when
    /// nuqi_nv1 has run out.
    /// </summary>
    private void huoxiyinchang2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        this.lookat();
        base.gameObject.GetComponent<Animation>().CrossFade("huoxiyinchang_2", 0.2f);
        base.gameObject.GetComponent<Animation>()["huoxiyinchang_2"].speed = 0.6f;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_2"].time < 0.3f)
        {
            base.GetComponent<PersonAnimation_nv1>().zhuan();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        // The nuqi_nv1 test runs before this frame's drain, so it sees last frame's value. For
        // example, at 60 fps a value of 0.01 drops to about −0.023 this frame, and the switch
        // happens on the next call.
        if ((!Input.GetKey(KeyCode.E) && base.GetComponent<Animation>()["huoxiyinchang_2"].time > 0f && Input.GetAxis("LTRT") <= 0f) || zhuangtai.nuqi_nv1 <= 0f)
        {
            this.state = Hero_Attack.huoxiyinchang3;
        }
        zhuangtai.nuqi_nv1 -= Time.deltaTime * 2f;
        // Locks free only at fixed times of 10 s (attackLockjn) and 10.9 s (attackLock) of clip
        // time.
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_2"].time > 10.9f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_2"].time > 10f)
        {
            this.attackLockjn = false;
        }
        // Rewritten on every frame, so MouseLookcc.layuantime stays at 0 for as long as this stage
        // runs.
        MouseLookcc.layuan = true;
        MouseLookcc.layuanfx = -1f;
        MouseLookcc.layuantime = 0f;
        PersonAttack_nv1.dazhong = false;
    }

    /// <summary>
    /// Closing stage. It cross-fades only in the first 0.1 s, faces the target for 0.3 s and
    /// returns to attack0/idle at length − 0.3 − ccyanchi. That margin is wider than the 0.1 used
    /// by the other moves.
    /// </summary>
    private void huoxiyinchang3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].time < 0.1f)
        {
            base.gameObject.GetComponent<Animation>().CrossFade("huoxiyinchang_3", 0.2f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>().Play("huoxiyinchang_3");
        }
        base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].time < 0.3f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5f;
        base.GetComponent<PersonAnimation_nv1>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].time > base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].length - 0.3f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        // attackLockjn frees after 0.3 s and attackLock after 0.5 s of clip time, usually well
        // before the state exit.
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].time > 0.5f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["huoxiyinchang_3"].time > 0.3f)
        {
            this.attackLockjn = false;
        }
    }
}
