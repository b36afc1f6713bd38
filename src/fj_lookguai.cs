/*
 * Drives the HeadLookController on this object so the head turns toward fj's current target_guai,
 * with blend and bending set by fj's movement state. Several conditions each fade effect toward 0
 * and return early: any nonzero shipin30/31/32 flag, a gamenum other than 2, a missing or camera
 * target, a target height outside 3 below to 4 above fj, a BianfuHit target, or kandizi.lookpd.
 * Otherwise the target is set, and idle, walking or running decides how effect, bending and
 * responsiveness change.
 */
using UnityEngine;

public class fj_lookguai : MonoBehaviour {
    public GameObject fj;
    /// <summary>
    /// Seconds spent running rather than walking in the current stretch; the idle, walking and
    /// fallback branches reset it.
    /// </summary>
    private float runtime;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The empty branch continues only when all seventeen flags are zero; any single nonzero
        // flag takes the fade-out path.
        if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
        {

        }
        else
        {
            // Time.deltaTime*2 at 60 fps is about 0.033, so each frame removes roughly 3.3% of the
            // remaining effect and the head eases back rather than snapping.
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime*2);
            return;
        }

        if (maincc.gamenum == 2)
        {
            if (!fj.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                return;
            }
            else
            {
                // A target equal to Camera.main.transform is handled the same as having no target.
                if (fj.GetComponent<PersonAnimation_nan1>().target_guai != Camera.main.transform)
                {
                    // fj must be below target.y+4 and above target.y-3; for a target at y=10, fj
                    // heights strictly between 7 and 14 pass.
                    if (fj.transform.position.y < fj.GetComponent<PersonAnimation_nan1>().target_guai.position.y + 4)
                    {
                        if (fj.transform.position.y > fj.GetComponent<PersonAnimation_nan1>().target_guai.position.y - 3)
                        {
                            // Targets carrying a BianfuHit component are never looked at.
                            if (fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BianfuHit>())
                            {
                                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                                return;
                            }
                            else
                            {
                                // kandizi.lookpd is a static flag; fj_looknpc raises its effect
                                // while it is true, and this branch lowers it, so the two take
                                // turns.
                                if (kandizi.lookpd)
                                {
                                    gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                                    return;
                                }
                                else
                                {
                                    // Aims 2 units above the target's pivot; the target is written
                                    // before the state branches below, so it updates even in
                                    // states that fade effect out.
                                    GetComponent<HeadLookController>().target = fj.GetComponent<PersonAnimation_nan1>().target_guai.position + new Vector3(0, 2, 0);
                                }
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                            return;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                        return;
                    }
                }
                else
                {
                    gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
                    return;
                }
            }
        }
        else
        {
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
            return;
        }

        // Idle: effect rises toward 1 at 1.5*deltaTime (about 2.5% of the gap per frame at 60
        // fps). The first segment gets moderate bending and responsiveness. nonAffectedJoints must
        // have at least two entries for these writes.
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle)
        {
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime * 1.5f);
            GetComponent<HeadLookController>().segments[0].bendingMultiplier = 0.6f;
            GetComponent<HeadLookController>().segments[0].responsiveness = 2;
            GetComponent<HeadLookController>().nonAffectedJoints[0].effect = 0;
            GetComponent<HeadLookController>().nonAffectedJoints[1].effect = 0;
            runtime = 0;
        }
        else if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && fj.GetComponent<PersonAnimation_nan1>().zoulu
            && zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0
            && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0
            && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0
            && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0
            && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0
            && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0
            && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0
            && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0
            && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0
            && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0
            && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0
            && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
        {
            // Walking (zoulu true) with every listed shipin flag zero: same rise as idle, but
            // slightly more bending and twice the responsiveness. Walking while any of those flags
            // is set falls through to the final else.
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime * 1.5f);
            GetComponent<HeadLookController>().segments[0].bendingMultiplier = 0.7f;
            GetComponent<HeadLookController>().segments[0].responsiveness = 4;
            GetComponent<HeadLookController>().nonAffectedJoints[0].effect = 0;
            GetComponent<HeadLookController>().nonAffectedJoints[1].effect = 0;
            runtime = 0;
        }
        else if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
        {
            // Running: for the first 0.6 s effect fades toward 0; after that it settles toward
            // 0.2, with very low bending and responsiveness, so only a small head turn returns
            // during sustained running.
            runtime += Time.deltaTime;
            if (runtime > 0.6f)
            {
                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0.2f, Time.deltaTime * 1.5f);
            }
            else
            {
                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
            }
            GetComponent<HeadLookController>().segments[0].bendingMultiplier = 0.1f;
            GetComponent<HeadLookController>().segments[0].responsiveness = 0.2f;
            GetComponent<HeadLookController>().nonAffectedJoints[0].effect = 0;
            GetComponent<HeadLookController>().nonAffectedJoints[1].effect = 0;
        }
        else
        {
            // Any other state fades effect out and resets runtime, so the 0.6 s delay starts over
            // on the next run.
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 2);
            runtime = 0;
        }
    }
}
