/*
 * Fades a body in with a glow flash, then hands over to Orig. On enable it zeros the body's alpha
 * and glow and starts the fade 0.05 s later. 0.5 s after enabling, it restores baseMat, activates
 * Orig and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HouZi_Appear : MonoBehaviour
{
    public GameObject Orig;
    public GameObject body;
    public Material baseMat;

    bool Fade;
    float curAlpha;
    float curGlow;

    /// <summary>
    /// Glow rises at 7 per second until it reaches 1, about 0.14 s in. Then this is set to −3, so
    /// the glow falls.
    /// </summary>
    float GlowFadeSpeed = 7;

    float ChangeTime = Mathf.Infinity;


    void OnEnable()
    {
        ChangeTime = Time.time + 0.5f;

        StartCoroutine(AppearController());
    }

    void Update()
    {
        if (Fade)
        {
            curGlow += GlowFadeSpeed * Time.deltaTime;
            // Alpha rises 3 per second, reaching 1 about 0.33 s after the fade begins, and is
            // clamped there.
            curAlpha += 3 * Time.deltaTime;
            if (curAlpha > 1)
            {
                curAlpha = 1;
            }

            if (curGlow > 1)
            {
                curGlow = 1;
                GlowFadeSpeed = -3;
            }

            body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_Alpha", curAlpha);
            body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_GlowStrength", curGlow);
        }

        if (Time.time >= ChangeTime)
        {
            ChangeTime = Mathf.Infinity;
            appearFinish();
        }
    }

    IEnumerator AppearController()
    {
        // Shadows stay off for the first 0.2 s of the fade-in, then come back on.
        body.GetComponent<SkinnedMeshRenderer>().castShadows = false;
        body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_Alpha", 0);
        body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_GlowStrength", 0);

        yield return StartCoroutine(WFS(0.05f));
        Fade = true;

        yield return StartCoroutine(WFS(0.15f));
        body.GetComponent<SkinnedMeshRenderer>().castShadows = true;
    }

    public void appearFinish()
    {
        body.GetComponent<SkinnedMeshRenderer>().castShadows = true;
        // The faded material instance is replaced with baseMat before Orig is shown and this
        // object is destroyed.
        body.GetComponent<SkinnedMeshRenderer>().material = baseMat;
        Orig.SetActive(true);
        Destroy(gameObject);
    }

    IEnumerator WFS(float a)
    {
        yield return new WaitForSeconds(a);
    }
}
