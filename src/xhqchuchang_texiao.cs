/*
 * Times the effects of an entrance cutscene from the playback time of the xiaohuaiqing clip on
 * powu_juqing.ren. Start removes the tianqisuiji and men objects if assigned and sets the fog
 * start distance. Update compares the clip time with fixed windows to play clothing sounds, show
 * dust bursts with landing sounds, shake on the door kick, and finally start the music. Each
 * one-shot effect is latched by its own _pd flag.
 */
using UnityEngine;

public class xhqchuchang_texiao : MonoBehaviour
{
    public GameObject tianqisuiji;
    public GameObject men;
    public GameObject chuchang_muisc;
    public GameObject yifushengyin;
    public GameObject yifushengyin2;
    public GameObject yifushengyin3;
    public GameObject tiaochentu1;
    /// <summary>
    /// Latch flags: each dust burst and its sound fire only on the first frame inside their window.
    /// </summary>
    bool tiaochentu1_pd;
    public GameObject tiaochentu2;
    bool tiaochentu2_pd;
    public GameObject tiaochentu3;
    bool tiaochentu3_pd;
    public GameObject luodishengyin1;
    public GameObject luodishengyin2;
    public GameObject luodishengyin3;
    public GameObject chuaimenshengyin;
    public GameObject kaimenchentu;
    bool kaimenchentu_pd;
    // Use this for initialization
    void Start()
    {
        // Checked before Destroy because either reference may be unassigned.
        if (tianqisuiji)
        {
            Destroy(tianqisuiji);
        }
        if (men)
        {
            Destroy(men);
        }
        RenderSettings.fogStartDistance = 26f;
    }

    // Update is called once per frame
    void Update()
    {
        // The three clothing-sound checks are separate ifs, not a chain, so the 3.5 and 3.6
        // windows both fire between 3.6 and 3.65. isPlaying keeps a sound from restarting while it
        // still plays.
        if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 3.3f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 3.45f)
        {
            if (yifushengyin2.GetComponent<AudioSource>().isPlaying == false)
            {
                yifushengyin2.GetComponent<AudioSource>().Play();
            }
        }
        if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 3.5f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 3.65f)
        {
            if (yifushengyin.GetComponent<AudioSource>().isPlaying == false)
            {
                yifushengyin.GetComponent<AudioSource>().Play();
            }
        }
        if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 3.6f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 3.75f)
        {
            if (yifushengyin3.GetComponent<AudioSource>().isPlaying == false)
            {
                yifushengyin3.GetComponent<AudioSource>().Play();
            }
        }
        // From here an else-if chain handles the landings and the door. Its windows do not overlap
        // and are about 0.15 s wide, so an event needs a frame whose clip time lands inside its
        // window.
        if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 4.7f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 4.85f)
        {
            if (tiaochentu1_pd == false)
            {
                tiaochentu1_pd = true;
                tiaochentu1.SetActive(true);
                if (luodishengyin1.GetComponent<AudioSource>().isPlaying == false)
                {
                    luodishengyin1.GetComponent<AudioSource>().Play();
                }
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 5.05f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 5.2f)
        {
            // The second landing shows tiaochentu3 with luodishengyin2; the third, at 5.25 s,
            // shows tiaochentu2 with luodishengyin3.
            if (tiaochentu3_pd == false)
            {
                tiaochentu3_pd = true;
                tiaochentu3.SetActive(true);
                if (luodishengyin2.GetComponent<AudioSource>().isPlaying == false)
                {
                    luodishengyin2.GetComponent<AudioSource>().Play();
                }
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 5.25f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 5.4f)
        {
            if (tiaochentu2_pd == false)
            {
                tiaochentu2_pd = true;
                tiaochentu2.SetActive(true);
                if (luodishengyin3.GetComponent<AudioSource>().isPlaying == false)
                {
                    luodishengyin3.GetComponent<AudioSource>().Play();
                }
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 7.25f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 7.4f)
        {
            if (kaimenchentu_pd == false)
            {
                kaimenchentu_pd = true;
                kaimenchentu.SetActive(true);
                if (chuaimenshengyin.GetComponent<AudioSource>().isPlaying == false)
                {
                    chuaimenshengyin.GetComponent<AudioSource>().Play();
                }
                // Two shakes start together: shoubing_shake.Shake and the CameraShake on the
                // qtecamera of powu_juqing.
                shoubing_shake.Shake(this.gameObject, 2.5f, 2.7f);
                this.gameObject.GetComponent<powu_juqing>().qtecamera.GetComponent<CameraShake>().Shake(this.gameObject, 2.5f, 8f);
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time > 9.25f && this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["xiaohuaiqing"].time < 9.5f)
        {
            // No latch here: activation and the volume, zhuangtai.yinyue × 0.9, are re-applied on
            // every frame from 9.25 to 9.5 s.
            chuchang_muisc.SetActive(true);
            chuchang_muisc.GetComponent<AudioSource>().volume = zhuangtai.yinyue * .9f;
        }
    }

}
