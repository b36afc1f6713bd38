/*
 * Plays one hit sound at a fixed moment of each attack animation of the character held in ren.
 * Each frame, while that character's animation state is attack, it reads the current attack step
 * and the playback time of the matching clip. When the time is inside that step's window and chufa
 * is false, it spawns the yinxiao prefab, loads the step's clip, plays it and tells its
 * yinxiaoover which character and animation it belongs to. chufa then stays set until the clip
 * time leaves the window, so one pass through the window makes one sound.
 */
using UnityEngine;

public class Nandizimuisc : MonoBehaviour {
    public GameObject yinxiao;

    public GameObject ren;
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip yuyin1;
    public AudioClip yuyin2;
    bool pd1;
    bool pd2;
    float life;
    float lifepd;
    void Start ()
    {
        life = ren.GetComponent<NandiziHit>().life;
    }
    void Update ()
    {
        if (ren.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack)
        {
            // A step with no case here falls through the switch, and chufa keeps its value.
            switch (ren.GetComponent<NandiziAttack>().state)
            {
                case NandiziAttack.Hero_Attack.attack1:
                    // The gongji01 window is 0.15 to 0.36 s, but the reset needs a time above 0.36
                    // or below 0.1. A time from 0.1 to 0.15, or exactly 0.36, neither fires nor
                    // resets.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.15f && ren.GetComponent<Animation>()["gongji01"].time < 0.36f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // GetComponent on a component looks on its GameObject, so the chained call
                        // returns the same AudioSource.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The volume is set after Play. With zhuangtai.yinxiao at 1, the sound
                        // plays at 0.8.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time > 0.36f || ren.GetComponent<Animation>()["gongji01"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case NandiziAttack.Hero_Attack.attack2:
                    // For gongji02, the reset band below 0.65 or above 0.86 covers every time
                    // outside the 0.65 to 0.86 s window.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.65f && ren.GetComponent<Animation>()["gongji02"].time < 0.86f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.86f || ren.GetComponent<Animation>()["gongji02"].time < 0.65f)
                    {
                        chufa = false;
                    }
                    break;
                case NandiziAttack.Hero_Attack.attack3:
                    // gongji03 fires later in its clip, between 1.6 and 1.9 s.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 1.6f && ren.GetComponent<Animation>()["gongji03"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Playback jumps to 1 s into puji3 right after Play, so the first second
                        // of that clip is never heard.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time > 1.9f || ren.GetComponent<Animation>()["gongji03"].time < 1.6f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
