/*
 * Runs a timed summoning sequence in which fashi1 and fashi2 move to pos1 and pos2 and then boss
 * is enabled at this object's position. Update first waits for the jiange cooldown. It then checks
 * the casters' life, xuruotime and interrupt conditions. While pd is 1, it drives both casters and
 * raises zhaohuantime through thresholds that switch on the effects and finally the boss. Setting
 * pd to 2 resets the casters, timers and effects in one frame and leaves pd at 3 until boss is
 * inactive again. If either caster is gone, the else branch tears the effects down.
 */
using UnityEngine;

public class Garrovel_fazhen : MonoBehaviour
{
    public GameObject fashi1;
    public GameObject fashi2;
    public GameObject pos1;
    public GameObject pos2;
    public GameObject boss;
    /// <summary>
    /// Phase of the run. It is 0 until boss is first seen inactive, 1 while summoning, 2 for the
    /// one-frame reset and 3 afterwards.
    /// </summary>
    private int pd;

    public GameObject texiao_di1;
    public GameObject zhaohuantexiao1;
    public GameObject zhaohuantexiao2;
    public GameObject zhaohuantexiao3;
    public GameObject baofatexiao1;
    public GameObject baofatexiao2;
    /// <summary>
    /// Set on the first summoning frame and never cleared, so target turns toward this object only
    /// once in the component's lifetime.
    /// </summary>
    private bool lookpd;
    public GameObject target;
    /// <summary>
    /// Progress of a run. It starts at 0.2, is reset to 0.2, and is compared below against 2, 2.5,
    /// 3.2, 3.6, 4 and 4.5.
    /// </summary>
    float zhaohuantime = 0.2f;
    /// <summary>
    /// Nothing past the first check runs until this reaches 8. Starting at 2 gives a 6 s wait after
    /// load, while the reset to 0 gives 8 s between runs.
    /// </summary>
    float jiange = 2f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        jiange += Time.deltaTime;
        if (jiange < 8f)
        {
            return;
        }
        if (fashi1 && fashi2)
        {
            // A run proceeds only when at least one caster has life at or below 250 and neither
            // caster has a positive xuruotime.
            if ((fashi1.GetComponent<GarrovelHit>().life > 250f && fashi2.GetComponent<GarrovelHit>().life > 250f) || (fashi1.GetComponent<GarrovelCaozuo>().xuruotime > 0 || fashi2.GetComponent<GarrovelCaozuo>().xuruotime > 0))
            {
                return;
            }

            // A QTE, or fashi1's GarrovelCaozuo target being in cikejiaohu or shixuejiaohu, pauses
            // the run. Progress returns to 0.2 and the visual effects stop, but pd and the caster
            // states are kept, so the run restarts its progress once the condition clears.
            if (zhuangtai.QTEpd || fashi1.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || fashi1.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu)
            {
                zhaohuantime = 0.2f;

                if (gameObject.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<ParticleSystem>().Stop();
                }
                if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
                {
                    texiao_di1.GetComponent<ParticleSystem>().Stop();
                }
                zhaohuantexiao1.SetActive(false);
                if (zhaohuantexiao2.activeSelf)
                {
                    zhaohuantexiao2.SetActive(false);
                }
                if (zhaohuantexiao3.activeSelf)
                {
                    zhaohuantexiao3.SetActive(false);
                }
                return;
            }
            // An inactive boss arms a run. A run cut short before 3.6 leaves boss inactive, so pd
            // returns to 1 after the next 8 s cooldown.
            if (!boss.activeSelf)
            {
                pd = 1;
            }
            if (pd == 1)
            {
                if (!lookpd)
                {
                    lookpd = true;
                    target.transform.LookAt(this.gameObject.transform.position);
                }
                // Until a caster's attack state reads fazhen, it is held in fazhentiao with
                // xuruotime and pomutime zeroed and eased toward its marker. Lerp by deltaTime * 3
                // covers about 5% of the remaining distance per frame at 60 fps.
                if (fashi1.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fazhen)
                {
                    fashi1.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                    fashi1.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fazhentiao;
                    fashi1.GetComponent<GarrovelCaozuo>().xuruotime = 0f;
                    fashi1.GetComponent<GarrovelCaozuo>().pomutime = 0f;
                    fashi1.transform.LookAt(pos1.transform.position);
                    fashi1.transform.eulerAngles = new Vector3(0, fashi1.transform.eulerAngles.y, 0);
                    fashi1.transform.position = Vector3.Lerp(fashi1.transform.position, pos1.transform.position, Time.deltaTime * 3f);
                }
                else
                {
                    // Only fashi1's branch starts this object's particles, texiao_di1 and the
                    // audio, so those wait on fashi1 alone.
                    fashi1.transform.LookAt(this.gameObject.transform.position);
                    fashi1.transform.eulerAngles = new Vector3(0, fashi1.transform.eulerAngles.y, 0);
                    if (!gameObject.GetComponent<ParticleSystem>().isPlaying)
                    {
                        gameObject.GetComponent<ParticleSystem>().Play();
                    }
                    if (!texiao_di1.GetComponent<ParticleSystem>().isPlaying)
                    {
                        texiao_di1.GetComponent<ParticleSystem>().Play();
                    }
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                        // Setting time after Play makes the clip sound from 1.6 s in.
                        gameObject.GetComponent<AudioSource>().time = 1.6f;
                    }
                }
                if (fashi2.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fazhen)
                {

                    fashi2.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                    fashi2.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fazhentiao;
                    fashi2.GetComponent<GarrovelCaozuo>().xuruotime = 0f;
                    fashi2.GetComponent<GarrovelCaozuo>().pomutime = 0f;
                    fashi2.transform.LookAt(pos2.transform.position);
                    fashi2.transform.eulerAngles = new Vector3(0, fashi2.transform.eulerAngles.y, 0);
                    fashi2.transform.position = Vector3.Lerp(fashi2.transform.position, pos2.transform.position, Time.deltaTime * 3f);
                }
                else
                {
                    fashi2.transform.LookAt(this.gameObject.transform.position);
                    fashi2.transform.eulerAngles = new Vector3(0, fashi2.transform.eulerAngles.y, 0);
                }
                if (zhaohuantime > 2.5f)
                {
                    zhaohuantexiao1.SetActive(true);
                }
                if (zhaohuantime > 3.2f)
                {
                    if (!zhaohuantexiao2.activeSelf)
                    {
                        zhaohuantexiao2.SetActive(true);
                        zhaohuantexiao2.GetComponent<ParticleSystem>().Play();
                    }
                    if (!zhaohuantexiao3.activeSelf)
                    {
                        zhaohuantexiao3.SetActive(true);
                        zhaohuantexiao3.GetComponent<ParticleSystem>().Play();
                    }
                }
                // Both rates scale with zhuangtai.shijianzanting, and 0 freezes progress. At 1,
                // progress goes from 0.2 to 2 in about 1.38 s, reaches 2.5 at 3.05 s, 3.2 at 5.38
                // s, 3.6 at 6.72 s and 4.5 at 9.72 s. It climbs whether or not the casters have
                // arrived.
                if (zhaohuantime < 2)
                {
                    zhaohuantime += Time.deltaTime * 1.3f * zhuangtai.shijianzanting;
                }
                else
                {
                    zhaohuantime += Time.deltaTime * zhuangtai.shijianzanting * 0.3f;
                }
                // From 3.6 the boss is re-placed 0.05 above this object every frame. The burst
                // effects are enabled only below 4 and are not disabled here.
                if (zhaohuantime > 3.6f)
                {
                    boss.SetActive(true);
                    boss.transform.position = this.gameObject.transform.position + new Vector3(0, 0.05f, 0);
                    if (zhaohuantime < 4)
                    {
                        baofatexiao1.SetActive(true);
                        baofatexiao2.SetActive(true);
                        if (!baofatexiao1.GetComponent<ParticleSystem>().isPlaying)
                        {
                            baofatexiao1.GetComponent<ParticleSystem>().Play();
                        }
                        if (!baofatexiao2.GetComponent<ParticleSystem>().isPlaying)
                        {
                            baofatexiao2.GetComponent<ParticleSystem>().Play();
                        }
                    }

                    if (zhaohuantime > 4.5f)
                    {
                        pd = 2;
                    }
                }
                // Either caster entering the hit state cancels the run at any stage, including
                // before the boss appears.
                if (fashi1.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit || fashi2.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
                {
                    pd = 2;
                }
            }
            // Runs once per run, because pd moves straight on to 3.
            if (pd == 2)
            {
                pd = 3;
                fashi1.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                fashi1.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
                fashi2.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                fashi2.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
                zhaohuantime = 0.2f;
                jiange = 0;
                if (gameObject.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<ParticleSystem>().Stop();
                }
                if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
                {
                    texiao_di1.GetComponent<ParticleSystem>().Stop();
                }
                zhaohuantexiao1.SetActive(false);
                if (zhaohuantexiao2.activeSelf)
                {
                    zhaohuantexiao2.SetActive(false);
                }
                if (zhaohuantexiao3.activeSelf)
                {
                    zhaohuantexiao3.SetActive(false);
                }

                if (gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().Stop();
                    gameObject.GetComponent<AudioSource>().time = 1.6f;
                }
            }
        }
        else
        {
            // Reached when either caster is null or destroyed. Since jiange is not reset here,
            // this cleanup repeats every frame.
            if (boss && !boss.activeSelf)
            {
                // Only a boss that was never enabled is destroyed.
                Destroy(boss);
            }
            if (gameObject.GetComponent<ParticleSystem>().isPlaying)
            {
                gameObject.GetComponent<ParticleSystem>().Stop();
            }
            if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
            {
                texiao_di1.GetComponent<ParticleSystem>().Stop();
            }
            zhaohuantexiao1.SetActive(false);
            if (zhaohuantexiao2.activeSelf)
            {
                zhaohuantexiao2.SetActive(false);
            }
            if (zhaohuantexiao3.activeSelf)
            {
                zhaohuantexiao3.SetActive(false);
            }
            // A surviving caster in fazhen is returned to idle and attack1; one still in
            // fazhentiao is left as it is.
            if (fashi1 && fashi1.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fazhen)
            {
                fashi1.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                fashi1.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
            }
            if (fashi2 && fashi2.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fazhen)
            {
                fashi2.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                fashi2.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
            }
        }

    }
}
