/*
 * Plays one attack sound per swing of ren. While ren's ShujingAnimation is in attack, the current
 * ShujingAttack move picks clip gongji01–04 and sound puji1–4. Once that clip's time is inside
 * 0.1–0.4 s, a yinxiao instance is spawned here, given the sound and played at zhuangtai.yinxiao
 * volume. The instance also receives ren and the clip name through yinxiaoover. The chufa flag
 * makes each swing fire once.
 */
using UnityEngine;

public class Shujingmuisc : MonoBehaviour
{

    public GameObject yinxiao;
    public GameObject ren;

    /// <summary>
    /// Latch shared by all four moves. It is set when a sound is spawned and cleared only once the
    /// current clip's time is outside the window.
    /// </summary>
    bool chufa=false;

    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji4;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Outside the attack state nothing runs, so chufa keeps whatever value it had.
        if (ren.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<ShujingAttack>().state)
            {
                case ShujingAttack.Hero_Attack.attack1:
                    // Example: gongji01 at 0.15 s with chufa false spawns the sound. At 0.3 s
                    // chufa is true, so the else branch runs and keeps it set. At 0.45 s it is
                    // cleared, so a replay of the clip can fire again.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject c = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            // Stopping first makes the Play below start from the beginning of the
                            // newly assigned clip.
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Volume is set right after Play and applies to the sound already playing.
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;

                        c.GetComponent<yinxiaoover>().ren = ren;
                        c.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else
                    {
                        // A time of exactly 0.1 or 0.4 neither fires nor clears, so the latch
                        // holds at the window edges.
                        if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.4f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same pattern as attack1, using gongji02 and puji2.
                case ShujingAttack.Hero_Attack.attack2:
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.1f && ren.GetComponent<Animation>()["gongji02"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject c = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Only puji2 skips its first 0.1 s.
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;

                        c.GetComponent<yinxiaoover>().ren = ren;
                        c.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji02"].time < 0.1f || ren.GetComponent<Animation>()["gongji02"].time > 0.4f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same pattern, using gongji03 and puji3.
                case ShujingAttack.Hero_Attack.attack3:
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject c = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;

                        c.GetComponent<yinxiaoover>().ren = ren;
                        c.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji03"].time < 0.1f || ren.GetComponent<Animation>()["gongji03"].time > 0.4f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same pattern, using gongji04 and puji4.
                case ShujingAttack.Hero_Attack.attack4:
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.1f && ren.GetComponent<Animation>()["gongji04"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject c = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4;
                        if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;

                        c.GetComponent<yinxiaoover>().ren = ren;
                        c.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji04"].time < 0.1f || ren.GetComponent<Animation>()["gongji04"].time > 0.4f)
                        {
                            chufa = false;
                        }
                    }
                    // Other ShujingAttack values play nothing and leave chufa alone.
                    break;
            }
        }

    }
}
