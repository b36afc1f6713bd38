/*
 * Plays a timed victory sequence. A per-frame timer drives music changes, one random reward spawn,
 * a fade in and out of a full-screen texture, and a darkening of the camera, fog and light. Update
 * advances the timer and sets shenwangtouming, which OnGUI uses as the texture's alpha. The whole
 * sequence is dropped if yadianna_shibai_ui.yadianna_shibaipd is set.
 */
using UnityEngine;
using ralretix;

public class yadiannajiangli_shengcheng : MonoBehaviour
{
    public GameObject[] jiangpin;
    public float yanshi;
    public GameObject chuansong;
    public GameObject muisc;
    public GameObject muisc1;
    public GameObject changjingyinyue;
    public GameObject yanhua;
    public GameObject camera;
    public GameObject lightpx;
    float timecc;

    Texture shengli;

    bool pd;
    float shenwangtouming;
    // Start is called before the first frame update
    void Start()
    {
        shengli = Resources.Load("uinew/shengli") as Texture;
    }

    // Update is called once per frame
    void Update()
    {
        // The failure flag is checked first, so the object is destroyed even partway through the
        // sequence.
        if (yadianna_shibai_ui.yadianna_shibaipd)
        {
            this.enabled = false;
            Destroy(gameObject);
            return;
        }

        // zhuangtai.ui freezes the timer only during its first second; past 1 s the flag no longer
        // holds it.
        if(timecc < 1f && zhuangtai.ui)
        {
            return;
        }
    
        timecc += Time.deltaTime;


        if(timecc > yanshi)
        {                  
            muisc.SetActive(true);
            // The scene music loses 2 volume units per second, so from full volume it drops below
            // 0.1 after about 0.45 s and is then deactivated.
            changjingyinyue.GetComponent<AudioSource>().volume -= Time.deltaTime*2f;
            if (changjingyinyue.GetComponent<AudioSource>().volume < 0.1f)
            {
                changjingyinyue.SetActive(false);
            }
        }    
        // pd makes the reward spawn happen once, 8 s after yanshi.
        if(timecc > yanshi + 8f && !pd)
        {
            pd = true;
            int i = UnityEngine.Random.Range(0, jiangpin.Length);

         


            // If the drawn index maps to an equipment ID the player already has, the index is
            // drawn again, at most twice, and the last draw is used whatever it gives. Integer
            // Random.Range excludes its upper bound, so i stays inside jiangpin.
            if (i == 0 &&  Equipment.HasEquip(60103) ||
                    i == 1 &&  Equipment.HasEquip(60103) ||
                    i == 2 &&  Equipment.HasEquip(60104) ||
                    i == 3 &&  Equipment.HasEquip(60105) ||
                    i == 4 &&  Equipment.HasEquip(60141) ||
                    i == 5 &&  Equipment.HasEquip(60142) ||
                    i == 6 &&  Equipment.HasEquip(60143) ||
                    i == 7 &&  Equipment.HasEquip(60144)
                    )
            {
                 i = UnityEngine.Random.Range(0, jiangpin.Length);
                if (i == 0 &&  Equipment.HasEquip(60103) ||
                    i == 1 &&  Equipment.HasEquip(60103) ||
                    i == 2 &&  Equipment.HasEquip(60104) ||
                    i == 3 &&  Equipment.HasEquip(60105) ||
                    i == 4 &&  Equipment.HasEquip(60141) ||
                    i == 5 &&  Equipment.HasEquip(60142) ||
                    i == 6 &&  Equipment.HasEquip(60143) ||
                    i == 7 &&  Equipment.HasEquip(60144)
                    )
                {
                    i = UnityEngine.Random.Range(0, jiangpin.Length);
                }
            }
                  
            Instantiate(jiangpin[i], transform.position, transform.rotation);

            muisc1.SetActive(true);

            chuansong.SetActive(true);
        }

        // These thresholds count from the timer start, not from yanshi. Lerp with a deltaTime
        // factor eases the alpha toward 1, then toward 0 after 9 s.
        if (timecc >4.58f && timecc < 9f)
        {
            shenwangtouming = Mathf.Lerp(shenwangtouming, 1f, Time.deltaTime * 3f);
        }
        else if(timecc > 9f)
        {
            shenwangtouming = Mathf.Lerp(shenwangtouming, 0f, Time.deltaTime * 5f);
        }

        if (timecc > 8f)
        {
            // From 8 s on, the background and fog colours ease toward the same dark colour while
            // the light's intensity eases toward zero.
            camera.GetComponent<Camera>().backgroundColor = Color.Lerp(camera.GetComponent<Camera>().backgroundColor, new Color(0.048f, 0.066f, 0.09f,5f), Time.deltaTime * 0.66f);
            RenderSettings.fog = false;
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.048f, 0.066f, 0.09f, 5f), Time.deltaTime * 0.66f);
            camera.GetComponent<UnityStandardAssets.ImageEffects.GlobalFog>().enabled = true;

            lightpx.GetComponent<Light>().intensity = Mathf.Lerp(lightpx.GetComponent<Light>().intensity, 0f, Time.deltaTime);
        }

        if (timecc > 15f)
        {
            yanhua.SetActive(true);
        }

    }
    void OnGUI()
    {
        // 根据屏幕宽度调整图片的缩放比例
        float resizeRatio = Screen.width * 1.0f / 1920f * 1.0f;

        GUI.color = new Color(1f, 1f, 1f, shenwangtouming);
        // The layout is 1920x1080 scaled by screen width: a 1280-wide screen gives a ratio of
        // 0.667 and a 1280x720 rect at the top left.
        GUI.DrawTexture(new Rect(0f,  0, 1920f * resizeRatio, 1080f * resizeRatio), shengli);
    }

}
