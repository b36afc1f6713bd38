/*
 * Plays attack sound effects and voice lines for a character by polling its attack state and
 * animation time every frame. Update reads the state from PersonAnimation_nv1 and PersonAttack_nv1
 * on ren. When the current attack animation's time enters a fixed window, it rolls dice and spawns
 * a copy of the yinxiao prefab, whose AudioSource plays the chosen clip. One chufa flag, shared by
 * the timed cases, latches on entering a window so each pass fires once. It clears when the time
 * leaves the window or on a hit. The huo3_2 attack instead plays through this object's own
 * AudioSource, which Update also mutes, re-pitches and stops.
 */
using UnityEngine;

/// <summary>
/// The object this sits on needs an AudioSource. ren needs caozuo_nv1, PersonAnimation_nv1,
/// PersonAttack_nv1 and Animation components, because Update fetches each of them every frame and
/// uses the result directly.
/// </summary>
public class Personmuiscpeiyin_nv1 : MonoBehaviour
{

    /// <summary>
    /// Prefab instantiated for each one-shot sound. It needs an AudioSource and a
    /// yinxiaoover_peiyin component, since both are configured right after Instantiate.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose components drive every decision here. The same reference is copied into each
    /// spawned sound's yinxiaoover_peiyin.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Latch for the current trigger window. It is set when a window is entered, so later frames
    /// inside that window cannot spawn again. It is cleared when the animation time is seen outside
    /// the window, or on a hit. It starts false, so the first window reached can fire.
    /// </summary>
    bool chufa;
    /// <summary>
    /// Clips assigned in the Inspector. The switch below maps them to attacks, but not always by
    /// matching name: attack2 plays putonggongji3, while attack3 and zhengtuo both play
    /// putonggongji2.
    /// </summary>
    public AudioClip putonggongji1, putonggongji2, putonggongji3, qishou1, qishou2, bing1, bing2, bing3, huo1, huo2, huo3, huo3yubei, dazhao, dazhao1;

    /// <summary>
    /// Four voice lines loaded in Start. One is picked at random when the talk roll beats jilvtalk.
    /// </summary>
    AudioClip zhandoushuohua1, zhandoushuohua2, zhandoushuohua3, zhandoushuohua4;

    /// <summary>
    /// Chance out of ten that an attack window spawns a sound. Random.Range(0, 10) returns an int
    /// from 0 to 9, so &lt; 3 passes for 0, 1 and 2, which is 30%.
    /// </summary>
    int jilv = 3;
    /// <summary>
    /// Chance out of ten that a spawned sound keeps the attack's own clip instead of a voice line:
    /// 0 to 6 pass, which is 70%. This only matters when maincc.gamenum is 2, since any other value
    /// takes the clip branch regardless of the roll. With jilv at 3, a voice line plays on 0.3 ×
    /// 0.3 = 9% of the windows that use both rolls.
    /// </summary>
    int jilvtalk = 7;
    /// <summary>
    /// Set to 1 once huo3 has been started during huo3_2, so it is not started again after it ends.
    /// It is reset to 0 on every frame spent in huo3_1.
    /// </summary>
    int numhuopd;
    /// <summary>
    /// Roll from 0 to 9 taken on huo3_1 frames and read during huo3_2; below 4 (40%) the huo3 sound
    /// plays. It keeps its last value between attacks and starts at 0, so a huo3_2 reached without
    /// a huo3_1 first passes the check.
    /// </summary>
    int suijihuo3;

