/*
 * Plays voice lines and attack sounds for the character in ren. For the first two seconds Update
 * keeps copying ren's life as a baseline. After that, one voice clip plays once when life drops
 * under 66% of that baseline and another under 33%. While ren is attacking, each attack state has
 * a time window on its animation clip. Entering the window spawns one yinxiao object playing the
 * matching clip, and chufa blocks further spawns until the clip time leaves the window.
 */
using UnityEngine;

public class Jiankemuisc : MonoBehaviour
{

    public GameObject yinxiao;

    public GameObject ren;

    /// <summary>
    /// Latch shared by all three attack windows: set once a sound is spawned, cleared when the clip
    /// time moves outside the reset range.
    /// </summary>
    bool chufa;

    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;

    public AudioClip yuyin1;
    public AudioClip yuyin2;
    /// <summary>
    /// Set when each voice line plays; nothing here clears them, so each plays at most once per
    /// component.
    /// </summary>
    bool pd1, pd2;
    void Start()
    {
        life = ren.GetComponent<JiankeHit>().life;
    }


    /// <summary>
    /// life holds the baseline hit points; lifepd counts elapsed seconds and only matters until it
    /// passes 2.
    /// </summary>
    float life,lifepd;
    private void Update()
    {
        
        lifepd += Time.deltaTime;

        if (lifepd < 2)
        {
            life = ren.GetComponent<JiankeHit>().life;
        }
        
       

        // Example: a baseline of 300 fires this clip below 198, and the 33% check below fires
        // under 99.
        if (ren.GetComponent<JiankeHit>().life < life * 0.66f && !pd1)
        {
            pd1 = true;
            gameObject.GetComponent<AudioSource>().clip = yuyin1;
            gameObject.GetComponent<AudioSource>().Play();
        }

        if (ren.GetComponent<JiankeHit>().life < life * 0.33f && !pd2)
        {
            pd2 = true;
            gameObject.GetComponent<AudioSource>().clip = yuyin2;
            gameObject.GetComponent<AudioSource>().Play();
        }
        
        if (ren.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<JiankeAttack>().state)
            {
                case JiankeAttack.Hero_Attack.attack1:



                    // The window is 0.15–0.36 s into gongji01. The reset branch clears chufa only
                    // above 0.36 or below 0.1, so times between 0.1 and 0.15 leave the latch as it
                    // was.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.15f && ren.GetComponent<Animation>()["gongji01"].time < 0.36f && chufa == false)
                    {
                        chufa = true;
                        GameObject go1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if(go1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Volume is set after Play and is 80% of the zhuangtai.yinxiao level.
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        // Hands the spawned sound the character and the animation name it belongs
                        // to.
                        go1.GetComponent<yinxiaoover>().ren = ren;
                        go1.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time > 0.36f || ren.GetComponent<Animation>()["gongji01"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case JiankeAttack.Hero_Attack.attack2:

                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.65f && ren.GetComponent<Animation>()["gongji02"].time < 0.86f && chufa == false)
                    {
                        chufa = true;
                        GameObject go1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (go1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        go1.GetComponent<yinxiaoover>().ren = ren;
                        go1.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.86f || ren.GetComponent<Animation>()["gongji02"].time < 0.65f)
                    {
                        chufa = false;
                    }
                    break;
                case JiankeAttack.Hero_Attack.attack3:

                    if (ren.GetComponent<Animation>()["gongji03"].time > 1.6f && ren.GetComponent<Animation>()["gongji03"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        GameObject go1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (go1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Only this sound starts one second into its clip (puji3).
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1;
                        go1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        go1.GetComponent<yinxiaoover>().ren = ren;
                        go1.GetComponent<yinxiaoover>().animationname = "gongji03";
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
