/*
 * Plays hit sounds timed to the attack animations of the object in ren. Each frame it checks
 * whether ren's HouziAnimation is attacking and which attack HouziAttack has chosen. When that
 * clip's playback time enters a set window, it instantiates the yinxiao prefab at this object's
 * pose, gives the prefab's AudioSource a clip, volume and pitch, and passes the character and
 * animation name to its yinxiaoover. The chufa flag latches, so each window produces one sound.
 */
using UnityEngine;

public class Houzimuisc : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// True once a sound has been spawned for the current window; it is cleared only when the clip
    /// time is outside every window of the current attack, which prevents a new sound every frame.
    /// </summary>
    bool chufa;

    public AudioClip puji1;
    public AudioClip puji2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While ren is in any other state nothing runs and chufa is not cleared, so a latched flag
        // carries over until the next attack's time falls outside its windows.
        if (ren.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<HouziAttack>().state)
            {
                case HouziAttack.Hero_Attack.attack1:
                    // For gongji01 the window is strictly between 0.8 and 1 seconds; at exactly
                    // 0.8 or 1 neither branch runs and chufa keeps its value.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.8f && ren.GetComponent<Animation>()["gongji01"].time < 1 && !chufa)
                    {
                        chufa = true;
                        GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        b.GetComponent<yinxiaoover>().ren = ren;
                        b.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.8f || ren.GetComponent<Animation>()["gongji01"].time > 1)
                    {
                        chufa = false;
                    }
                    break;
                case HouziAttack.Hero_Attack.attack2:
                    // gongji02 has two windows that share one chufa flag: 0.2–0.4 s plays puji2 at
                    // pitch 0.7, and 1.2–1.4 s plays it at pitch 1. Example: a frame at 0.25
                    // spawns the low sound, frames up to 0.4 skip, a frame at 0.5 clears chufa,
                    // and a frame at 1.25 spawns the second sound.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.2f && ren.GetComponent<Animation>()["gongji02"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        b.GetComponent<yinxiaoover>().ren = ren;
                        b.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 1.2f && ren.GetComponent<Animation>()["gongji02"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
                        b.GetComponent<yinxiaoover>().ren = ren;
                        b.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time < 0.2f || (ren.GetComponent<Animation>()["gongji02"].time > 0.4f && ren.GetComponent<Animation>()["gongji02"].time < 1.2f) || ren.GetComponent<Animation>()["gongji02"].time > 1.4f)
                    {
                        // Clearing needs the time to be outside both windows, so the gap between
                        // 0.4 and 1.2 re-arms the flag for the second hit.
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
