/*
 * Plays attack sounds for the character in ren while its JsgongAnimation is in attack and
 * JsgongAttack is in attack1. It spawns a copy of yinxiao playing puji1 while gongji01 is between
 * 0.1 and 0.3 s, and puji1_yin between 1.8 and 2 s. The chufa flag limits each window to one
 * sound. Each spawned object gets ren and the clip name through yinxiaoover.
 */
using UnityEngine;
/// <summary>
/// 角色音乐控制
/// </summary>
public class Jsgongmuisc : MonoBehaviour
{

    public GameObject yinxiao;


    public GameObject ren;

    /// <summary>
    /// Set when a window fires and cleared only by the else-if branch, which needs attack1 and a
    /// time outside both windows. Its value therefore persists while the character is in any other
    /// state.
    /// </summary>
    bool chufa; 

    public AudioClip puji1;

    public AudioClip puji1_yin;
    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if (ren.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack)//攻击音乐
        {
            switch (ren.GetComponent<JsgongAttack>().state)
            {
                case JsgongAttack.Hero_Attack.attack1:
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The volume is applied right after Play, taken from zhuangtai.yinxiao.
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yinxiao2.GetComponent<yinxiaoover>().ren = ren;
                        yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    // Chained with the clear below. At time 0.2, the first window fires, this test
                    // fails, and the else-if also fails, so chufa stays set until the time passes
                    // 0.3.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 1.8f && ren.GetComponent<Animation>()["gongji01"].time < 2f && !chufa)
                    {
                        chufa = true;
                        GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_yin;
                        if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yinxiao2.GetComponent<yinxiaoover>().ren = ren;
                        yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f ||
                        (ren.GetComponent<Animation>()["gongji01"].time > 0.3f && ren.GetComponent<Animation>()["gongji01"].time < 1.8f) ||
                            ren.GetComponent<Animation>()["gongji01"].time > 2f)
                    {
                        chufa = false;
                    }
                    break;
                default:
                    break;
            }


        }
    }
}
