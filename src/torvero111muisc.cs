/*
 * Plays sounds tied to ren. Two voice lines play as the shared Torvero111Hit.life falls past
 * two-thirds and one-third of a baseline, and a sound plays once per attack swing. For swings, the
 * code reads ren's TorveroAnimation and Torvero111Attack states and watches the current clip's
 * time. On entering a short window, it spawns a yinxiao prefab whose AudioSource plays a chosen
 * clip from an offset, and gives ren and the clip name to that object's yinxiaoover. The chufa
 * latch makes each window fire once.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class torvero111muisc : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// One latch shared by every attack branch. It is set when a sound is spawned inside a window
    /// and cleared only when the watched clip time is outside it, so each pass through a window
    /// spawns at most one sound.
    /// </summary>
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji4;
    public AudioClip puji5;
    public AudioClip yuyin1;
    public AudioClip yuyin2;
    /// <summary>
    /// One-shot flags for the two voice lines. Nothing clears them, so each line plays at most once
    /// in this component's lifetime.
    /// </summary>
    bool pd1;
    bool pd2;
    /// <summary>
    /// The baseline life that both voice thresholds are measured against.
    /// </summary>
    float life;
    /// <summary>
    /// Seconds since start. It keeps growing and is used only to limit how long the baseline
    /// follows the live value.
    /// </summary>
    float lifepd;
    void Start()
    {
        // First sample of the baseline; Update keeps refreshing it for two seconds.
        life = Torvero111Hit.life;

    }
    void Update()
    {
        lifepd += Time.deltaTime;
        // For the first two seconds the baseline tracks the live value. So a life changed during
        // that time becomes the reference instead of the value read in Start.
        if (lifepd < 2)
        {
            life = Torvero111Hit.life;
        }
        // Example: with a baseline of 100, yuyin1 plays once life drops below 66 and yuyin2 once
        // it drops below 33. Both checks use strict less-than against the frozen baseline.
        if (Torvero111Hit.life < life * 0.66f && pd1 == false)
        {
            pd1 = true;
            gameObject.GetComponent<AudioSource>().clip = yuyin1;
            gameObject.GetComponent<AudioSource>().Play();
        }
        // If one frame crosses both thresholds, both blocks run. The clip set here replaces yuyin1
        // on the same AudioSource, so only yuyin2 is heard.
        if (Torvero111Hit.life < life * 0.33f && pd2 == false)
        {
            pd2 = true;
            gameObject.GetComponent<AudioSource>().clip = yuyin2;
            gameObject.GetComponent<AudioSource>().Play();
        }
        // Swing sounds are only considered while ren is in the attack state; outside it, chufa
        // keeps whatever value it had.
        if (ren.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
        {
            // Each branch repeats one pattern with its own clip name, window, sound and start
            // offset. gongji01, gongji02_1, gongji03 and gongji05_1 use the 0.1 to 0.3 second
            // window; the other clips use 0.4 to 0.6.
            if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack1)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f)
                {
                    // Only the first frame inside the window spawns a sound; later frames in the
                    // same window find chufa already set.
                    if (chufa == false)
                    {
                        chufa = true;
                        // A new instance is spawned at this object's position for each swing, so
                        // each swing gets its own AudioSource.
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        // If the spawned AudioSource is already playing, it is stopped before Play
                        // restarts it.
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // This is set after Play, so playback jumps 0.7 seconds into puji1 instead
                        // of starting at its beginning.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.7f;
                        // Volume is read from zhuangtai.yinxiao once, at spawn time.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        // Hands ren and the clip name to yinxiaoover on the spawned object.
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
                {
                    // Clears the latch outside the window. At exactly 0.1 or 0.3 neither branch
                    // runs, so chufa keeps its value.
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji02_1"].time > 0.1f && ren.GetComponent<Animation>()["gongji02_1"].time < 0.3f)
                {
                    // Same pattern for gongji02_1, using puji2 and the 0.1 to 0.3 second window.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // puji2 starts 1.2 seconds in here, earlier than the 1.4 used for
                        // gongji02_2 to gongji02_5.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.2f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02_1";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji02_1"].time < 0.1f || ren.GetComponent<Animation>()["gongji02_1"].time > 0.3f)
                {
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_2)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji02_2"].time > 0.4f && ren.GetComponent<Animation>()["gongji02_2"].time < 0.6f)
                {
                    // gongji02_2 to gongji02_5 share puji2, the later 0.4 to 0.6 window and a 1.4
                    // second offset; only the clip name differs.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02_2";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji02_2"].time < 0.4f || ren.GetComponent<Animation>()["gongji02_2"].time > 0.6f)
                {
                    // Because one chufa serves all branches, a latch left set by the previous
                    // combo step is cleared here once this clip's time is below 0.4.
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_3)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji02_3"].time > 0.4f && ren.GetComponent<Animation>()["gongji02_3"].time < 0.6f)
                {
                    // Identical to the gongji02_2 branch apart from the clip name gongji02_3.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Offset of 1.4 seconds into puji2, as in the neighbouring combo steps.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02_3";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji02_3"].time < 0.4f || ren.GetComponent<Animation>()["gongji02_3"].time > 0.6f)
                {
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_4)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji02_4"].time > 0.4f && ren.GetComponent<Animation>()["gongji02_4"].time < 0.6f)
                {
                    // Handles gongji02_4 with the same window, sound and offset.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02_4";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji02_4"].time < 0.4f || ren.GetComponent<Animation>()["gongji02_4"].time > 0.6f)
                {
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_5)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji02_5"].time > 0.4f && ren.GetComponent<Animation>()["gongji02_5"].time < 0.6f)
                {
                    // The last combo step, gongji02_5, still plays puji2 from 1.4 seconds.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02_5";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji02_5"].time < 0.4f || ren.GetComponent<Animation>()["gongji02_5"].time > 0.6f)
                {
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack3)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f)
                {
                    // gongji03 returns to the early 0.1 to 0.3 window and plays puji3.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // puji3 starts 0.6 seconds in.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji03"].time < 0.1f || ren.GetComponent<Animation>()["gongji03"].time > 0.3f)
                {
                    // Outside 0.1 to 0.3 the latch clears, ready for the next gongji03 swing.
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack4)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji04"].time > 0.4f && ren.GetComponent<Animation>()["gongji04"].time < 0.6f)
                {
                    // gongji04 fires puji4 in the 0.4 to 0.6 window.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // puji4 starts 0.9 seconds in.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji04"].time < 0.4f || ren.GetComponent<Animation>()["gongji04"].time > 0.6f)
                {
                    // Clears chufa outside the gongji04 window.
                    chufa = false;
                }

            }
            else if (ren.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack5_1)
            {
                //播放声音
                if (ren.GetComponent<Animation>()["gongji05_1"].time > 0.1f && ren.GetComponent<Animation>()["gongji05_1"].time < 0.3f)
                {
                    // gongji05_1 plays puji5 in the early window. Attack states other than those
                    // listed fall through with no sound.
                    if (chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // puji5 starts 0.6 seconds in, like puji3.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji05_1";
                    }
                }
                else if (ren.GetComponent<Animation>()["gongji05_1"].time < 0.1f || ren.GetComponent<Animation>()["gongji05_1"].time > 0.3f)
                {
                    // Clears the latch once gongji05_1 leaves its window.
                    chufa = false;
                }

            }
        }
    }




}
