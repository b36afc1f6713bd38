/*
 * Runs the menu music, two alternating PlayableDirector sequences on nvjisi1 and nvjisi2, and a
 * ring fade loop. The static numcc counts how many times Start has run across instances. On the
 * first showing, the sequences wait until paneladv has opened and closed; on later showings they
 * start together with the music once heiping is gone or hidden. The sequences hand over by moving
 * nvjisi2 between y 1888 and y 888 instead of switching it off. nvjisi1 plays to its end, then
 * nvjisi2 is lowered and held for 25.8 s, then nvjisi1 restarts and nvjisi2 is moved back up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using RenderHeads.Media.AVProVideo;
public class zhujiemian_nvjisi : MonoBehaviour
{
    public GameObject heiping, avprocc, paneladv,yinyue, nvjisi1, nvjisi2;
    public GameObject[] guangquan;
    public GameObject yifu_audio1,shenyin_audio2;
    float paneladvtime, shipintime;
    bool diyicipd;
    
    /// <summary>
    /// Static, so it keeps counting across scene loads; only the value 1 takes the first-showing
    /// path.
    /// </summary>
    static public int numcc = 0;
    // Use this for initialization
    void Start()
    {
        
        nvjisi1.SetActive(false);
        nvjisi2.SetActive(false);
        // A y of 1888 parks nvjisi2; the loop below counts time only while its y is under 1000.
        nvjisi2.transform.position = new Vector3(0,1888,888);
        numcc++;
        for (int i = 0; i < guangquanspeed.Length; i++)
        {
            guangquanspeed[i] = Random.Range(50, 100) * 0.01f;
        }
    }
    /// <summary>
    /// Seconds nvjisi2 has spent lowered; reset to 0 when nvjisi1 restarts.
    /// </summary>
    float xunhuantime;
    
    float[] guangquanspeed = new float[10];
    float[] guangquantime = new float[10];
    // Update is called once per frame
    void Update()
    {
        if (paneladv && paneladv.activeSelf)
        {
            paneladvtime += Time.deltaTime;
        }
        shipintime += Time.deltaTime;
        // A paneladvtime above 0 shows the panel was active at least once, so this fires only
        // after the panel has been shown and then hidden; diyicipd keeps it to a single time.
        if(numcc==1 && paneladvtime>0 && paneladv && !paneladv.activeSelf && !nvjisi1.activeSelf && diyicipd==false)
        {
            diyicipd = true;
            nvjisi1.SetActive(true);
            nvjisi2.SetActive(true);
        }


        if (numcc==1 && heiping == null && SceneManager.GetActiveScene().name == "_ui_firstScene")
        {
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                yinyue.GetComponent<AudioSource>().time = 0.18f;
            }
        }
        else if ((numcc==1 && heiping.GetComponent<Image>() == null) || (numcc==1 && heiping.activeSelf == false) || (numcc == 1 && shipintime > 5f && avprocc.GetComponent<DisplayUGUI>().color.a <0.8f))
        {
            // On the first showing the music also starts after 5 s if the avprocc DisplayUGUI
            // alpha is under 0.8, but the sequences still wait for the panel check above.
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                yinyue.GetComponent<AudioSource>().time = 0.18f;
            }
        }

        if (numcc > 1 && heiping == null && SceneManager.GetActiveScene().name == "_ui_firstScene")
        {
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                yinyue.GetComponent<AudioSource>().time = 0.18f;
                nvjisi1.SetActive(true);
                nvjisi2.SetActive(true);
            }
        }
        else if (numcc > 1 && heiping.GetComponent<Image>() == null || numcc>1 && heiping.activeSelf == false)
        {
            // && binds tighter than ||, so both cases in the condition above require numcc to be
            // above 1.
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                yinyue.GetComponent<AudioSource>().time = 0.18f;
                nvjisi1.SetActive(true);
                nvjisi2.SetActive(true);
            }
        }
        // Volume is the setting scaled by 1.158, written on every frame.
        yinyue.GetComponent<AudioSource>().volume = ralretix.UI_SettingDetail.BackgroundMusic* 1.158f;

        if (nvjisi1.activeSelf == true && nvjisi1.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 0.8f && nvjisi1.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 1.2f)
        {
            if(yifu_audio1.GetComponent<AudioSource>().isPlaying == false)
            {
                yifu_audio1.GetComponent<AudioSource>().Play();
                // Play is called, then playback jumps to 0.01 s into the clip.
                yifu_audio1.GetComponent<AudioSource>().time = 0.01f;
            }
        }

        // Once nvjisi1's time passes 9.9958 s, nvjisi2 is lowered and jumped to 7.995 s of its own
        // timeline, and nvjisi1 is switched off.
        if (nvjisi1.activeSelf == true && nvjisi1.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 9.9958f)
        {
            nvjisi2.transform.position = new Vector3(0, 888, 888);
            nvjisi2.GetComponent<UnityEngine.Playables.PlayableDirector>().time = 7.995f;
            nvjisi1.SetActive(false);
        }
        if (nvjisi2.activeSelf==true)
        {
            if (nvjisi2.transform.position.y< 1000)
            {
                xunhuantime += Time.deltaTime;
                // After 25.8 s lowered, nvjisi1 restarts at 0.058 s and nvjisi2 is parked again,
                // so one round takes about 9.94 s plus 25.8 s, roughly 35.7 s.
                if (xunhuantime > 25.8f)
                {
                    xunhuantime = 0;
                    nvjisi1.SetActive(true);
                    nvjisi1.GetComponent<UnityEngine.Playables.PlayableDirector>().time = 0.058f;
                    nvjisi2.transform.position = new Vector3(0, 1888, 888);
                }
            }
        }

        // Ring cycle: a phase below 1 fades toward alpha 0.8, a phase up to 2 fades toward 0, then
        // the phase resets; guangquan must hold at most 10 entries to fit the fixed arrays.
        for (int i = 0; i < guangquan.Length; i++)
        {
            guangquantime[i] += Time.deltaTime * guangquanspeed[i];
            if (guangquantime[i] < 1)
            {
                guangquan[i].GetComponent<Image>().color = Color.Lerp(guangquan[i].GetComponent<Image>().color, new Color(guangquan[i].GetComponent<Image>().color.r, guangquan[i].GetComponent<Image>().color.g, guangquan[i].GetComponent<Image>().color.b, 0.8f), Time.deltaTime * 8);
            }
            else if (guangquantime[i] < 2)
            {
                guangquan[i].GetComponent<Image>().color = Color.Lerp(guangquan[i].GetComponent<Image>().color, new Color(guangquan[i].GetComponent<Image>().color.r, guangquan[i].GetComponent<Image>().color.g, guangquan[i].GetComponent<Image>().color.b, 0), Time.deltaTime * 1.8f);
            }
            else
            {
                guangquantime[i] = 0;
            }
        }
    }

}
