/*
 * Turns this Light on only when target is within a radius that is recomputed every 0.5 to 0.7
 * seconds. Each check sets the radius and shadow mode from fps.fpscc bands, then applies overrides
 * by scene name and quality level, then tests the distance, and finally lets shadow_close force
 * shadows off. Later steps overwrite earlier ones.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class dispd_light : MonoBehaviour
{
    public GameObject target;
    public float juli = 80f;

    float suiji;
    float timecc;
    public bool shadow_close;
    void Start()
    {
        if (target == null) {
            target = GameObject.Find("target");
        }
        // Random.Range with ints excludes 15, so 10..14 times 0.05 gives 0.5..0.7 seconds.
        suiji = Random.Range(10, 15) * 0.05f;
        GetComponent<Light>().bounceIntensity = 1.258f;
        // This replaces the inspector value, but every branch of the fps chain below sets juli
        // again before the distance test.
        juli = 38;
    }



    // Update is called once per frame
    void Update()
    {

        timecc += Time.deltaTime;
        if (timecc > suiji)
        {
            // Bands: above 35 and below 40 gives 33, above 30 up to 35 gives 25, above 25 up to 30
            // gives 20, above 20 up to 25 gives 15, up to 20 gives 10, and anything else, such as
            // 40 and above, gives 38. Only the top two bands and the else branch keep soft
            // shadows.
            if (fps.fpscc > 35 && fps.fpscc < 40)
            {

                juli = 33;
                GetComponent<Light>().shadows = LightShadows.Soft;
                // In these three scenes the radius is larger.
                if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
                {
                    juli = 35.8f;
                        
                }

            }
            else if (fps.fpscc > 30 && fps.fpscc <= 35)
            {

                juli = 25;
                GetComponent<Light>().shadows = LightShadows.Soft;
                if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
                {
                    juli = 30.8f;
                }

            }
            else if (fps.fpscc > 25 && fps.fpscc <= 30)
            {

                juli = 20;
                GetComponent<Light>().shadows = LightShadows.None;

            }
            else if (fps.fpscc > 20 && fps.fpscc <= 25)
            {

                juli = 15;
                GetComponent<Light>().shadows = LightShadows.None;

            }
            else if (fps.fpscc <= 20)
            {

                juli = 10;
                GetComponent<Light>().shadows = LightShadows.None;

            }
            else
            {

                juli = 38;
                GetComponent<Light>().shadows = LightShadows.Soft;
                if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
                {
                    juli = 45.8f;
                }

            }
            // This runs after the fps bands and overrides them: for example fpscc 50 gives 45.8,
            // then quality level 4 cuts it to 18.8. Level 5 keeps the radius and only sets
            // shadowStrength.
            if (zhuangtai.cjname == "_GameClient_Game")
            {
                if (QualitySettings.GetQualityLevel() == 3)
                {
                    juli = 10;
                    GetComponent<Light>().shadows = LightShadows.None;

                }
                else if (QualitySettings.GetQualityLevel() == 4)
                {
                    juli = 18.8f;
                    GetComponent<Light>().shadows = LightShadows.None;
                }
                else if (QualitySettings.GetQualityLevel() == 5)
                {

                    GetComponent<Light>().shadowStrength = 1;
                }

            }
            // In these two scenes, quality level 3 removes shadows but keeps the radius from the
            // fps bands.
            if (zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {

                if (QualitySettings.GetQualityLevel() == 3)
                {
                    GetComponent<Light>().shadows = LightShadows.None;
                }

            }
        
        timecc = 0;
            // With juli 33 the limit is 1089, so a target 30 away (900) turns the light on.
            if (Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position) < juli * juli)
            {
                GetComponent<Light>().enabled = true;
            }
            else
            {
                GetComponent<Light>().enabled = false;
            }

            // As the last step, shadow_close overrides every shadow setting above on each check.
            if (shadow_close)
            {
                GetComponent<Light>().shadows = LightShadows.None;
            }
        }

    }
}
