/*
 * Spawns one-shot sounds from the yinxiao prefab at set points in ren's attack animations. While
 * ren's JsAnimation state is attack, Update reads the JsAttack state and samples the matching
 * clip's time. It spawns a sound when that time falls inside a window. Each spawned instance gets
 * its clip, a volume of zhuangtai.yinxiao, and ren plus the clip name on its yinxiaoover
 * component.
 */
using UnityEngine;

public class Jsmuisc : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// A single latch shared by every attack state. It is set on a spawn and cleared only by the
    /// current state's out-of-window branch, and nothing clears it while ren is not attacking. A
    /// state entered with it set fires nothing until its clip time is first seen outside its
    /// windows.
    /// </summary>
    private bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji1_yin;
    public AudioClip puji2_yin;
    /// <summary>
    /// When false, the tiaoyue case never sets chufa and stays silent.
    /// </summary>
    public bool tiaoyuejiao;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (ren.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<JsAttack>().state)
            {
                case JsAttack.Hero_Attack.attack1:
                    // The first gongji01 window, 0.1 to 0.3 s, plays puji1, and the second, 1.1 to
                    // 1.3 s, plays puji1_yin. Bounds are exclusive, so a time of exactly 0.1, 0.3,
                    // 1.1 or 1.3 neither fires nor clears the latch.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        // The clip is assigned before Play, and volume is applied just after it.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        // The spawned sound carries the character and clip name it belongs to.
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time > 1.1f && ren.GetComponent<Animation>()["gongji01"].time < 1.3f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_yin;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || 
                        (ren.GetComponent<Animation>()["gongji01"].time > 0.3f && ren.GetComponent<Animation>()["gongji01"].time < 1.1f) || ren.GetComponent<Animation>()["gongji01"].time > 1.3f)
                    {
                        chufa = false;
                    }
                    break;
                case JsAttack.Hero_Attack.attack2:
                    // One window, 0.8 to 1 s, spawns two instances so that puji2 and puji2_yin
                    // play together.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.8f && ren.GetComponent<Animation>()["gongji02"].time < 1f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji02";
                        chufa = true;
                        GameObject b = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2_yin;
                        if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        b.GetComponent<yinxiaoover>().ren = ren;
                        b.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 1f || ren.GetComponent<Animation>()["gongji02"].time < 0.8f)
                    {
                        chufa = false;
                    }
                    break;

                case JsAttack.Hero_Attack.paqiang2:
                    // paqiang2 reuses puji1, timed on the pajinqu clip between 0.4 and 0.6 s.
                    if (ren.GetComponent<Animation>()["pajinqu"].time > 0.4f && ren.GetComponent<Animation>()["pajinqu"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "pajinqu";
                    }
                    else if (ren.GetComponent<Animation>()["pajinqu"].time > 0.6f || ren.GetComponent<Animation>()["pajinqu"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case JsAttack.Hero_Attack.tiaoyue:
                    // The window test precedes the tiaoyuejiao check. Inside the window with
                    // tiaoyuejiao false, the clearing branch is skipped and chufa keeps its value.
                    if (ren.GetComponent<Animation>()["tiaoyue"].time > 0.1f && ren.GetComponent<Animation>()["tiaoyue"].time < 0.3f && !chufa)
                    {
                        if (tiaoyuejiao)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "tiaoyue";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["tiaoyue"].time > 0.3f || ren.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
