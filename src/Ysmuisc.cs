/*
 * Plays attack sounds in step with the attack animation of the object held in ren. Each frame,
 * while ren's YsAnimation is in attack, it reads which YsAttack move is active and samples that
 * clip's playback time. When the time enters the move's window, it spawns a copy of the yinxiao
 * prefab at this object, loads the move's clip into the copy's AudioSource and starts it at a
 * per-move offset. It then passes ren and the animation name to the copy's yinxiaoover component.
 * The chufa flag makes each window fire once per pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ysmuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab copied once per sound; the copy must carry an AudioSource and a yinxiaoover
    /// component, since both are fetched without null checks.
    /// </summary>
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// All three moves share this one flag, so it is cleared only by the else-branch of whichever
    /// move is active.
    /// </summary>
    bool chufa;//播放过了的布尔值
    public AudioClip puji1, puji2, puji3;//声音


    void Start()
    {
       
    }


    void Update()
    {
        if(ren.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)//判断是否攻击中
        {
            switch(ren.GetComponent<YsAttack>().state)//判断是哪个动作
            {
                case YsAttack.Hero_Attack.attack1://第一武攻击
                    // The window is strictly between 0.4 and 0.6 seconds of gongji01. Example: at
                    // 0.45 the sound spawns and chufa becomes true, frames at 0.5 do nothing, and
                    // at 0.65 the else-branch clears chufa so the next swing can fire. At exactly
                    // 0.4 or 0.6 neither branch runs and chufa keeps its value.
                    if(ren.GetComponent<Animation>()["gongji01"].time>0.4f && ren.GetComponent<Animation>()["gongji01"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao02 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);//创造特效
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;//改变音效
                        if (yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)//如果正在播放，化为停止
                        {
                            yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            
                        }
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();//播放
                        // The offset is written after Play, so the clip runs from that position;
                        // the second and third moves use 2.6 and 0.6 seconds instead of 0.
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;//重置时间为0
                        // Volume is read from the shared value zhuangtai.yinxiao once, at spawn
                        // time.
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;//设置音量
                        // The copy gets ren and the clip name so its yinxiaoover component can
                        // follow the same animation.
                        yinxiao02.GetComponent<yinxiaoover>().ren = ren;//告诉音响自己是谁
                        yinxiao02.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if(ren.GetComponent<Animation>()["gongji01"].time < 0.4f || ren.GetComponent<Animation>()["gongji01"].time > 0.6f)//小于0.4或者大于0.6之间停止
                    {
                        chufa = false;//重置为false
                    }
                    break;

                case YsAttack.Hero_Attack.attack2://第二武攻击
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.4f && ren.GetComponent<Animation>()["gongji02"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao02 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();

                        }
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;//少听一点
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        yinxiao02.GetComponent<yinxiaoover>().ren = ren;
                        yinxiao02.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time < 0.4f || ren.GetComponent<Animation>()["gongji02"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;

                case YsAttack.Hero_Attack.attack3://第三武攻击，开枪
                    // The shot sounds later in the move, between 1.9 and 2.2 seconds of gongji03,
                    // and the else-branch below uses the same bounds to re-arm.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 1.9f && ren.GetComponent<Animation>()["gongji03"].time < 2.2f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao02 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();

                        }
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
                        yinxiao02.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        yinxiao02.GetComponent<yinxiaoover>().ren = ren;
                        yinxiao02.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 1.9f || ren.GetComponent<Animation>()["gongji03"].time > 2.2f)
                    {
                        chufa = false;
                    }
                    break;




            }
        }
    }
}
