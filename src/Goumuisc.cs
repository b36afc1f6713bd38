/*
 * Plays the dog's attack and movement sounds by polling its animation state every frame. In each
 * of three attack states it watches that attack clip's time. On the first frame inside a short
 * window it spawns a yinxiao prefab, sets its clip, volume, offset and pitch, and hands it ren and
 * the animation name; the chufa latch blocks repeats until the time leaves the window. This
 * object's own AudioSource plays piggun late in the third attack, loops goudaiji while kind 1
 * runs, and is stopped on kind 1's attack frames.
 */
using UnityEngine;
using ralretix;

public class Goumuisc : MonoBehaviour
{
    //声明对象
    public GameObject yinxiao;
    //英雄
    public GameObject ren;
    
    //声明语音bool变量
    private bool chufa;
    //声音
    public AudioClip puji1;
    public AudioClip pigjiao;
    public AudioClip piggun;
    public AudioClip pigbaozha;
    public AudioClip goudaiji;

    /// <summary>
    /// Five mod voice clips; Update uses them in place of puji1 only when all five are non-null.
    /// </summary>
    AudioClip[] peiyin_mod;

    void Start()
    {
        if (ren.GetComponent<GouCaozuo>().zhonglei == 1)
        {
            // Resources.Load with an as-cast leaves goudaiji null if the asset is absent or not an
            // AudioClip.
            goudaiji = Resources.Load("xinyinxiao/goudaiji1") as AudioClip;
            gameObject.GetComponent<AudioSource>().clip = goudaiji;
        }


        // Allocated even without a mod, so the checks in Update find null slots rather than a null
        // array.
        peiyin_mod = new AudioClip[5];

        // Slot 55 must hold a GameObject whose AudioContainer lists at least five clips.
        if (zhuangtai.mod && WorkshopHelp.ArrWeapon[55] != null)
        {
            peiyin_mod[0] = (WorkshopHelp.ArrWeapon[55] as GameObject).GetComponent<AudioContainer>().audioClips[0];
            peiyin_mod[1] = (WorkshopHelp.ArrWeapon[55] as GameObject).GetComponent<AudioContainer>().audioClips[1];
            peiyin_mod[2] = (WorkshopHelp.ArrWeapon[55] as GameObject).GetComponent<AudioContainer>().audioClips[2];
            peiyin_mod[3] = (WorkshopHelp.ArrWeapon[55] as GameObject).GetComponent<AudioContainer>().audioClips[3];
            peiyin_mod[4] = (WorkshopHelp.ArrWeapon[55] as GameObject).GetComponent<AudioContainer>().audioClips[4];
        }
    }

    void Update()
    {
        //英雄动作音效
        if (ren.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
        {
            if (ren.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack1)
            {
                // The window is 0.05 to 0.3 s into gongji01, and chufa lets only the first frame
                // inside it spawn a sound; for example, frames at 0.06, 0.08 and 0.10 give one
                // sound.
                if (ren.GetComponent<Animation>()["gongji01"].time > 0.05f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa)
                {
                    chufa = true;

                    GameObject obj = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                    if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                    {
                        // Random.Range(0, 4) on ints gives 0 to 3, so the pick is among the first
                        // four mod clips.
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                    }
                    // The clone is stopped before Play so the clip starts from the beginning;
                    // volume set after Play still applies.
                    if (obj.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();

                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                    obj.GetComponent<yinxiaoover>().ren = ren;
                    obj.GetComponent<yinxiaoover>().animationname = "gongji01";
                }
                else if (ren.GetComponent<Animation>()["gongji01"].time < 0.05f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
                {
                    // Clears the latch once the clip time leaves the window, so the next swing can
                    // sound; a time of exactly 0.05 or 0.3 hits neither branch.
                    chufa = false;
                }
            }
            else if (ren.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack2)
            {
                if (ren.GetComponent<Animation>()["gongji02"].time > 0.05f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa)
                {
                    chufa = true;

                    GameObject obj = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                    if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                    {
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                    }
                    if (obj.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();

                    // Starts 0.1 s into the clip at pitch 0.8.
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                    obj.GetComponent<yinxiaoover>().ren = ren;
                    obj.GetComponent<yinxiaoover>().animationname = "gongji02";
                }
                else if (ren.GetComponent<Animation>()["gongji02"].time < 0.05f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
            {
                // The third attack uses a narrower window, 0.05 to 0.2 s, and never uses the mod
                // clips.
                if (ren.GetComponent<Animation>()["gongji03"].time > 0.05f && ren.GetComponent<Animation>()["gongji03"].time < 0.2f && !chufa)
                {
                    chufa = true;

                    GameObject obj = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = pigjiao;
                    if (obj.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();

                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;
                    // Plays at 1.25 times the global sound volume, from 0.12 s in, at pitch 0.7.
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.25f;
                    obj.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                    obj.GetComponent<yinxiaoover>().ren = ren;
                    obj.GetComponent<yinxiaoover>().animationname = "gongji03";
                }
                else if (ren.GetComponent<Animation>()["gongji03"].time < 0.05f || ren.GetComponent<Animation>()["gongji03"].time > 0.2f)
                {
                    chufa = false;
                }
            }
        
            if (ren.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
            {
                // Past 1.3 s of gongji03, piggun restarts on the own source each time it goes
                // idle, for as long as this holds.
                if (ren.GetComponent<Animation>()["gongji03"].time > 1.3f && !gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().clip = piggun;
                    gameObject.GetComponent<AudioSource>().Play();
                }
            }

            // Runs after the piggun start above, so for kind 1 the own source is silenced in the
            // same frame.
            if (ren.GetComponent<GouCaozuo>().zhonglei == 1)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        }

        else if (ren.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.runqian)
        {
            if (ren.GetComponent<GouCaozuo>().zhonglei == 1)
            {
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().clip = goudaiji;
                    gameObject.GetComponent<AudioSource>().Play();
                    // Loop and pitch are set after Play and are not reset here when the state
                    // changes.
                    gameObject.GetComponent<AudioSource>().loop = true;
                    gameObject.GetComponent<AudioSource>().pitch = 1.15f;
                }
            }
        }
    }
}
