/*
 * Plays combat sounds for the character in ren while its animation state is attack. Each frame it
 * reads ren's attack state and the time of the matching animation clip. On the first frame inside
 * that clip's time window it spawns a copy of the yinxiao prefab to play the swing sound; the
 * chufa latch blocks repeats until the time leaves the window. For xiaohuaiqing it also rolls a 40
 * percent voice line each time the weapon's BoxCollider turns on. Start must run first so
 * peiyin_mod exists when Update reads it.
 */
using UnityEngine;
using ralretix;

public class Xhqmuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab copied for every sound; it must carry an AudioSource and a yinxiaoover, both read
    /// right after Instantiate.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose TorveroAnimation, TorveroAttack and Animation drive every check in Update.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Latch for swing sounds: set when a sound plays inside a clip window and cleared when that
    /// clip's time is outside it. One flag serves all attack states.
    /// </summary>
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji4;
    public AudioClip zhaohuanfenshen;
    /// <summary>
    /// Built-in voice lines, one picked at random per voice; the array must hold at least one clip.
    /// </summary>
    public AudioClip[] peiyin;
    /// <summary>
    /// Latch for voice lines: set on the first frame the weapon collider is seen enabled and
    /// cleared once it is seen disabled, giving at most one voice roll per activation.
    /// </summary>
    bool chufa_pengzhuang;

    AudioClip[] peiyin_mod;//自定义模组

    /// <summary>
    /// Always allocates five slots so Update can read peiyin_mod without a mod; the slots stay null
    /// unless a mod supplies entry 61.
    /// </summary>
    void Start()
    {
        //自定义模组
        peiyin_mod = new AudioClip[5];
        if (zhuangtai.mod && WorkshopHelp.ArrWeapon[61] != null)
        {
            // Entry 61 must be a GameObject whose AudioContainer holds at least five clips; the
            // first five are copied in order.
            peiyin_mod[0] = ((GameObject)WorkshopHelp.ArrWeapon[61]).GetComponent<AudioContainer>().audioClips[0];
            peiyin_mod[1] = ((GameObject)WorkshopHelp.ArrWeapon[61]).GetComponent<AudioContainer>().audioClips[1];
            peiyin_mod[2] = ((GameObject)WorkshopHelp.ArrWeapon[61]).GetComponent<AudioContainer>().audioClips[2];
            peiyin_mod[3] = ((GameObject)WorkshopHelp.ArrWeapon[61]).GetComponent<AudioContainer>().audioClips[3];
            peiyin_mod[4] = ((GameObject)WorkshopHelp.ArrWeapon[61]).GetComponent<AudioContainer>().audioClips[4];
        }
    }
    void Update()
    {
        // Outside the attack state nothing plays and neither latch is cleared.
        if (ren.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
        {
            if (ren.name == "xiaohuaiqing")//小怀青近战音效
            {
                // Voice lines are skipped during huixue, and the latch keeps whatever value it
                // had.
                if (ren.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.huixue)
                {
                    // Rising edge: a collider left on for ten frames gives one roll, not ten.
                    if (ren.GetComponent<TorveroAttack>().wuqi.GetComponent<BoxCollider>().enabled && chufa_pengzhuang == false)
                    {
                        chufa_pengzhuang = true;
                        // Random.Range(0, 10) gives 0 to 9, and 0 to 3 pass, a 4 in 10 chance.
                        if (Random.Range(0, 10) < 4)
                        {
                            GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            yin.GetComponent<AudioSource>().clip = peiyin[Random.Range(0, peiyin.Length)];
                            //自定义模组
                            if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                            {
                                // Mod voices take over only when all five slots are filled; a
                                // partial mod keeps the built-in clip.
                                yin.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                            }
                            if (yin.GetComponent<AudioSource>().isPlaying)
                            {
                                yin.GetComponent<AudioSource>().Stop();
                            }
                            // Playback starts first and is then moved 0.08 seconds in, skipping
                            // the clip's opening.
                            yin.GetComponent<AudioSource>().Play();
                            yin.GetComponent<AudioSource>().time = 0.08f;
                            int z = Random.Range(0, 100);
                            if (z < 33)
                            {
                                yin.GetComponent<AudioSource>().pitch = 1f;
                            }
                            else if (z < 66)
                            {
                                yin.GetComponent<AudioSource>().pitch = 1f;
                            }
                            else
                            {
                                yin.GetComponent<AudioSource>().pitch = 1f;
                            }
                            // Volume scales the global zhuangtai.yinxiao, so 0.6 gives 0.9 here;
                            // minDistance 8 sets where 3D falloff begins.
                            yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            yin.GetComponent<AudioSource>().minDistance = 8;
                            yin.GetComponent<yinxiaoover>().ren = ren;
                        }
                    }
                    else if (ren.GetComponent<TorveroAttack>().wuqi.GetComponent<BoxCollider>().enabled == false)
                    {
                        chufa_pengzhuang = false;
                    }
                }
            }
            // Each case follows one pattern. Inside the clip's window with chufa clear, it spawns
            // the sound, starts it and skips into the clip, then sets volume, pitch and
            // minDistance and hands ren and the clip name to yinxiaoover. Outside the window it
            // clears chufa. A time exactly on a bound does neither.
            switch (ren.GetComponent<TorveroAttack>().state)
            {
                case TorveroAttack.Hero_Attack.attack1:
                    // The window is 0.15 to 0.35 s of gongji01. A frame at 0.2 with chufa clear
                    // plays puji1 from 0.6 s at 1.4 times the global volume; later frames up to
                    // 0.35 do nothing.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.15f && ren.GetComponent<Animation>()["gongji01"].time < 0.35f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji1;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 0.6f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        yin.GetComponent<AudioSource>().minDistance = 7f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.15f || ren.GetComponent<Animation>()["gongji01"].time > 0.35f)
                    {
                        chufa = false;
                    }
                    break;
                // attack2_1 and attack2_2 both play puji2 from 1.6 s in a 0.5 to 0.8 s window.
                // They differ in volume (1.35 against 1) and pitch (0.85 against 0.93).
                case TorveroAttack.Hero_Attack.attack2_1:
                    if (ren.GetComponent<Animation>()["gongji02_1"].time > 0.5f && ren.GetComponent<Animation>()["gongji02_1"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji2;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 1.6f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.35f;
                        yin.GetComponent<AudioSource>().pitch = 0.85f;
                        yin.GetComponent<AudioSource>().minDistance = 7f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji02_1";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02_1"].time < 0.5f || ren.GetComponent<Animation>()["gongji02_1"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                case TorveroAttack.Hero_Attack.attack2_2:
                    if (ren.GetComponent<Animation>()["gongji02_2"].time > 0.5f && ren.GetComponent<Animation>()["gongji02_2"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji2;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 1.6f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yin.GetComponent<AudioSource>().pitch = 0.93f;
                        yin.GetComponent<AudioSource>().minDistance = 7f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji02_2";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02_2"].time < 0.5f || ren.GetComponent<Animation>()["gongji02_2"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // attack2_3 times its 0.55 to 0.8 s window on the gongji02_5 clip and plays puji2
                // at pitch 1.01.
                case TorveroAttack.Hero_Attack.attack2_3:
                    if (ren.GetComponent<Animation>()["gongji02_5"].time > 0.55f && ren.GetComponent<Animation>()["gongji02_5"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji2;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 1.6f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yin.GetComponent<AudioSource>().pitch = 1.01f;
                        yin.GetComponent<AudioSource>().minDistance = 7f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji02_5";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02_5"].time < 0.55f || ren.GetComponent<Animation>()["gongji02_5"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // attack3 is the loudest swing at 1.5 times volume with minDistance 8, in a 1 to
                // 1.2 s window.
                case TorveroAttack.Hero_Attack.attack3:
                    if (ren.GetComponent<Animation>()["gongji03"].time > 1f && ren.GetComponent<Animation>()["gongji03"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji3;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 1.1f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yin.GetComponent<AudioSource>().pitch = 1f;
                        yin.GetComponent<AudioSource>().minDistance = 8f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 1f || ren.GetComponent<Animation>()["gongji03"].time > 1.2f)
                    {
                        chufa = false;
                    }
                    break;
                // attack4's window is 0.75 to 0.9 s; puji4 starts 1.2 s in, at 0.99 volume and
                // pitch 0.93.
                case TorveroAttack.Hero_Attack.attack4:
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.75f && ren.GetComponent<Animation>()["gongji04"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = puji4;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 1.2f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.99f;
                        yin.GetComponent<AudioSource>().pitch = 0.93f;
                        yin.GetComponent<AudioSource>().minDistance = 7f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time < 0.75f || ren.GetComponent<Animation>()["gongji04"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;
                // Summoning plays zhaohuanfenshen from 0.6 s when zhaohuan is between 1.7 and 1.9
                // s.
                case TorveroAttack.Hero_Attack.fenshen:
                    if (ren.GetComponent<Animation>()["zhaohuan"].time > 1.7f && ren.GetComponent<Animation>()["zhaohuan"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        GameObject yin = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yin.GetComponent<AudioSource>().clip = zhaohuanfenshen;
                        if (yin.GetComponent<AudioSource>().isPlaying)
                        {
                            yin.GetComponent<AudioSource>().Stop();
                        }
                        yin.GetComponent<AudioSource>().Play();
                        yin.GetComponent<AudioSource>().time = 0.6f;
                        yin.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        yin.GetComponent<AudioSource>().pitch = 1f;
                        yin.GetComponent<AudioSource>().minDistance = 8f;
                        yin.GetComponent<yinxiaoover>().ren = ren;
                        yin.GetComponent<yinxiaoover>().animationname = "zhaohuan";
                    }
                    else if (ren.GetComponent<Animation>()["zhaohuan"].time < 1.7f || ren.GetComponent<Animation>()["zhaohuan"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    break;
                // Other attack states make no swing sound and leave chufa untouched.
                default:
                    break;
            }
        }
    }
}