    // Use this for initialization
    void Start()
    {
        // Resources.Load returns null when nothing is at the path, and the as cast yields null for
        // a non-AudioClip asset. In either case the field stays null and a spawned copy given it
        // gets a null clip.
        zhandoushuohua1 = Resources.Load("peiyin/nv1/zhandou1") as AudioClip;
        zhandoushuohua2 = Resources.Load("peiyin/nv1/zhandou2") as AudioClip;
        zhandoushuohua3 = Resources.Load("peiyin/nv1/zhandou3") as AudioClip;
        zhandoushuohua4 = Resources.Load("peiyin/nv1/zhandou4") as AudioClip;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs before the caozuo_nv1 check, so this object's own source is muted whenever
        // zhuangtai.ui is set, even while control is off. Only this object's AudioSource is
        // toggled; copies already spawned from yinxiao are not touched here.
        if (zhuangtai.ui)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
        // With caozuo_nv1 disabled, the rest of the frame is skipped, including the stop checks at
        // the end. chufa and any clip already playing keep their state until it is enabled again.
        if (ren.GetComponent<caozuo_nv1>().enabled == false)
        {
            return;
        }
        // Sounds are chosen only in the attack state. The hit state below cuts sound and clears
        // the latch, and any other state goes straight to the final stop checks.
        if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
        {
            // Ties this object's own source to game speed, so timeScale 0.5 gives pitch 0.5;
            // spawned copies are not re-pitched. In huo3_2, with a passing roll, the pitch is set
            // back to 1 later in the same frame.
            gameObject.GetComponent<AudioSource>().pitch = Time.timeScale;
            // Each timed case reads the Animation state named for the attack and compares its time
            // in seconds with an open window such as (0.4, 0.6). A case fires when the time is
            // inside the window and chufa is false, and clears chufa once the time is outside. A
            // time exactly on a bound does neither.
            switch (ren.GetComponent<PersonAttack_nv1>().state)
            {
                case PersonAttack_nv1.Hero_Attack.attack1:
                    // Trace for the 0.4 to 0.6 window: a frame at 0.45 sets chufa and rolls. At
                    // 0.52 nothing happens because chufa is set. At 0.63 chufa is cleared, ready
                    // for the next swing.
                    if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.4f && ren.GetComponent<Animation>()["putonggongji1"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        // The roll happens once per window entry. chufa is already set by now, so
                        // a failed roll is not retried until the time has left the window and come
                        // back.
                        if (Random.Range(0, 10) < jilv)
                        {
                            // The copy is placed at this object's position and rotation. It is not
                            // stored here, so nothing in this class reaches it again after this
                            // block.
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                            // Plain attacks use zhuangtai.yinxiao unchanged as the volume.
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                            // The spawned component is told which character and which animation
                            // name this sound belongs to.
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji1";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji1"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.attack2:
                    // A wider window than attack1, from 0.2 to 0.6.
                    if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji2"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji2";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji2"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.zhengtuo:
                    // zhengtuo has no jilv roll, so every pass through its 0.5 to 0.7 window
                    // spawns a sound.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.5f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                        a.GetComponent<yinxiaoover_peiyin>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.7f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.attack3:
                    // Window from 0.3 to 0.6 on putonggongji3.
                    if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji3"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji3";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji3"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.qishou1:
                    // The qishou1 state is timed on the kangjuhuohuan animation, and its effect
                    // clip is qishou2.
                    if (ren.GetComponent<Animation>()["kangjuhuohuan"].time > 0.36f && ren.GetComponent<Animation>()["kangjuhuohuan"].time < 0.66f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            // Because of the ||, the voice-line branch is only reachable when
                            // maincc.gamenum equals 2. In that mode, rolls 0 to 6 keep the effect
                            // clip and rolls 7 to 9 pick a voice line.
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qishou2;
                                // Effect clips in this and the following cases sit 0.5 above the
                                // base volume, so yinxiao 0.4 gives 0.9.
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;

                            }
                            else
                            {
                                // Voice lines get a further 0.3, so yinxiao 0.4 gives 1.2. They
                                // are also flagged with zhandoupeiyin on the spawned component.
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                // Random.Range(0, 4) yields 0 to 3, so each of the four lines has
                                // an equal chance and exactly one branch below assigns the clip.
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            // animationname is the animation the window was measured on,
                            // kangjuhuohuan, not the attack state's name.
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "kangjuhuohuan";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["kangjuhuohuan"].time > 0.66f || ren.GetComponent<Animation>()["kangjuhuohuan"].time < 0.36f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.qishou2:
                    // qishou2 is timed on bingwu over a short 0.15 to 0.35 window and uses the
                    // qishou1 clip.
                    if (ren.GetComponent<Animation>()["bingwu"].time > 0.15f && ren.GetComponent<Animation>()["bingwu"].time < 0.35f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qishou1;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                                // The effect clip is given a start offset of 0.8 seconds before
                                // Play is called.
                                a.GetComponent<AudioSource>().time = 0.8f;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            // As in the qishou1 case, the name passed on is the measured
                            // animation, bingwu.
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "bingwu";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["bingwu"].time > 0.35f || ren.GetComponent<Animation>()["bingwu"].time < 0.15f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bing1:
                    // The three bing attacks follow the qishou1 pattern, each with its own clip
                    // and window: bing1 0.4 to 0.6, bing2 0.3 to 0.5, bing3 0.4 to 0.6.
                    if (ren.GetComponent<Animation>()["bing1"].time > 0.4f && ren.GetComponent<Animation>()["bing1"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing1;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "bing1";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["bing1"].time > 0.6f || ren.GetComponent<Animation>()["bing1"].time < 0.4f)
                    {
                        chufa = false;
                    }

                    break;
                case PersonAttack_nv1.Hero_Attack.bing2:
                    // Window from 0.3 to 0.5 on bing2.
                    if (ren.GetComponent<Animation>()["bing2"].time > 0.3f && ren.GetComponent<Animation>()["bing2"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing2;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "bing2";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["bing2"].time > 0.5f || ren.GetComponent<Animation>()["bing2"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bing3:
                    // Window from 0.4 to 0.6 on bing3.
                    if (ren.GetComponent<Animation>()["bing3"].time > 0.4f && ren.GetComponent<Animation>()["bing3"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing3;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().time = 0;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "bing3";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["bing3"].time > 0.6f || ren.GetComponent<Animation>()["bing3"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.huo1:
                    // Window from 0.3 to 0.6 on huo1.
                    if (ren.GetComponent<Animation>()["huo1"].time > 0.3f && ren.GetComponent<Animation>()["huo1"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        if (Random.Range(0, 10) < jilv)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = huo1;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                                // huo1's effect clip is given a start offset of 2 seconds before
                                // Play.
                                a.GetComponent<AudioSource>().time = 2;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "huo1";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["huo1"].time > 0.6f || ren.GetComponent<Animation>()["huo1"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.zhongjie:
                    // zhongjie is timed on zhongjieji_dimian over 0.6 to 0.8.
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        // A fixed 8 replaces jilv here, so rolls 0 to 7 pass: 80% instead of 30%.
                        if (Random.Range(0, 10) < 8)
                        {
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
                            {
                                // The finisher spawns huo3 on a copy, unlike huo3_2, which plays
                                // huo3 on this object's own source.
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = huo3;
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f;
                                a.GetComponent<AudioSource>().time = 0;
                            }
                            else
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1 + 0.5f + 0.3f;
                                a.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
                                int i = Random.Range(0, 4);
                                if (i == 0)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
                                }
                                else if (i == 1)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
                                }
                                else if (i == 2)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
                                }
                                else if (i == 3)
                                {
                                    a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
                                }
                            }
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                            // The name passed on is the measured animation, zhongjieji_dimian.
                            a.GetComponent<yinxiaoover_peiyin>().animationname = "zhongjieji_dimian";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.8f || ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.huo3_1:
                    // huo3_1 only prepares huo3_2. It clears the started flag and rolls again on
                    // every frame spent in this state, so the value huo3_2 sees is the roll from
                    // the last huo3_1 frame.
                    numhuopd = 0;
                    suijihuo3 = Random.Range(0, 10);

                    break;
                case PersonAttack_nv1.Hero_Attack.huo3_2:
                    // On a roll of 0 to 3 (40%), huo3 plays on this object's own source. On 4 to
                    // 9, huo3_2 makes no sound from this script.
                    if (suijihuo3 < 4)
                    {
                        // The clip is assigned every frame. This also arms the huo3 stop check at
                        // the end of Update for this source.
                        gameObject.GetComponent<AudioSource>().clip = huo3;
                        // numhuopd limits Play to one start per huo3_1 to huo3_2 sequence. Once
                        // the clip stops, by ending or by the 3 second cap, isPlaying turns false
                        // but numhuopd is still 1, so it does not restart.
                        if (gameObject.GetComponent<AudioSource>().isPlaying == false && numhuopd == 0)
                        {
                            numhuopd = 1;
                            gameObject.GetComponent<AudioSource>().Play();
                            gameObject.GetComponent<AudioSource>().time = 0;
                        }
                        // Caps the sound at 3 seconds of clip time.
                        if (gameObject.GetComponent<AudioSource>().time > 3)
                        {
                            gameObject.GetComponent<AudioSource>().Stop();
                        }
                        // Pitch 1 overrides the timeScale pitch set at the top of the attack
                        // branch. That branch runs first on every frame, so huo3 ends each frame
                        // at normal pitch even in slowed time.
                        gameObject.GetComponent<AudioSource>().pitch = 1;
                        // 0.8 × yinxiao, so 0.5 gives 0.4.
                        gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.dazhao1_1:
                    // dazhao1_1 has two cue windows in binghuodazhao: 1.4 to 1.6 for dazhao and
                    // 6.0 to 6.2 for dazhao1. Both share the one chufa latch.
                    if (ren.GetComponent<Animation>()["binghuodazhao"].time > 1.4f && ren.GetComponent<Animation>()["binghuodazhao"].time < 1.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().time = 0;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                        a.GetComponent<yinxiaoover_peiyin>().animationname = "binghuodazhao";
                    }
                    else if (ren.GetComponent<Animation>()["binghuodazhao"].time > 6f && ren.GetComponent<Animation>()["binghuodazhao"].time < 6.2f && chufa == false)
                    {
                        // The second cue can fire only because chufa was cleared in the gap
                        // between the windows. For example, frames at 1.5 fire, 3.0 clears, 6.1
                        // fires again.
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao1;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Both cues use 0.8 × yinxiao and pass the same animation name,
                        // binghuodazhao.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        a.GetComponent<yinxiaoover_peiyin>().ren = ren;
                        a.GetComponent<yinxiaoover_peiyin>().animationname = "binghuodazhao";
                    }
                    else if (ren.GetComponent<Animation>()["binghuodazhao"].time < 1.4f || (ren.GetComponent<Animation>()["binghuodazhao"].time > 1.6f && ren.GetComponent<Animation>()["binghuodazhao"].time < 6f || ren.GetComponent<Animation>()["binghuodazhao"].time > 6.2f))
                    {
                        // Clears chufa whenever the time is outside both windows: below 1.4,
                        // between 1.6 and 6, or above 6.2. Inside the parentheses, && binds
                        // tighter than ||.
                        chufa = false;
                    }
                    break;
                default:

                    break;
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            // A hit cuts this object's own sound and clears the latch, so the next attack's first
            // window can fire. Spawned copies are not stopped here.
            gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }
        // Runs in every state once control is enabled. Animation.IsPlaying checks the named
        // animation, so the own source is stopped whenever its clip is qishou2 and bingdunfangyu
        // is not playing.
        if(!ren.GetComponent<Animation>().IsPlaying("bingdunfangyu") && gameObject.GetComponent<AudioSource>().clip == qishou2)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        // Ends huo3 on this object's source as soon as the huo3_2 animation is no longer playing,
        // so the sound stops with the animation even before the 3 second cap.
        if (!ren.GetComponent<Animation>().IsPlaying("huo3_2") && gameObject.GetComponent<AudioSource>().clip == huo3)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
    }
}
