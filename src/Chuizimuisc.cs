/*
 * Plays voice and strike sounds for the character in ren from its ChuiziHit life and its current
 * attack animation. The starting life is sampled during the first two seconds, and each of two
 * voice lines plays once when life drops below two thirds and then one third of it. While
 * ChuiziAnimation is in attack, each ChuiziAttack step has a time window in its animation clip. On
 * entering that window, a yinxiao instance is spawned with the matching clip, and the chufa latch
 * stops it from spawning again until the animation time leaves the window.
 */
using UnityEngine;

public class Chuizimuisc : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// Latch shared by all three attack cases, so one sound is spawned per pass through a window.
    /// </summary>
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;

    public AudioClip yuyin1;
    public AudioClip yuyin2;
    /// <summary>
    /// One-shot flags for the two voice lines; nothing clears them, so each line plays once per
    /// object.
    /// </summary>
    private bool pd1;
    private bool pd2;
    /// <summary>
    /// life holds the baseline health and lifepd holds the seconds since start.
    /// </summary>
    private float life, lifepd;
    private void Start()
    {
        life = ren.GetComponent<ChuiziHit>().life;
    }
    private void Update()
    {
        // The baseline keeps following ChuiziHit.life for the first two seconds, which picks up
        // any change made after Start, then it is frozen. For example, with a baseline of 900 the
        // thresholds are 594 and 297.
        lifepd += Time.deltaTime;
        if (lifepd < 2)
        {
            life = ren.GetComponent<ChuiziHit>().life;
        }

        if (ren.GetComponent<ChuiziHit>().life < life * 0.66f)
        {
            if (!pd1)
            {
                pd1 = true;
                gameObject.GetComponent<AudioSource>().clip = yuyin1;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        // If one frame drops life below both thresholds, both blocks run and yuyin2 replaces
        // yuyin1 on the same AudioSource.
        if (ren.GetComponent<ChuiziHit>().life < life * 0.33f)
        {
            if (!pd2)
            {
                pd2 = true;
                gameObject.GetComponent<AudioSource>().clip = yuyin2;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }

        if (ren.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<ChuiziAttack>().state)
            {
                case ChuiziAttack.Hero_Attack.attack1:
                    // The window is open from 0.35 s to 0.56 s of gongji01's time, with both ends
                    // excluded.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.35f && ren.GetComponent<Animation>()["gongji01"].time < 0.56f)
                    {
                        if (!chufa)
                        {
                            chufa = true;
                            // Each sound gets its own spawned object, so it keeps playing even if
                            // the next attack starts.
                            GameObject yinxiaoc = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            yinxiaoc.GetComponent<AudioSource>().clip = puji1;
                            if (yinxiaoc.GetComponent<AudioSource>().isPlaying)
                                yinxiaoc.GetComponent<AudioSource>().Stop();
                            yinxiaoc.GetComponent<AudioSource>().Play();
                            // The volume comes from the global sound setting, scaled to 80
                            // percent.
                            yinxiaoc.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                            yinxiaoc.GetComponent<yinxiaoover>().ren = ren;
                            yinxiaoc.GetComponent<yinxiaoover>().animationname = "gongji01";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time > 0.56f || ren.GetComponent<Animation>()["gongji01"].time < 0.35f)
                        chufa = false;
                    break;
                case ChuiziAttack.Hero_Attack.attack2:
                    // The window for gongji02 runs from 0.4 s to 0.66 s.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.4f && ren.GetComponent<Animation>()["gongji02"].time < 0.66f)
                    {
                        if (!chufa)
                        {
                            chufa = true;
                            GameObject yinxiaoc = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            yinxiaoc.GetComponent<AudioSource>().clip = puji2;
                            if (yinxiaoc.GetComponent<AudioSource>().isPlaying)
                                yinxiaoc.GetComponent<AudioSource>().Stop();
                            yinxiaoc.GetComponent<AudioSource>().Play();
                            yinxiaoc.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                            yinxiaoc.GetComponent<yinxiaoover>().ren = ren;
                            yinxiaoc.GetComponent<yinxiaoover>().animationname = "gongji02";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.66f || ren.GetComponent<Animation>()["gongji02"].time < 0.4f)
                        chufa = false;
                    break;
                case ChuiziAttack.Hero_Attack.attack3:
                    // The window for gongji03 is earlier in its clip, from 0.1 s to 0.36 s.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.36f)
                    {
                        if (!chufa)
                        {
                            chufa = true;
                            GameObject yinxiaoc = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            yinxiaoc.GetComponent<AudioSource>().clip = puji3;
                            if (yinxiaoc.GetComponent<AudioSource>().isPlaying)
                                yinxiaoc.GetComponent<AudioSource>().Stop();
                            yinxiaoc.GetComponent<AudioSource>().Play();
                            // Playback starts 0.26 s into puji3, which skips the first part of the
                            // clip.
                            yinxiaoc.GetComponent<AudioSource>().time = 0.26f;
                            yinxiaoc.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                            yinxiaoc.GetComponent<yinxiaoover>().ren = ren;
                            yinxiaoc.GetComponent<yinxiaoover>().animationname = "gongji03";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time > 0.36f || ren.GetComponent<Animation>()["gongji03"].time < 0.1f)
                        chufa = false;
                    break;
            }
        }
    }
}
