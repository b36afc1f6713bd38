/*
 * Plays a translucent ghost copy of a character. Ghost_DMZJJ and the two Ghost_DZ methods show
 * Model, start its clip, and fill two parallel arrays with absolute times and target alphas.
 * Update then moves curAlpha in straight lines from one target to the next, writes it to the body
 * and weapon materials through ApplyAlpha, and fires one-shot timers that move Right_Weapon
 * between attach points or start effect coroutines. GhostEnd disarms every timer, zeros the
 * materials and hides Model. It runs on enable, before each new start, and when the alpha falls to
 * zero late in a sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HF_GhostController : MonoBehaviour
{
    public GameObject TopObj;

    /// <summary>
    /// Timers hold absolute Time.time values. Mathf.Infinity means disarmed, because Time.time &gt;
    /// Infinity is false. Each timer resets itself to infinity after firing once.
    /// </summary>
    private float ChangeTime = Mathf.Infinity;
    private float SpTime_01 = Mathf.Infinity;
    private float SpTime_02 = Mathf.Infinity;
    private float SpTime_03 = Mathf.Infinity;

    /// <summary>
    /// Material copies taken in OnEnable. ApplyAlpha and GhostEnd write to both, so Model needs a
    /// SkinnedMeshRenderer in its children and Right_Weapon needs a MeshRenderer.
    /// </summary>
    private Material body_Mat;
    private Material weapon_Mat;

    public GameObject Model;
    public GameObject Right_Weapon;
    /// <summary>
    /// Update acts on ChangeTime, the move to the left attach point, only while this is 1.
    /// </summary>
    private int skill = 1; // 1：打猫招架 2：打猫蹲

    public Transform Left_Weapon_Pos;
    public Transform Right_Weapon_Pos;
    public Transform Freedom_Weapon_Pos;

    public Transform Spine01;

    public GameObject Ghost_Smoke_FX_01;
    public GameObject Ghost_Smoke_FX_02;
    public GameObject Ghost_DZ_FX_01;
    public GameObject Ghost_DZ_FX_02;
    public GameObject Ghost_DZ_FX_03;

    // 临时变量
    private GameObject tempFX;
    private bool start;

    /// <summary>
    /// FadeInTimes[i] is the absolute time at which curAlpha should reach TargetAlphas[i]. The two
    /// arrays have the same length, and curFadeNum indexes the current segment.
    /// </summary>
    private float[] FadeInTimes;
    private int curFadeNum;

    private float[] TargetAlphas;
    private float curAlpha;

    private float curTargetAlpha;
    private float nextFadeInTime = Mathf.Infinity;
    private float TargetGlow;

    /// <summary>
    /// Alpha change per second for the current segment, recomputed at each segment boundary.
    /// </summary>
    private float fadeSpeed;

    /// <summary>
    /// Chooses which effect coroutine SpTime_03 starts, whichever Ghost_DZ overload was called.
    /// </summary>
    public bool wumianpd;



    void OnEnable()
    {
        // Renderer.material returns an instance owned by this renderer, so alpha changes leave the
        // shared material asset untouched.
        if (Model && Model.GetComponentInChildren<SkinnedMeshRenderer>())
            body_Mat = Model.GetComponentInChildren<SkinnedMeshRenderer>().material;
        if (Right_Weapon && Right_Weapon.GetComponent<MeshRenderer>())
            weapon_Mat = Right_Weapon.GetComponent<MeshRenderer>().material;



        // The ghost starts hidden, with all timers disarmed, until a Ghost_ method is called.
        GhostEnd();
    }

    void Update()
    {
        if (start)
        {
            // Per-frame integration; between boundaries this gives a straight ramp from the
            // previous target to the current one.
            curAlpha += fadeSpeed * Time.deltaTime;
            ApplyAlpha();


            // Fires once for skill 1, at the same moment as the seventh fade boundary, moving the
            // weapon to the left attach point.
            if (Time.time > ChangeTime && skill == 1)
            {
                ChangeTime = Mathf.Infinity;
                ToLeft();
            }

            if (Time.time > SpTime_01)
            {
                SpTime_01 = Mathf.Infinity;
                ToWorld();
            }

            if (Time.time > SpTime_02)
            {
                SpTime_02 = Mathf.Infinity;
                ToRight();
            }

            if (Time.time > SpTime_03)
            {
                SpTime_03 = Mathf.Infinity;

                // Both effect sequences run as coroutines, so Update keeps fading while they wait.
                if (!wumianpd)
                    StartCoroutine(DZ_FX_Controller());
                else
                    StartCoroutine(DZ_FX_Controller_wumian());
            }

            // At a boundary, alpha snaps to the target to remove drift from the integration, then
            // the next segment is set up. Example: going from 0.4 to 0.75 with the next boundary
            // 0.2 s away gives fadeSpeed = 0.35 / 0.2 = 1.75 per second.
            if (Time.time > nextFadeInTime)
            {
                float temp = curTargetAlpha;
                curAlpha = curTargetAlpha;
                ApplyAlpha();

                curFadeNum += 1;
                if (curFadeNum < TargetAlphas.Length)
                {
                    curTargetAlpha = TargetAlphas[curFadeNum];
                    nextFadeInTime = FadeInTimes[curFadeNum];

                    fadeSpeed = (curTargetAlpha - temp) / (nextFadeInTime - Time.time);
                }
                else
                {
                    // Past the last entry the sequence is over. Alpha drops to 0, and because
                    // curFadeNum is then above 1, ApplyAlpha calls GhostEnd.
                    nextFadeInTime = Mathf.Infinity;
                    curAlpha = 0;
                    ApplyAlpha();
                }
            }
        }
    }

    private void ApplyAlpha()
    {
        body_Mat.SetFloat("_GlowStrength", curAlpha);
        body_Mat.SetColor("_Color", new Color(1, 1, 1, curAlpha));
        // The weapon shares the body's alpha but glows at half its strength.
        weapon_Mat.SetFloat("_GlowStrength", curAlpha / 2);
        weapon_Mat.SetColor("_Color", new Color(1, 1, 1, curAlpha));

        // The curFadeNum > 1 check lets the first segments start from alpha 0 without ending the
        // ghost at once. After the second boundary, any frame where alpha reaches 0 ends it.
        if (curAlpha <= 0)
        {
            if (curFadeNum > 1)
            {
                GhostEnd();
            }
        }
    }

    public void Ghost_DMZJJ()
    {
        // Starting while a ghost is visible first ends it, which destroys its smoke and resets the
        // weapon and timers.
        if (Model.activeSelf)
        {
            GhostEnd();
        }

        Model.SetActive(true);
        skill = 1;
        Model.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 1.1f;
        Model.GetComponent<Animation>().Play("HF_Ghost_DMZJJ");
        Model.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time = 0.4f;
        // tempf is one hundredth of the clip's real duration at speed 1.1, so the multipliers
        // below read as percentages of the clip, each minus 0.36. Example: a 3-second clip gives
        // tempf ≈ 0.0273, so the first boundary is 0.0273 × 18.5 − 0.36 ≈ 0.14 s from now and
        // fadeSpeed ≈ 0.4 / 0.14 ≈ 2.8 per second.
        float tempf = Model.GetComponent<Animation>()["HF_Ghost_DMZJJ"].length / 1.1f / 100;
        curFadeNum = 0;
        FadeInTimes = new float[]{ Time.time + tempf * 18.5f-0.36f,
                                         Time.time + tempf * 24.5f-0.36f,
                                         Time.time + tempf * 34.5f-0.36f,
                                         Time.time + tempf * 44.5f-0.36f,
                                         Time.time + tempf * 50f-0.36f,
                                         Time.time + tempf * 55f-0.36f,
                                         Time.time + tempf * 69f-0.36f,
                                         Time.time + tempf * 71.5f-0.36f,
                                         Time.time + tempf * 75f-0.36f,
                                         Time.time + tempf * 100f-0.36f};
        nextFadeInTime = FadeInTimes[curFadeNum];

        // Ten targets for the ten times. The ghost pulses between 0.4 and 0.75, and the last entry
        // brings it to 0.
        TargetAlphas = new float[] { 0.4f, 0.75f, 0.4f, 0.4f, 0.75f, 0.4f, 0.4f, 0.75f, 0.75f, 0f };
        curTargetAlpha = TargetAlphas[curFadeNum];
        // The first segment ramps from 0, since GhostEnd left curAlpha at 0.
        fadeSpeed = (curTargetAlpha) / (nextFadeInTime - Time.time);

        ChangeTime = Time.time + tempf * 69 - 0.36f;

        start = true;


        // The smoke is parented to Spine01 so it follows the body, and kept in tempFX so GhostEnd
        // can destroy it.
        tempFX = Instantiate(Ghost_Smoke_FX_01, Spine01.position, Spine01.rotation);
        tempFX.transform.parent = Spine01;



        Debug.Log("ghoststart");
    }

    public void Ghost_DZ()
    {
        if (Model.activeSelf)
        {
            GhostEnd();
        }

        Model.SetActive(true);
        skill = 2;

        // TopObj's scale clip restarts 0.4 s in, alongside the model clip; GhostEnd later resets
        // TopObj's scale to 1.
        TopObj.GetComponent<Animation>().Stop();
        TopObj.GetComponent<Animation>().Play("HF_Ghost_Scale");
        TopObj.GetComponent<Animation>()["HF_Ghost_Scale"].time = 0.4f;

        Model.GetComponent<Animation>().Play("HF_Ghost_DZ");
        Model.GetComponent<Animation>()["HF_Ghost_DZ"].time = 0.4f;
        // No speed factor applies here, so tempf is one hundredth of the stored clip length.
        float tempf = Model.GetComponent<Animation>()["HF_Ghost_DZ"].length / 100;
        curFadeNum = 0;
        FadeInTimes = new float[]{ Time.time + tempf * 5-0.4f,
                                         Time.time + tempf * 12-0.4f,
                                         Time.time + tempf * 92.5f-0.4f,
                                         Time.time + tempf * 100f-0.4f};
        nextFadeInTime = FadeInTimes[curFadeNum];

        TargetAlphas = new float[] { 0.4f, 0.6f, 0.6f, 0f };
        curTargetAlpha = TargetAlphas[curFadeNum];
        fadeSpeed = (curTargetAlpha) / (nextFadeInTime - Time.time);


        // Weapon hand-offs: to Freedom_Weapon_Pos at 56.3% and back to the right hand at 83.5%.
        // The effect sequence starts 0.9 s after the call.
        SpTime_01 = Time.time + tempf * 56.3f-0.4f;
        SpTime_02 = Time.time + tempf * 83.5f-0.4f;
        SpTime_03 = Time.time + 1.3f-0.4f;


        start = true;
    }
    public void Ghost_DZ(string wumian)
    {
        if (Model.activeSelf)
        {
            GhostEnd();
        }

        Model.SetActive(true);
        skill = 2;

        TopObj.GetComponent<Animation>().Stop();
        TopObj.GetComponent<Animation>().Play("HF_Ghost_Scale");
        // Same sequence as the other Ghost_DZ, but both clips start 2.5 s in and every time is
        // shifted by −2.5 to match.
        TopObj.GetComponent<Animation>()["HF_Ghost_Scale"].time = 2.5f;

        Model.GetComponent<Animation>().Play("HF_Ghost_DZ");
        Model.GetComponent<Animation>()["HF_Ghost_DZ"].time = 2.5f;
        float tempf = Model.GetComponent<Animation>()["HF_Ghost_DZ"].length / 100;
        curFadeNum = 0;
        FadeInTimes = new float[]{ Time.time + tempf * 5-2.5f,
                                         Time.time + tempf * 12-2.5f,
                                         Time.time + tempf * 92.5f-2.5f,
                                         Time.time + tempf * 100f-2.5f};
        nextFadeInTime = FadeInTimes[curFadeNum];

        TargetAlphas = new float[] { 0.4f, 0.6f, 0.6f, 0f };
        curTargetAlpha = TargetAlphas[curFadeNum];
        fadeSpeed = (curTargetAlpha) / (nextFadeInTime - Time.time);


        SpTime_01 = Time.time + tempf * 56.3f-2.5f;
        SpTime_02 = Time.time + tempf * 83.5f-2.5f;
        // 1.3 − 2.5 puts SpTime_03 1.2 s in the past, so the effect coroutine starts on the first
        // Update after this call.
        SpTime_03 = Time.time + 1.3f-2.5f;

        start = true;
    }

    public void GhostEnd()
    {
        if (tempFX)
        {
            Destroy(tempFX);
        }
        TopObj.GetComponent<Animation>().Stop();
        TopObj.transform.localScale = new Vector3(1, 1, 1);
        start = false;
        // Returns the weapon to the right hand, so a cancelled sequence does not leave it on
        // another attach point.
        ToRight();



        curAlpha = 0;
        curFadeNum = 0;
        curTargetAlpha = 0;
        nextFadeInTime = Mathf.Infinity;
        ChangeTime = Mathf.Infinity;
        SpTime_01 = Mathf.Infinity;
        SpTime_02 = Mathf.Infinity;
        SpTime_03 = Mathf.Infinity;

        body_Mat.SetFloat("_GlowStrength", 0);
        body_Mat.SetColor("_Color", new Color(1, 1, 1, 0));

        weapon_Mat.SetFloat("_GlowStrength", 0);
        weapon_Mat.SetColor("_Color", new Color(1, 1, 1, 0));

        // Hiding Model removes the ghost from view; the next Ghost_ call reactivates it.
        Model.SetActive(false);
    }

    IEnumerator DZ_FX_Controller()
    {
        // Runs about 2.9 s in total: 0.1 s, then 1.4 s, then 20 spawns 0.05 s apart, then 0.44 s
        // before the closing effect.
        GameObject temp = Instantiate(Ghost_DZ_FX_02, transform.position, transform.rotation);
        yield return StartCoroutine(WFS(0.1f));

        // tempFX now refers to this smoke, so GhostEnd removes it.
        tempFX = Instantiate(Ghost_Smoke_FX_02, Spine01.position, Spine01.rotation);
        tempFX.transform.parent = Spine01;
        yield return StartCoroutine(WFS(1.4f));

        for (int i = 0; i < 20; i++)
        {
            // If the ghost has ended in the meantime, spawns are skipped, but the loop keeps its
            // timing and the closing effect still appears.
            if (start)
            {
                temp = Instantiate(Ghost_DZ_FX_01, Freedom_Weapon_Pos.transform.position, Freedom_Weapon_Pos.transform.rotation);
                temp.transform.parent = Freedom_Weapon_Pos;
                // Each effect sits on the free weapon point with a random vertical offset of up to
                // 0.1 either way.
                temp.transform.localPosition = new Vector3(0, UnityEngine.Random.Range(-0.1f, 0.1f), 0);
            }
            yield return StartCoroutine(WFS(0.05f));
        }

        yield return StartCoroutine(WFS(0.44f));

        temp = Instantiate(Ghost_DZ_FX_03, transform.position, transform.rotation);
    }

    IEnumerator DZ_FX_Controller_wumian()
    {
        // Same spawn loop as DZ_FX_Controller, but it starts after 0.2 s and has no opening effect
        // or smoke.
        yield return StartCoroutine(WFS(0.1f));

        yield return StartCoroutine(WFS(0.1f));

        for (int i = 0; i < 20; i++)
        {
            if (start)
            {
                GameObject temp = Instantiate(Ghost_DZ_FX_01, Freedom_Weapon_Pos.transform.position, Freedom_Weapon_Pos.transform.rotation);
                temp.transform.parent = Freedom_Weapon_Pos;
                temp.transform.localPosition = new Vector3(0, UnityEngine.Random.Range(-0.1f, 0.1f), 0);
            }
            yield return StartCoroutine(WFS(0.05f));
        }

        yield return StartCoroutine(WFS(0.44f));
        GameObject temp1 = Instantiate(Ghost_DZ_FX_03, transform.position, transform.rotation);

    }

    IEnumerator WFS(float a)
    {
        yield return new WaitForSeconds(a); ;
    }

    private void ToRight()
    {
        // Local position and rotation are zeroed after reparenting, so the weapon snaps onto the
        // attach point.
        Right_Weapon.transform.parent = Right_Weapon_Pos;
        Right_Weapon.transform.localPosition = Vector3.zero;
        Right_Weapon.transform.localEulerAngles = Vector3.zero;
    }

    private void ToLeft()
    {
        Right_Weapon.transform.parent = Left_Weapon_Pos;
        Right_Weapon.transform.localPosition = Vector3.zero;
        Right_Weapon.transform.localEulerAngles = Vector3.zero;
    }

    private void ToWorld()
    {
        Right_Weapon.transform.parent = Freedom_Weapon_Pos;
        Right_Weapon.transform.localPosition = Vector3.zero;
        Right_Weapon.transform.localEulerAngles = Vector3.zero;
    }
}
