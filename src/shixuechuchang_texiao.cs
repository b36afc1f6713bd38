/*
 * Drives the scripted events of an entrance cutscene from the playback time of the kuangmochuchang
 * clip on powu_juqing.ren. Start removes the zhuzipohuai objects and starts one sound partway in.
 * Update checks the clip time against fixed windows in an else-if chain, so at most one event
 * branch runs per frame. Sounds are guarded by isPlaying so they start once per window, and the
 * pillar-breaking step is latched by zaditexiao_pd.
 */
using UnityEngine;

public class shixuechuchang_texiao : MonoBehaviour
{
    public GameObject[] zhuzipohuai;
    public GameObject chuchang_muisc;
    public GameObject jiguan;
    public GameObject longzimen;
    public GameObject[] zhuzi;
    public GameObject[] zhuzibroke;
    public GameObject bossjiao1;
    public GameObject bossjiao2;
    public GameObject tuijiguanshengyin;
    public GameObject chuanqishengyin;
    public GameObject siwangshengyin;

    public GameObject zaditexiao;
    /// <summary>
    /// Latch so the pillar swap, shake and music start run once, even though their window spans
    /// several frames.
    /// </summary>
    bool zaditexiao_pd;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < zhuzipohuai.Length; i++)
        {
            Destroy(zhuzipohuai[i]);
        }
        if (chuanqishengyin.GetComponent<AudioSource>().isPlaying == false)
        {
            chuanqishengyin.GetComponent<AudioSource>().Play();
            // Time is set right after Play, so playback begins 8 seconds into the clip.
            chuanqishengyin.GetComponent<AudioSource>().time = 8f;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Windows are tested in order. The 6.8 to 7.5 and 7.4 to 8.5 windows overlap, and between
        // 7.4 and 7.5 only the first of those two branches runs.
        if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 2.6f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 2.9f)
        {
            if (jiguan.GetComponent<Animation>().IsPlaying("anniu") == false)
            {
                jiguan.GetComponent<Animation>().Play("anniu");
            }
            if (tuijiguanshengyin.GetComponent<AudioSource>().isPlaying == false)
            {
                tuijiguanshengyin.GetComponent<AudioSource>().Play();
                // This sound starts 3.7 seconds into its clip.
                tuijiguanshengyin.GetComponent<AudioSource>().time = 3.7f;
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 4.7f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 4.9f)
        {
            if (siwangshengyin.GetComponent<AudioSource>().isPlaying == false)
            {
                siwangshengyin.GetComponent<AudioSource>().Play();
                siwangshengyin.GetComponent<AudioSource>().time = 0f;
            }

        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 6.8f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 7.5f)
        {
            if (bossjiao1.GetComponent<AudioSource>().isPlaying == false)
            {
                bossjiao1.GetComponent<AudioSource>().Play();
            }

        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 7.4f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 8.5f)
        {
            if (longzimen.GetComponent<Animation>().IsPlaying("longzimen") == false)
            {
                longzimen.GetComponent<Animation>().Play("longzimen");
            }

        }


        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 9.2f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 9.6f)
        {
            if (zaditexiao_pd == false)
            {
                zaditexiao_pd = true;
                // Swaps the intact pillars for their broken versions. The two arrays are walked
                // separately, so they need not match in length.
                for (int i = 0; i < zhuzi.Length; i++)
                {
                    zhuzi[i].SetActive(false);
                }
                for (int i = 0; i < zhuzibroke.Length; i++)
                {
                    zhuzibroke[i].SetActive(true);
                }
                zaditexiao.SetActive(true);
                shoubing_shake.Shake(this.gameObject, 2.5f, 2.7f);
                chuchang_muisc.SetActive(true);
                // Volume follows the music setting in zhuangtai.yinyue scaled by 0.9. For example,
                // a setting of 0.5 gives 0.45.
                chuchang_muisc.GetComponent<AudioSource>().volume = zhuangtai.yinyue * .9f;
                // Skips the music forward to 1.6 seconds, but leaves it alone if it is already
                // further in.
                if (chuchang_muisc.GetComponent<AudioSource>().time < 1.6f)
                {
                    chuchang_muisc.GetComponent<AudioSource>().time = 1.6f;
                }
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 9.88f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 10.8f)
        {
            // Not latched: Shake is called on every frame inside this window, and bossjiao2 starts
            // again whenever it is not playing.
            shoubing_shake.Shake(this.gameObject, 5f, .3f);
            if (bossjiao2.GetComponent<AudioSource>().isPlaying == false)
            {
                bossjiao2.GetComponent<AudioSource>().Play();
            }
        }
    }
}
