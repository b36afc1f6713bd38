/*
 * Plays the player character's sound effects by polling the state and animation clock of ren on
 * every frame. Update reads the hero state from PersonAnimation_nan2 and, during attacks, the
 * sub-state from PersonAttack_nan2. It then checks whether the matching animation's time lies
 * inside a fixed window, and the first frame inside a window spawns a copy of the yinxiao prefab,
 * whose AudioSource plays the clip for that moment. One latch field, chufa, makes each window fire
 * once and is cleared when the time leaves the window. Running, dashing, charging and the dodge
 * play on this object's own AudioSource instead, and a cleanup block at the end of Update stops
 * the three looped ones when their animation is no longer playing.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on its own GameObject for the looped sounds and the dodge sound. ren must
/// carry PersonAnimation_nan2, PersonAttack_nan2 and an Animation component that holds every clip
/// name read in Update, because each lookup reads .time straight from the returned state.
/// </summary>
public class Personmuisc_nan2 : MonoBehaviour {

    /// <summary>
    /// Prefab cloned for every one-shot sound. Each clone is placed at this object's position and
    /// rotation, and it must carry both an AudioSource and a yinxiaoover component, because both
    /// are fetched and written right after Instantiate.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// The character whose states and animation times drive almost every choice in Update; each
    /// spawned clone also receives it through yinxiaoover.ren.
    /// </summary>
    public GameObject ren;//person对象

    //玩家主角音效
    public AudioClip putonggongji1;//普通攻击1
    /// <summary>
    /// Played once per attack2 pass, inside the 0.3 to 0.5 s window of putonggongji02, at 80
    /// percent of zhuangtai.yinxiao.
    /// </summary>
    public AudioClip putonggongji2;//普通攻击2
    /// <summary>
    /// Played inside the 0.4 to 0.6 s window of putonggongji03, later in its clip than the first
    /// two strikes are in theirs.
    /// </summary>
    public AudioClip putonggongji3;//普通攻击3
    /// <summary>
    /// These six clips share one trailing comment but are six separate sounds. The dmhuali1 case
    /// plays them in order from six windows of dimianhualijineng1, starting at roughly 0.2, 0.8,
    /// 1.1, 1.4, 1.7 and 2.4 s.
    /// </summary>
    public AudioClip putongbbianzhao1;//地面华丽技能1
    public AudioClip putongbbianzhao2;//地面华丽技能1
    public AudioClip putongbbianzhao3;//地面华丽技能1
    public AudioClip putongbbianzhao4;//地面华丽技能1
    public AudioClip putongbbianzhao5;//地面华丽技能1
    public AudioClip putongbbianzhao6;//地面华丽技能1
    /// <summary>
    /// The single sound of the dmhuali2 case, fired in the 0.1 to 0.3 s window of dimianhuali2.
    /// </summary>
    public AudioClip huali2;//地面华丽技能2
    /// <summary>
    /// Unlike most clips, this one plays on this object's own AudioSource in the miss case, at 40
    /// percent volume and with the pitch that follows Time.timeScale.
    /// </summary>
    public AudioClip duoshan;//躲闪 
    /// <summary>
    /// Reused by two cases, qishou2 and dmshangtiao2, which time it against the dimianqishou and
    /// kongzha animations respectively.
    /// </summary>
    public AudioClip qishou2;//地面起手攻击
    /// <summary>
    /// Played by the dmyuancheng_yuandi case in the 0.1 to 0.3 s window of the pinggou animation.
    /// </summary>
    public AudioClip pinggou;//地面平勾拳
    /// <summary>
    /// Played by the dmzhongji case during 0.5 to 0.7 s of dimianshangtiao.
    /// </summary>
    public AudioClip shangtiao;//上挑
    /// <summary>
    /// Played both as the second sound of the attack5 counter (0.5 to 0.7 s of fanji) and on the
    /// xiapiluodi landing, where the clone starts 0.1 s into the clip.
    /// </summary>
    public AudioClip xiapi;//地面下劈
    /// <summary>
    /// Also used by the kongmiss case, which seeks to 0.9 s so that only the later part of the clip
    /// is heard.
    /// </summary>
    public AudioClip dazhao1;//盖世一斩开始
    /// <summary>
    /// Second part of the dazhao1 sequence, fired by dazhao1_2 during 0.1 to 0.3 s of the dazhao2
    /// animation.
    /// </summary>
    public AudioClip dazhao2;//盖世一斩劈到头
    public AudioClip dazhao3;//盖世一斩结束
    /// <summary>
    /// Started 0.52 s into the clip by the dazhao1_4 case, during 0.5 to 0.7 s of dazhao2new.
    /// </summary>
    public AudioClip chaoda;//盖世一斩以及空中大招超大剑气效果
    /// <summary>
    /// Shared by dmzhongji3 and by all three hits of zhongjie. Each use seeks a little past the
    /// start of the clip, between 0.10 and 0.12 s.
    /// </summary>
    public AudioClip zhongji;//钟击系列第一击的点击声
    /// <summary>
    /// Held on this object's own AudioSource for as long as the dmzhongji2 sub-state lasts, and
    /// stopped by the cleanup block once dimianzhongji1-xuli is no longer playing.
    /// </summary>
    public AudioClip zhongjixuli;//钟击系列蓄力状态
    /// <summary>
    /// Played by kongattack1 during 0.1 to 0.3 s of kongzhongputong1; kzgongji2 pairs with
    /// kongattack2 and kongzhongputong2 in the same window.
    /// </summary>
    public AudioClip kzgongji1;//空中普通攻击1
    public AudioClip kzgongji2;//空中普通攻击2
    /// <summary>
    /// Played by kongattack3 from 0.15 s into the clip, timed against kongputonggongji3.
    /// </summary>
    public AudioClip kzgongjibianzhao;//空中普通攻击变招
    /// <summary>
    /// Looped by hand on this object's own AudioSource: the run branch rewinds it to 0 once
    /// playback passes 2.38 s, so only that leading stretch is heard.
    /// </summary>
    public AudioClip run;//奔跑
    /// <summary>
    /// Looped by hand between 0.02 s and 2.4 s at pitch 1.5 for as long as the chongfeng state
    /// lasts.
    /// </summary>
    public AudioClip chongfeng;//突进
    /// <summary>
    /// Played when jumpqitiao is the animation actually playing, in its 0.15 to 0.35 s window, with
    /// the clone seeking to 0.1 s.
    /// </summary>
    public AudioClip jump;//起跳 
    /// <summary>
    /// Played on jumpluodi between 0.06 and 0.3 s of that animation, starting 0.30 s into the clip.
    /// </summary>
    public AudioClip luodi;//落地
    /// <summary>
    /// The first sound of the attack5 counter, played in the 0.1 to 0.3 s window of fanji.
    /// </summary>
    public AudioClip fangyu;//反击防御
    /// <summary>
    /// Chosen instead of jump when the jumpqitiao state is active but the jumpqitiao animation is
    /// not the one playing; its timing comes from chongfengqitiao.
    /// </summary>
    public AudioClip chongfengtiao;//突进起跳

    /// <summary>
    /// Played by the zhengtuo case at 95 percent volume, in the 0.45 to 0.6 s window of the
    /// zhengtuo animation.
    /// </summary>
    public AudioClip zhengtuo;//正拖

    // Use this for initialization
    void Start () {

       

    }
	
	// Update is called once per frame
	void Update () {

        //游戏中（还没进入UI界面）时播放游戏内声音
        if (zhuangtai.ui)
        {
            // Only this object's AudioSource follows zhuangtai.ui. Clones already spawned from
            // yinxiao keep playing, and the state checks below still run and can spawn new clones
            // while the UI flag is set.
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            // Re-enabled on every frame the UI flag is clear, before any branch below assigns or
            // plays a clip on it.
            gameObject.GetComponent<AudioSource>().enabled = true;
        }

        #region 显示攻击状态下的音效
        // The outer if/else chain handles at most one hero state per frame: attack, xiapiluodi,
        // run, chongfeng, jumpqitiao, jumpluodi or hit. Any other state plays nothing here and
        // falls through to the cleanup block.
        if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
        {
            //播放音效的速度与时间同步速度
            gameObject.GetComponent<AudioSource>().pitch = Time.timeScale;

            // The pitch set just above changes only this object's AudioSource, which the miss case
            // plays on. Clones keep the prefab's pitch unless a case sets it, and dmzhongji2
            // resets this source's pitch to 1.0 later in the same frame.
            switch (ren.GetComponent<PersonAttack_nan2>().state)
            { 
                //地面攻击系列
                case PersonAttack_nan2.Hero_Attack.attack1://第一刀
                    // Pattern shared by almost every case: when the clip time is strictly inside
                    // the window and chufa is false, set chufa, clone yinxiao, assign and play the
                    // clip, then set volume and tell yinxiaoover which character and animation the
                    // clone belongs to. At 60 fps a 0.1 to 0.3 s window covers about 12 frames,
                    // but only the first of them spawns a clone.
                    if (ren.GetComponent<Animation>()["putonggongji01"].time > 0.1f && ren.GetComponent<Animation>()["putonggongji01"].time < 0.3f && chufa == false)
                    {
                        // Latched before spawning so that the remaining frames of the same window
                        // skip this block.
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Calling GetComponent on a component looks on that component's own
                        // GameObject, so the doubled call reaches the clone's single AudioSource.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Full effect volume; zhuangtai.yinxiao is read again for each clone, so a
                        // volume change affects only sounds spawned after it.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao; 
                        go.GetComponent<yinxiaoover>().ren = ren;
                        // Must be the same clip name that the window above tests, here
                        // putonggongji01.
                        go.GetComponent<yinxiaoover>().animationname = "putonggongji01";
                    }
                    // Both tests use strict bounds, so a time of exactly 0.1 or 0.3 neither fires
                    // nor clears the latch. The latch clears on the first frame outside that band,
                    // which re-arms the window when the clip starts over.
                    if (ren.GetComponent<Animation>()["putonggongji01"].time > 0.3f || ren.GetComponent<Animation>()["putonggongji01"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.attack2://第二刀
                    // Same single-window pattern as attack1, moved to 0.3 to 0.5 s of
                    // putonggongji02.
                    if (ren.GetComponent<Animation>()["putonggongji02"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji02"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Scaled to 80 percent: with zhuangtai.yinxiao at 1.0 the clone plays at
                        // 0.8.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "putonggongji02";
                    }
                    // The reset band mirrors the trigger band, using 0.3 and 0.5 instead of 0.1
                    // and 0.3.
                    if (ren.GetComponent<Animation>()["putonggongji02"].time > 0.5f || ren.GetComponent<Animation>()["putonggongji02"].time < 0.3f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.attack3://第三刀劈
                    // The third strike waits until 0.4 s of putonggongji03 and fires before 0.6 s.
                    if (ren.GetComponent<Animation>()["putonggongji03"].time > 0.4f && ren.GetComponent<Animation>()["putonggongji03"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "putonggongji03";
                    }
                    // Re-arms below 0.4 or above 0.6 s of putonggongji03.
                    if (ren.GetComponent<Animation>()["putonggongji03"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji03"].time < 0.4f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.attack5://反击
                    // First of two windows in fanji. Both windows write the same chufa, so the
                    // reset test after them has to leave a gap between the windows.
                    if (ren.GetComponent<Animation>()["fanji"].time > 0.1f && ren.GetComponent<Animation>()["fanji"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = fangyu;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "fanji";
                    }
                    // Second window, 0.5 to 0.7 s, plays xiapi. It can fire only if some frame in
                    // the 0.3 to 0.5 s gap has already cleared the latch.
                    if (ren.GetComponent<Animation>()["fanji"].time > 0.5f && ren.GetComponent<Animation>()["fanji"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiapi;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        // Both fanji clones report the same animation name, even though they play
                        // different clips.
                        go.GetComponent<yinxiaoover>().animationname = "fanji";
                    }

                    // The latch clears in the three gaps: below 0.1, between 0.3 and 0.5, and
                    // above 0.7. Example: frames at 0.28, 0.36 and 0.52 s fire fangyu, clear, then
                    // fire xiapi; if a frame steps from 0.28 straight to 0.52, the latch is still
                    // set and xiapi does not play on that pass.
                    if (ren.GetComponent<Animation>()["fanji"].time < 0.1f ||
                        (ren.GetComponent<Animation>()["fanji"].time > 0.3f && ren.GetComponent<Animation>()["fanji"].time < 0.5f) ||
                        ren.GetComponent<Animation>()["fanji"].time > 0.7f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmhuali1://地面华丽技能1
                    // First of six windows in dimianhualijineng1, 0.2 to 0.5 s, playing
                    // putongbbianzhao1. The windows that follow are 0.1 to 0.2 s wide.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.2f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    // Second window, 0.8 to 0.9 s. It needs a frame in the 0.5 to 0.8 s gap first,
                    // so that the reset test below has cleared the latch.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.8f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    // Third window, 1.1 to 1.2 s, reached after the 0.9 to 1.1 s gap clears the
                    // latch.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.1f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao3;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    // Fourth window, 1.4 to 1.5 s; at 60 fps this 0.1 s span lasts about 6 frames.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.4f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao4;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    // Fifth window, 1.7 to 1.8 s, playing putongbbianzhao5.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.7f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao5;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    // Sixth and last window, 2.4 to 2.6 s, after the longest gap in the sequence,
                    // 1.8 to 2.4 s.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 2.4f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 2.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao6;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }

                    // Lists every gap between the six windows, plus the spans before 0.2 s and
                    // after 2.6 s. Changing a window's bounds means changing the matching gap here
                    // too, or the latch either never clears or clears inside a window.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.2f ||
                        (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.5f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.8f) ||
                        (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.9f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.1f) ||
                        (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.2f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.4f) ||
                        (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.5f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 1.7f) ||
                        (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 1.8f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 2.4f) ||
                        ren.GetComponent<Animation>()["dimianhualijineng1"].time > 2.6f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmhuali2://地面华丽技能2
                    // Single window, 0.1 to 0.3 s of dimianhuali2, playing huali2.
                    if (ren.GetComponent<Animation>()["dimianhuali2"].time > 0.1f && ren.GetComponent<Animation>()["dimianhuali2"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = huali2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianhuali2";
                    }
                    if (ren.GetComponent<Animation>()["dimianhuali2"].time > 0.3f || ren.GetComponent<Animation>()["dimianhuali2"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.miss:
                    // The only attack case that plays on this object's own AudioSource instead of
                    // spawning a clone, so the dodge sound follows the time-scaled pitch set for
                    // the attack branch.
                    if (ren.GetComponent<Animation>()["duoshan"].time > 0.1f && ren.GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        // This replaces whatever clip the run, chongfeng or dmzhongji2 handling
                        // left on this source. The cleanup block compares the clip against
                        // zhongjixuli, run and chongfeng only, so it does not stop duoshan.
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = duoshan;
                        if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // 40 percent of the effect volume: 0.4 when zhuangtai.yinxiao is 1.0.
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.4f;
                    }
                    if (ren.GetComponent<Animation>()["duoshan"].time > 0.3f || ren.GetComponent<Animation>()["duoshan"].time < 0.1f)
                    {
                        chufa = false;
                    } break;

                //空中攻击系列
                case PersonAttack_nan2.Hero_Attack.kongmiss:
                    // The window opens earlier here, at 0.05 s of kongzhongduoshan, and the reset
                    // test below uses the same 0.05 bound.
                    if (ren.GetComponent<Animation>()["kongzhongduoshan"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongduoshan"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        // The seek comes after Play, so the clone is moved to 0.9 s of dazhao1
                        // within the same frame it started.
                        go.GetComponent<AudioSource>().time = 0.9f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "kongzhongduoshan";
                    }
                    if (ren.GetComponent<Animation>()["kongzhongduoshan"].time > 0.3f || ren.GetComponent<Animation>()["kongzhongduoshan"].time < 0.05f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.qishou2://下劈起手攻击效果
                    // Plays qishou2 during 0.1 to 0.3 s of dimianqishou.
                    if (ren.GetComponent<Animation>()["dimianqishou"].time > 0.1f && ren.GetComponent<Animation>()["dimianqishou"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qishou2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianqishou";
                    }
                    if (ren.GetComponent<Animation>()["dimianqishou"].time > 0.3f || ren.GetComponent<Animation>()["dimianqishou"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmshangtiao2://上挑起手
                    // Same clip as the qishou2 case, but timed against kongzha.
                    if (ren.GetComponent<Animation>()["kongzha"].time > 0.1f && ren.GetComponent<Animation>()["kongzha"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qishou2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "kongzha";
                    }
                    if (ren.GetComponent<Animation>()["kongzha"].time > 0.3f || ren.GetComponent<Animation>()["kongzha"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi://平勾程
                    // Plays pinggou during 0.1 to 0.3 s of the pinggou animation.
                    if (ren.GetComponent<Animation>()["pinggou"].time > 0.1f && ren.GetComponent<Animation>()["pinggou"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = pinggou;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "pinggou";
                    }
                    if (ren.GetComponent<Animation>()["pinggou"].time > 0.3f || ren.GetComponent<Animation>()["pinggou"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji://地面上挑终接
                    // The window sits later, 0.5 to 0.7 s of dimianshangtiao, and the reset band
                    // moves with it.
                    if (ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.5f && ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shangtiao;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianshangtiao";
                    }
                    if (ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.7f || ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.5f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_1:
                    // First of the dazhao1_1 to dazhao1_4 sub-states. Each one uses its own
                    // animation (dazhao1, dazhao2, dazhao3, dazhao2new) and its own clip, so a
                    // single latch can still serve all four as long as each reset test runs after
                    // a sub-state change.
                    if (ren.GetComponent<Animation>()["dazhao1"].time > 0.05f && ren.GetComponent<Animation>()["dazhao1"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dazhao1";
                    }
                    if (ren.GetComponent<Animation>()["dazhao1"].time > 0.3f || ren.GetComponent<Animation>()["dazhao1"].time < 0.05f)
                    {
                        chufa = false;

                    } break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_2:
                    // Plays dazhao2 during 0.1 to 0.3 s of the dazhao2 animation.
                    if (ren.GetComponent<Animation>()["dazhao2"].time > 0.1f && ren.GetComponent<Animation>()["dazhao2"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dazhao2";
                    }
                    if (ren.GetComponent<Animation>()["dazhao2"].time > 0.3f || ren.GetComponent<Animation>()["dazhao2"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_3:
                    // Plays dazhao3 during 0.1 to 0.3 s of the dazhao3 animation.
                    if (ren.GetComponent<Animation>()["dazhao3"].time > 0.1f && ren.GetComponent<Animation>()["dazhao3"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao3;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dazhao3";
                    }
                    if (ren.GetComponent<Animation>()["dazhao3"].time > 0.3f || ren.GetComponent<Animation>()["dazhao3"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_4:
                    // Uses the chaoda clip, timed against the dazhao2new animation rather than
                    // dazhao2.
                    if (ren.GetComponent<Animation>()["dazhao2new"].time > 0.5f && ren.GetComponent<Animation>()["dazhao2new"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chaoda;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Here the start offset is set before Play, so playback begins at 0.52 s
                        // of chaoda.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.52f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dazhao2new";
                    }
                    if (ren.GetComponent<Animation>()["dazhao2new"].time > 0.7f || ren.GetComponent<Animation>()["dazhao2new"].time < 0.5f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.kongattack1://空中第一刀
                    // Plays kzgongji1 in the first air strike's 0.1 to 0.3 s window.
                    if (ren.GetComponent<Animation>()["kongzhongputong1"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongputong1"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kzgongji1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "kongzhongputong1";
                    }
                    if (ren.GetComponent<Animation>()["kongzhongputong1"].time > 0.3f || ren.GetComponent<Animation>()["kongzhongputong1"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.kongattack2://空中第二刀
                    // Plays kzgongji2 in the second air strike's 0.1 to 0.3 s window.
                    if (ren.GetComponent<Animation>()["kongzhongputong2"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongputong2"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kzgongji2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "kongzhongputong2";
                    }
                    if (ren.GetComponent<Animation>()["kongzhongputong2"].time > 0.3f || ren.GetComponent<Animation>()["kongzhongputong2"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.kongattack3://空中第三刀
                    // The third air strike reads kongputonggongji3, whose name differs in pattern
                    // from the first two air clips.
                    if (ren.GetComponent<Animation>()["kongputonggongji3"].time > 0.1f && ren.GetComponent<Animation>()["kongputonggongji3"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kzgongjibianzhao;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // The offset is set before Play, so the clip starts at 0.15 s.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "kongputonggongji3";
                    }
                    if (ren.GetComponent<Animation>()["kongputonggongji3"].time > 0.3f || ren.GetComponent<Animation>()["kongputonggongji3"].time < 0.1f)
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji2://地面钟击蓄力
                    // There is no window or latch here: the charge clip goes on this object's own
                    // source on every frame the sub-state holds.
                    gameObject.GetComponent<AudioSource>().clip = zhongjixuli;
                    // Play is called only when the source is idle, so the charge sound continues
                    // across frames instead of restarting each frame.
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    // Resets the pitch that the attack branch set to Time.timeScale a few lines
                    // earlier, so the charge sound plays at normal pitch.
                    gameObject.GetComponent<AudioSource>().pitch = 1.0f;
                    gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao; break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji3://地面钟击1-3
                    // The clip name contains a hyphen, dimianzhongji1-3; the lookup has to match
                    // it exactly.
                    if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.1f && ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Starts zhongji 0.10 s in. The zhongjie hits below use 0.12 and 0.11 s.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.10f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "dimianzhongji1-3";
                    }
                    if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.3f || ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.1f)
                    {
                        chufa = false;
                    } break;

                case PersonAttack_nan2.Hero_Attack.zhengtuo: //正拖
                    // The window runs from 0.45 to 0.6 s of zhengtuo, and the reset test uses the
                    // same two bounds.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.45f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhengtuo;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // 95 percent of the effect volume: 0.95 when zhuangtai.yinxiao is 1.0.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.95f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.45f)
                    {
                        chufa = false;
                    } break;
                // Three windows in zhongjieji_dimian play zhongji with different pitch, offset and
                // volume: 1.1/0.12 s/0.9, then 1.0/0.11 s/1.0, then 1.0/0.11 s/1.2.
                case PersonAttack_nan2.Hero_Attack.zhongjie://终结技
                    //第一下
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.55f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // This case sets pitch on the clone itself, raising the first hit above
                        // the prefab's pitch.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The first hit is quieter, at 0.9 times the effect volume.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.9f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    //第二下
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.4f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.11f;

                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.0f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    //第三下
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.4f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.11f;
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The loudest of the three: with zhuangtai.yinxiao at 0.5 this sets 0.6.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.2f;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    // The gaps here are below 0.55, 0.8 to 1.4, 1.7 to 2.4 and above 2.7 s. They
                    // must stay in step with the three trigger windows above.
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.55f ||
                        (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.8f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.4f) ||
                        (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.7f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.4f)||
                        ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.7f
                        )
                    {
                        chufa = false;
                    } break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji1:
                    // This sub-state plays no sound and leaves chufa unchanged.
                    break;
            }
        }
        #endregion
        #region 显示落地或者下劈状态下声音
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
        {
            // The down-strike landing uses the same windowed latch as the attack cases, timed
            // against kongzhongxiapi_3.
            if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.3f && chufa == false)
            {
                chufa = true;
                GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiapi;
                if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                // Starts xiapi 0.1 s in. The attack5 counter plays the same clip from its start.
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                go.GetComponent<yinxiaoover>().ren = ren;
                go.GetComponent<yinxiaoover>().animationname = "kongzhongxiapi_3";
            }
            if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.3f || ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.1f)
            {
                chufa = false;
            }

        }
        #endregion
        #region 显示行走奔跑状态下声音
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run)
        {
            // The run clip is assigned to this object's own source on every frame of the run
            // state. That is what lets the cleanup block below recognise it by comparing the clip.
            gameObject.GetComponent<AudioSource>().clip = run;
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
                // This rewind runs only when playback has just been started.
                gameObject.GetComponent<AudioSource>().time = 0.0f;
            }
            gameObject.GetComponent<AudioSource>().pitch = 1.0f;
            // Footsteps at 35 percent: 0.35 when zhuangtai.yinxiao is 1.0.
            gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.35f;
            // Manual loop: once playback passes 2.38 s it jumps back to 0. At pitch 1.0 that
            // repeats about every 2.38 s of real time.
            if (gameObject.GetComponent<AudioSource>().time > 2.38f)
            {
                gameObject.GetComponent<AudioSource>().time = 0.0f;
            }
        }
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
        {
            // Same hand-made loop as run, using the chongfeng clip.
            gameObject.GetComponent<AudioSource>().clip = chongfeng;
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
                // Start offset 0.02 s, the same point the wrap below returns to.
                gameObject.GetComponent<AudioSource>().time = 0.02f;
            }
            // Pitch 1.5 makes the clip advance 1.5 s per real second. The loop from 0.02 to 2.4 s
            // therefore repeats about every (2.4 - 0.02) / 1.5 ≈ 1.59 s.
            gameObject.GetComponent<AudioSource>().pitch = 1.5f;
            gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
            // Wrap point for the manual loop, measured in clip time rather than real time.
            if (gameObject.GetComponent<AudioSource>().time > 2.4f)
            {
                gameObject.GetComponent<AudioSource>().time = 0.02f;
            }
        }
        #endregion
        #region 显示跳跃状态
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpqitiao)
        {
            // The jumpqitiao state has two takeoff variants. Whether the jumpqitiao animation is
            // playing decides which clip and which timing apply.
            if (ren.GetComponent<Animation>().IsPlaying("jumpqitiao"))
            {
                // Takeoff window 0.15 to 0.35 s of jumpqitiao.
                if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.15f && ren.GetComponent<Animation>()["jumpqitiao"].time < 0.35f && chufa == false)
                {
                    chufa = true;
                    GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jump;
                    if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                    // Seeks to 0.1 s after Play, in the same frame.
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                    go.GetComponent<yinxiaoover>().ren = ren;
                    go.GetComponent<yinxiaoover>().animationname = "jumpqitiao";
                }
                if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.35f || ren.GetComponent<Animation>()["jumpqitiao"].time < 0.15f)
                {
                    chufa = false;
                }
            }
            else
            {
                // Fallback when jumpqitiao is not playing: the window is 0.1 to 0.3 s of
                // chongfengqitiao. This state's time is read whether or not that animation is
                // running.
                if (ren.GetComponent<Animation>()["chongfengqitiao"].time > 0.1f && ren.GetComponent<Animation>()["chongfengqitiao"].time < 0.3f && chufa == false)
                {
                    chufa = true;
                    GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chongfengtiao;
                    if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    // Starts chongfengtiao 0.15 s in.
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                    go.GetComponent<yinxiaoover>().ren = ren;
                    go.GetComponent<yinxiaoover>().animationname = "chongfengqitiao";
                }
                if (ren.GetComponent<Animation>()["chongfengqitiao"].time > 0.3f || ren.GetComponent<Animation>()["chongfengqitiao"].time < 0.1f)
                {
                    chufa = false;
                }
            }
        }
        #endregion
        #region  显示跳跃落地状态，取消跳跃状态或者其他中断跳跃落地状态的各种声音播放
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
        {
            // Landing window 0.06 to 0.3 s of jumpluodi; the reset test uses the same bounds.
            if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.06f && ren.GetComponent<Animation>()["jumpluodi"].time < 0.3f && chufa == false)
            {
                chufa = true;
                GameObject go = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = luodi;
                if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                // Starts the landing clip 0.30 s in, skipping its first part.
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.30f;
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                go.GetComponent<yinxiaoover>().ren = ren;
                go.GetComponent<yinxiaoover>().animationname = "jumpluodi";
            }
            if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.3f || ren.GetComponent<Animation>()["jumpluodi"].time < 0.06f)
            {
                chufa = false;
            }
        }
        #endregion
        #region 受击状态下的声音内容
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
        {
            // Being hit stops whatever this object's own source is playing and clears the latch,
            // so the first window reached after the hit can fire. Clones already spawned are not
            // stopped here.
            gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }
        #endregion
        #region 非相应状态下的声音播放中断
        // This cleanup runs on every frame after the state chain, whatever state was handled. The
        // charge sound stops as soon as dimianzhongji1-xuli is no longer playing, even if
        // dmzhongji2 started it earlier in the same frame.
        if (!ren.GetComponent<Animation>().IsPlaying("dimianzhongji1-xuli") && gameObject.GetComponent<AudioSource>().clip == zhongjixuli)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }//人物非蓄力状态清空蓄力音效中断蓄力音效
        // Stops the run loop once the run animation ends. Because the test compares the clip, it
        // leaves other clips on this source alone.
        if (!ren.GetComponent<Animation>().IsPlaying("run") && gameObject.GetComponent<AudioSource>().clip == run)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }//人物非行走奔跑状态清空行走奔跑音效中断
        // Stops the dash loop once the chongfeng animation ends, with the same clip comparison as
        // above.
        if (!ren.GetComponent<Animation>().IsPlaying("chongfeng") && gameObject.GetComponent<AudioSource>().clip == chongfeng)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }//人物非突进状态清空突进音效中断
        #endregion
    }

    /// <summary>
    /// The one-shot latch shared by every branch and case. A latch set in one state carries into
    /// the next state until that state's own reset test sees a time outside its windows; the hit
    /// branch also clears it.
    /// </summary>
    private bool chufa;
}
