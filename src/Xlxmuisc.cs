/*
 * Plays the hero's sound effects and voice lines by polling the hero's animation and combat state
 * every frame. Whenever a watched animation enters a set time window, or the weapon's collider
 * switches on, it spawns a copy of a sound prefab. Start fills the clip arrays from Resources and,
 * in mod mode, from an audio container on a workshop weapon object; Update only reads those
 * arrays. Two latches keep each trigger to one sound per pass: chufa is shared by every
 * time-window check in both the hit and attack branches, and chufa_pengzhuang follows the weapon
 * collider. Each spawned object gets a clip, start offset, pitch and a volume scaled by the global
 * sound setting, and is handed the hero and, mostly, an animation name.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class Xlxmuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab instantiated for every sound; it must carry an AudioSource and a yinxiaoover
    /// component, since each spawn writes to both.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Hero object whose XlxAnimation, XlxHit, XlxAttack and Animation components are read every
    /// frame; it is also handed to each spawned sound.
    /// </summary>
    public GameObject ren; //英雄

    /// <summary>
    /// Latch for the animation-time windows. It is set when a window fires and cleared when the
    /// current clip's time lies outside its window, so one pass through a window yields at most one
    /// sound. One flag serves all hit and attack windows.
    /// </summary>
    private bool chufa;

    /// <summary>
    /// Weapon impact clip; any inspector value is replaced in Start.
    /// </summary>
    public AudioClip puji1_yin;

    /// <summary>
    /// Clip for the gongji04 window; it is set only from the inspector.
    /// </summary>
    public AudioClip gongjian;

    /// <summary>
    /// Base voice lines for attacks and the interaction. Start reloads them from Resources only
    /// when the inspector array has exactly five slots; otherwise the inspector clips are kept.
    /// </summary>
    public AudioClip[] peiyin; //普通攻击 

    /// <summary>
    /// Clip for the enter001 animation; it is set only from the inspector.
    /// </summary>
    public AudioClip enter001;

    /// <summary>
    /// Mod voice lines. All five must be non-null before they replace peiyin, so an array that is
    /// partly filled or empty leaves the base clips in use.
    /// </summary>
    private AudioClip[] peiyin_mod;

    /// <summary>
    /// Three hurt voice lines, picked at random when the hero is hit.
    /// </summary>
    private AudioClip[] shouji_peiyin;

    /// <summary>
    /// Loads the clips once. Unity runs Start before this component's first Update, so the arrays
    /// exist before Update reads them.
    /// </summary>
    void Start()
    {
        // A length other than five skips the reload; for example, a three-slot inspector array
        // keeps its three assigned clips.
        if (peiyin.Length == 5)
        {
            peiyin[0] = Resources.Load("xinyinxiao/lingxu1") as AudioClip;
            peiyin[1] = Resources.Load("xinyinxiao/lingxu2") as AudioClip;
            peiyin[2] = Resources.Load("xinyinxiao/lingxu3") as AudioClip;
            peiyin[3] = Resources.Load("xinyinxiao/lingxu4") as AudioClip;
            peiyin[4] = Resources.Load("xinyinxiao/lingxu5") as AudioClip;
        }

        puji1_yin = Resources.Load("xinyinxiao/tangdao_huikan2") as AudioClip;

        // The fixed size of three means Random.Range(0, 3) in Update yields indices 0 to 2, so
        // each of the three clips can play.
        shouji_peiyin = new AudioClip[3];
        shouji_peiyin[0] = Resources.Load("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew1") as AudioClip;
        shouji_peiyin[1] = Resources.Load("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew2") as AudioClip;
        shouji_peiyin[2] = Resources.Load("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew3") as AudioClip;

        // Allocated even when mod mode is off, so Update's null checks on peiyin_mod[0..4] always
        // have an array to read; in that case every slot stays null.
        peiyin_mod = new AudioClip[5];
        // Requires mod mode and a truthy entry at index 50. That entry is then treated as a
        // GameObject whose AudioContainer supplies its first five clips.
        if (zhuangtai.mod && ralretix.WorkshopHelp.ArrWeapon[50])
        {
            peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<ralretix.AudioContainer>()
                .audioClips[0];
            peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<ralretix.AudioContainer>()
                .audioClips[1];
            peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<ralretix.AudioContainer>()
                .audioClips[2];
            peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<ralretix.AudioContainer>()
                .audioClips[3];
            peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<ralretix.AudioContainer>()
                .audioClips[4];
        }
    }

    /// <summary>
    /// Latch for the weapon collider. It is set when an impact sound fires and cleared only once
    /// the collider is disabled, so one collider activation plays one impact.
    /// </summary>
    private bool chufa_pengzhuang = false;

    /// <summary>
    /// Runs the hit branch, then the attack branch. The hero's state equals only one enum value, so
    /// at most one branch runs. Both share the chufa latch, and each window clears it whenever its
    /// clip's time is outside the window. A latch left set by one state is therefore cleared by the
    /// next state's clip, as long as that clip starts before its window.
    /// </summary>
    void Update()
    {
        if (ren.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            if (ren.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit1) //受击动作事件1
            {
                // Window from 0.06 s to 0.2 s into beiji01; entering it with the latch clear fires
                // the roll once.
                if (ren.GetComponent<Animation>()["beiji01"].time > 0.06f &&
                    ren.GetComponent<Animation>()["beiji01"].time < 0.2f && chufa == false)
                {
                    // The latch is set before the roll. A failed roll therefore waits for the next
                    // pass through the window instead of retrying every frame.
                    chufa = true;
                    // Random.Range(0, 10) returns 0 to 9, and only 0, 1 and 2 pass, giving a 30%
                    // chance of a hurt voice per hit.
                    if (Random.Range(0, 10) < 3)
                    {
                        // The sound spawns at this component's position and rotation, not the
                        // hero's.
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Any of the three hurt lines, each equally likely.
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        // If the fresh source is already playing, it is stopped so that Play below
                        // starts the assigned clip.
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Setting time after Play seeks 0.01 s into the clip.
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        // Volume is the global sound setting times 1.58; for example, a setting of
                        // 0.5 gives 0.79.
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
                        // The spawned object is told which hero and which animation it belongs to.
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "beiji01";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji01"].time < 0.06f ||
                         ren.GetComponent<Animation>()["beiji01"].time > 0.2f)
                {
                    // Outside the window the latch clears, ready for the next beiji01 pass.
                    chufa = false;
                }
            }
            else if (ren.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit2) //受击动作事件2-趴下
            {
                // Same window, roll and settings as hit1, applied to beiji02.
                if (ren.GetComponent<Animation>()["beiji02"].time > 0.06f &&
                    ren.GetComponent<Animation>()["beiji02"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    if (Random.Range(0, 10) < 3)
                    {
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "beiji02";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji02"].time < 0.06f ||
                         ren.GetComponent<Animation>()["beiji02"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit3) //受击动作事件3
            {
                // Same window, roll and settings as hit1, applied to beiji03.
                if (ren.GetComponent<Animation>()["beiji03"].time > 0.06f &&
                    ren.GetComponent<Animation>()["beiji03"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    if (Random.Range(0, 10) < 3)
                    {
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "beiji03";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji03"].time < 0.06f ||
                         ren.GetComponent<Animation>()["beiji03"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit10) //受击动作事件10(跑步受击)
            {
                // Same window and settings as the other hits, applied to beiji10, but with a
                // higher chance of a voice.
                if (ren.GetComponent<Animation>()["beiji10"].time > 0.06f &&
                    ren.GetComponent<Animation>()["beiji10"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    // Values 0 to 3 pass, a 40% chance.
                    if (Random.Range(0, 10) < 4)
                    {
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "beiji10";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji10"].time < 0.06f ||
                         ren.GetComponent<Animation>()["beiji10"].time > 0.2f)
                {
                    chufa = false;
                }
            }
        }

        if (ren.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            // An enabled weapon BoxCollider is taken as the moment of impact. This check runs on
            // every attack-state frame, whatever the animation time.
            if (ren.GetComponent<XlxAttack>().wuqi.GetComponent<BoxCollider>().enabled) //碰撞事件
            {
                if (chufa_pengzhuang == false)
                {
                    // Latched before spawning, so the sound plays only on the first frame the
                    // collider is enabled.
                    chufa_pengzhuang = true;
                    GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_yin;
                    if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }

                    yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    // Starts 0.13 s into the impact clip.
                    yy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.13f;
                    // One roll from 0 to 99 sets the impact pitch: 0–32 gives 1, 33–65 gives 1.1
                    // and 66–99 gives 0.9, which is close to even thirds (33, 33 and 34 values).
                    // For example, a roll of 50 gives 1.1.
                    var shineng = Random.Range(0, 100);
                    if (shineng < 33)
                    {
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                    }
                    else if (shineng < 66)
                    {
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                    }
                    else
                    {
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                    }

                    // Impact volume is the setting times 1.5; for example, 0.6 gives 0.9.
                    yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                    yy.GetComponent<yinxiaoover>().ren = ren;
                    // Only attack1 and attack2 name an animation here; other attack types leave
                    // animationname unset by this code.
                    if (ren.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.attack1)
                    {
                        yy.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.attack2)
                    {
                        yy.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }

                    // A 40% chance that an attack voice goes with the impact. It is spawned as two
                    // objects that play the same clip.
                    if (Random.Range(0, 10) < 4)
                    {
                        GameObject yy2 = Instantiate(yinxiao, gameObject.transform.position,
                            gameObject.transform.rotation);
                        yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            peiyin[Random.Range(0, peiyin.Length - 1)];
                        // Mod clips replace the base pick only when Start loaded all five.
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null &&
                            peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                                peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }

                        if (yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The voice starts from the beginning of its clip.
                        yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        if (shineng < 33)
                        {
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        }
                        else if (shineng < 66)
                        {
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        }
                        else
                        {
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        }

                        // Voice volume is the setting times 1.8; for example, 0.5 gives 0.9.
                        // minDistance is 10 here and 6 on the duplicate below.
                        yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.80f;
                        yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
                        yy2.GetComponent<yinxiaoover>().ren = ren;
                        if (ren.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.attack1)
                        {
                            yy2.GetComponent<yinxiaoover>().animationname = "gongji01";
                        }
                        else if (ren.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.attack2)
                        {
                            yy2.GetComponent<yinxiaoover>().animationname = "gongji02";
                        }

                        // A second voice object replays yy2's chosen clip. It keeps the prefab's
                        // pitch and receives the hero but no animation name.
                        GameObject yy3 = Instantiate(yinxiao, gameObject.transform.position,
                            gameObject.transform.rotation);
                        yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                            yy2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip;
                        if (yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.80f;
                        yy3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        yy3.GetComponent<yinxiaoover>().ren = ren;
                    }
                }
            }
            else if (ren.GetComponent<XlxAttack>().wuqi.GetComponent<BoxCollider>().enabled == false)
            {
                // Turning the collider off re-arms the impact latch for the next swing.
                chufa_pengzhuang = false;
            }
            //judge corresponding sound
            switch (ren.GetComponent<XlxAttack>().state)
            {
                // attack1 has no timed sound here; its impact sound comes from the collider check
                // above.
                case XlxAttack.Hero_Attack.attack1: //攻击1
                    break;
                case XlxAttack.Hero_Attack.attack4: //攻击4
                    // Plays gongjian once when gongji04 is between 1.1 s and 1.25 s in, at the
                    // plain setting volume.
                    if (ren.GetComponent<Animation>()["gongji04"].time > 1.1f &&
                        ren.GetComponent<Animation>()["gongji04"].time < 1.25f && chufa == false)
                    {
                        chufa = true;
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = gongjian;
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time < 1.1f ||
                             ren.GetComponent<Animation>()["gongji04"].time > 1.25f)
                    {
                        // Outside the gongji04 window the shared latch clears.
                        chufa = false;
                    }

                    break;
                case XlxAttack.Hero_Attack.jiaohu: //成功交互声音
                    // Interaction success: the window is 0.1 s to 0.3 s into jiaohu_chenggong. It
                    // plays peiyin[0] or, when all five mod clips exist, a random mod clip.
                    if (ren.GetComponent<Animation>()["jiaohu_chenggong"].time > 0.1f &&
                        ren.GetComponent<Animation>()["jiaohu_chenggong"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin[0];
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null &&
                            peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip =
                                peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }

                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Volume is the setting times 1.4.
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "jiaohu_chenggong";
                    }
                    else if (ren.GetComponent<Animation>()["jiaohu_chenggong"].time < 0.1f ||
                             ren.GetComponent<Animation>()["jiaohu_chenggong"].time > 0.3f)
                    {
                        chufa = false;
                    }

                    break;
                case XlxAttack.Hero_Attack.enter001:
                    // Entrance window from 0.5 s to 0.7 s into enter001. The clip plays at 0.6
                    // times the setting, with minDistance 6 and pitch 0.9.
                    if (ren.GetComponent<Animation>()["enter001"].time > 0.5f &&
                        ren.GetComponent<Animation>()["enter001"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject yy = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = enter001;
                        if (yy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        yy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        yy.GetComponent<yinxiaoover>().ren = ren;
                        yy.GetComponent<yinxiaoover>().animationname = "enter001";
                    }
                    else if (ren.GetComponent<Animation>()["enter001"].time > 0.7f ||
                             ren.GetComponent<Animation>()["enter001"].time < 0.5f)
                    {
                        // The same reset rule, with the comparisons written in the opposite order.
                        chufa = false;
                    }

                    break;
            }
        }
    }
}
