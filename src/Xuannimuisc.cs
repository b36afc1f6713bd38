/*
 * Drives sound for the Xuanni character ren. Two voice lines play on this object's AudioSource as
 * the shared XuanniHit.life falls below two thirds and then one third of a baseline. A yinxiao
 * sound prefab is spawned once per attack as ren's current attack animation passes through its 0.1
 * to 0.3 second window. The baseline is resampled for the first two seconds, the pd flags keep
 * each voice line to one play, and the chufa latch keeps each window to one spawn.
 */
using UnityEngine;

public class Xuannimuisc : MonoBehaviour
{
    // Use this for initialization
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// One-shot latch shared by every attack case: it is set when a sound is spawned and cleared
    /// once the current clip's time leaves the 0.1 to 0.3 window, so staying inside the window
    /// spawns nothing more.
    /// </summary>
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji4;
    public AudioClip puji5;
    public AudioClip puji6;
    public AudioClip yuyin1;
    public AudioClip yuyin2;
    /// <summary>
    /// pd1 and pd2 record that the two-thirds and one-third voice lines have played; nothing in
    /// this class clears them.
    /// </summary>
    bool pd1;
    bool pd2;
    /// <summary>
    /// Baseline health that both thresholds are measured against.
    /// </summary>
    float life;
    /// <summary>
    /// Seconds since the first Update, used only to end baseline sampling.
    /// </summary>
    float lifepd;
    void Start()
    {
        // Start takes an initial baseline before the first Update runs.
        life = XuanniHit.life;
    }

    // Update is called once per frame
    void Update()
    {
        lifepd += Time.deltaTime;
        // For the first two seconds the baseline follows XuanniHit.life, so any change to it
        // during that span moves the baseline instead of triggering a voice line.
        if (lifepd < 2)
        {
            life = XuanniHit.life;
        }
        // With a baseline of 3000, yuyin1 plays once life drops below 1980 and yuyin2 below 990;
        // if one frame crosses both, yuyin2 replaces yuyin1 on the same AudioSource straight away.
        if (XuanniHit.life < life * 0.66f)
        {
            if (pd1 == false)
            {
                pd1 = true;
                gameObject.GetComponent<AudioSource>().clip = yuyin1;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        if (XuanniHit.life < life * 0.33f)
        {
            if (pd2 == false)
            {
                pd2 = true;
                gameObject.GetComponent<AudioSource>().clip = yuyin2;
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        // Attack sounds are considered only while ren's animation state is attack; each case reads
        // the clip that matches ren's attack state.
        if (ren.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
        {

            // States without a case here produce no sound and leave chufa unchanged.
            switch (ren.GetComponent<XuanniAttack>().state)
            {
                //首先判断一下玩家此时进行的是哪个攻击
                case XuanniAttack.Hero_Attack.attack1:
                    //如果是普攻1，就开始判断
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && chufa == false)
                    {
                        // A spawn happens on the first frame the clip time is strictly between 0.1
                        // and 0.3 with the latch clear; at exactly 0.1 or 0.3 neither this branch
                        // nor the reset below runs.
                        chufa = true;
                        // Each sound plays from a fresh instance of yinxiao placed at this
                        // object's position and rotation.
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // time is set after Play, so playback starts 0.58 seconds into puji1
                        // rather than at its beginning.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.58f;
                        // Volume is the global zhuangtai.yinxiao setting times a per-attack
                        // factor: 1 here, 0.8 for attacks 3 and 4 and for xiren1, 0.5 for xiren2
                        // and 0.6 for houkongfan.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        // The instance's yinxiaoover receives ren and the name of the clip that
                        // triggered it.
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji01";

                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
                    {
                        // Leaving the window rearms the latch for the next pass of this clip.
                        chufa = false;
                    }
                    break;
                // Attack 3 repeats the attack 1 pattern with puji3, started 1.1 seconds in.
                case XuanniAttack.Hero_Attack.attack3:
                    //如果是普攻3，就开始判断
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji03";

                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 0.1f || ren.GetComponent<Animation>()["gongji03"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                // Attack 4 plays puji4 from 1.28 seconds.
                case XuanniAttack.Hero_Attack.attack4:
                    //如果是普攻4，就开始判断
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.1f && ren.GetComponent<Animation>()["gongji04"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.28f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji04";


                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time < 0.1f || ren.GetComponent<Animation>()["gongji04"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                // xiren1 and xiren2 share puji5 but start it at 1.4 and 5 seconds, so they play
                // different parts of one clip.
                case XuanniAttack.Hero_Attack.xiren1:
                    //如果是修仁gongji05_1
                    if (ren.GetComponent<Animation>()["gongji05_1"].time > 0.1f && ren.GetComponent<Animation>()["gongji05_1"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji05_1";


                    }
                    else if (ren.GetComponent<Animation>()["gongji05_1"].time < 0.1f || ren.GetComponent<Animation>()["gongji05_1"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case XuanniAttack.Hero_Attack.xiren2:
                    //如果是修仁gongji05_2
                    if (ren.GetComponent<Animation>()["gongji05_2"].time > 0.1f && ren.GetComponent<Animation>()["gongji05_2"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 5f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "gongji05_2";


                    }
                    else if (ren.GetComponent<Animation>()["gongji05_2"].time < 0.1f || ren.GetComponent<Animation>()["gongji05_2"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                // houkongfan plays puji6 from 1 second, keyed to the kongzhongzhengtuo clip.
                case XuanniAttack.Hero_Attack.houkongfan:
                    //如果是修仁kongzhongzhengtuo
                    if (ren.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji6;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "kongzhongzhengtuo";


                    }
                    else if (ren.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.1f || ren.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
