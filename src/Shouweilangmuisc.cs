/*
 * Plays an attack sound at a fixed point in the character's attack1 animation. Each frame it
 * checks whether ren is in the attack state with attack1 and whether clip gongji01 is between 0.45
 * and 0.6 seconds. On the first frame inside that window it spawns two copies of the yinxiao
 * prefab. Each copy plays puji1 from 0.52 seconds at the volume in zhuangtai.yinxiao, and is given
 * ren and the clip name. The chufa flag limits this to one trigger per pass through the window.
 */
using UnityEngine;

public class Shouweilangmuisc:MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;//人物

    /// <summary>
    /// This is set when the sound fires inside the window and cleared once the clip time leaves it,
    /// so one pass fires once.
    /// </summary>
    private bool chufa;

    public AudioClip puji1;
    public AudioClip puji2;
    void Start()
    {

    }
    void Update()
    { 
        if (ren.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<ShouweilangAttack>().state)
            {
                case ShouweilangAttack.Hero_Attack.attack1:
                    // Both bounds are strict, so a clip time of exactly 0.45 or 0.6 does not fire.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.45f && ren.GetComponent<Animation>()["gongji01"].time < 0.6f && !chufa)
                    {
                        chufa = true;

                        // Two instances are spawned with identical settings, so two sources play
                        // puji1 at the same moment.
                        GameObject obj = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (obj.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The seek is set after Play, so playback continues from 0.52 seconds into
                        // the clip.
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.52f;
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        obj.GetComponent<yinxiaoover>().ren = ren;
                        obj.GetComponent<yinxiaoover>().animationname = "gongji01";

                        GameObject obj1 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                        obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.52f;
                        obj1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        obj1.GetComponent<yinxiaoover>().ren = ren;
                        obj1.GetComponent<yinxiaoover>().animationname = "gongji01";

                    }
                    else if(ren.GetComponent<Animation>()["gongji01"].time < 0.45f || ren.GetComponent<Animation>()["gongji01"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                default:
                    break;
            }

        }
        else
        {

        }
    }
}
