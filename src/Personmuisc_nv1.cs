/*
 * Plays the character's sound effects by reading, every frame, the animation state and attack
 * sub-state of the object in ren, plus the playback time in seconds of the matching animation
 * clip. Short one-shot sounds are played on fresh copies of the yinxiao prefab. Each copy gets a
 * clip, a start offset, a volume and the character and animation name it came from. Held or
 * looping sounds play on this object's own AudioSource, and the checks at the end of Update stop
 * them once their animation is no longer playing. A single flag, chufa, makes each timed window
 * fire only once per pass. All volumes are scaled by the shared value zhuangtai.yinxiao. Start
 * must run first, because it loads two of the clips used in Update.
 */
using UnityEngine;

public class Personmuisc_nv1 : MonoBehaviour
{
    /// <summary>
    /// Prefab copied for every one-shot sound. Update reads an AudioSource and a yinxiaoover
    /// component from each copy, so the prefab needs both or those calls throw a
    /// NullReferenceException.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character object whose PersonAnimation_nv1, PersonAttack_nv1 and Animation components are
    /// read each frame; every branch of Update depends on it being assigned.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Latch shared by every timed window. It is set when a sound fires inside a window and cleared
    /// on a frame whose animation time lies outside that window, or in the hit state. Because one
    /// flag serves all states, a window only fires after the flag has been cleared in some earlier
    /// frame.
    /// </summary>
    bool chufa;
    //攻击1音效   然后另外控制每帧的停止和音量
    public AudioClip putonggongji1;
    public AudioClip putonggongji2;
    public AudioClip putonggongji3;
    public AudioClip putonggongji4;
    public AudioClip putonggongji5;
    //闪避音效
    public AudioClip duoshan;
    //奇兽1 奇兽2音效
    public AudioClip qishou1;
    public AudioClip qishou2;
    //空中攻击音效
    public AudioClip kzgongji1;
    //奔跑音效
    public AudioClip run;
    //跳跃音效
    public AudioClip jump;
    //落地音效
    public AudioClip luodi;
    //防御1音效
    public AudioClip fangyu;
    //--------------------------------------------------------------------
    //冰系引唱音效1
    public AudioClip bingxiyinchang;
    //冰吸气
    public AudioClip bingyubei;
    //火系引唱音效1
    public AudioClip huoxiyinchang;
    //火吸气
    public AudioClip huoyubei;
    //冰攻击音效
    public AudioClip bing1;
    public AudioClip bing2;
    public AudioClip bing3;
    //火攻击音效
    public AudioClip huo1;
    public AudioClip huo2;
    public AudioClip huo3;
    //火3预备
    public AudioClip huo3yubei;
    //大招音效
    public AudioClip dazhao;
    /// <summary>
    /// Clip for the zhengtuo window; the one-shot copy plays it from the start at 0.65 of the
    /// shared volume.
    /// </summary>
    public AudioClip zhengtuo;
    /// <summary>
    /// Assigned in the Inspector, but Start replaces it with a clip loaded from Resources, so the
    /// loaded clip is what the zhongjie window plays.
    /// </summary>
    public AudioClip zhongjie;
    /// <summary>
    /// Clip played on this object's own source during the first part of the binghuodazhao
    /// animation; it is set only by Start.
    /// </summary>
    AudioClip dazhaobiang;
    // Use this for initialization
    void Start()
    {
        // Resources.Load returns null when nothing is found at the path, and the as cast gives
        // null for a non-clip asset; in either case the own source would be handed a null clip in
        // the dazhao1_1 prelude.
        dazhaobiang = Resources.Load("muisc/hf_chaoda") as AudioClip;
        // Runs after Inspector values are applied, so it overrides whatever was assigned to
        // zhongjie.
        zhongjie = Resources.Load("xinyinxiao/welnetro_zhongjie") as AudioClip;
    }

    // Update is called once per frame
    void Update()
    {
        // zhuangtai.yinxiao is a static flag that is read each frame. Only this object's own
        // source is switched off; one-shot copies that are already playing are left alone.
        if (zhuangtai.ui)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
        // This prelude runs before the switch below, so in dazhao1_1 the held clip on the own
        // source and the one-shot copies from that case can sound together.
        if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && ren.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
        {//大招在一点到四分之一时
            // Inside 0.1 to 0.3 s, the isPlaying check stops the clip from restarting every frame.
            // It starts once at 0.65 s into the clip, and its volume is held at half the shared
            // volume, e.g. 0.5 when yinxiao is 1.
            if (ren.GetComponent<Animation>()["binghuodazhao"].time > 0.1f && ren.GetComponent<Animation>()["binghuodazhao"].time < 0.3f)
            {
                gameObject.GetComponent<AudioSource>().clip = dazhaobiang;
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().time = 0.65f;
                    gameObject.GetComponent<AudioSource>().Play();
                }
                gameObject.GetComponent<AudioSource>().pitch = 1.00f;
                gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.00f * 0.5f;
            }
            else if (ren.GetComponent<Animation>()["binghuodazhao"].time > 0.3f)
            {
                gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
            }
        }
        // The per-attack windows below run only while the character is in the attack state; the
        // other states are handled by the else-if chain after the switch.
        if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
        {
            switch (ren.GetComponent<PersonAttack_nv1>().state)
            {
                case PersonAttack_nv1.Hero_Attack.attack1://人物播放普通攻击1的时候
                    // Pattern shared by the windowed cases. Take frames at 0.35, 0.45, 0.5 and
                    // 0.62 s. At 0.35 the flag is cleared. At 0.45 the sound fires and the flag is
                    // set. At 0.5 nothing happens. At 0.62 the flag is cleared again. A frame
                    // landing exactly on 0.4 or 0.6 neither fires nor clears.
                    if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.4f && ren.GetComponent<Animation>()["putonggongji1"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        // The copy is placed at this object's position and rotation when it is
                        // made; later movement of this object does not move it.
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // GetComponent called on a component searches that component's GameObject,
                        // so the doubled call reaches the same AudioSource as a single call.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        // A freshly made copy is playing only if its prefab source starts on its
                        // own when instantiated; stopping it here makes the following Play begin
                        // the clip assigned above.
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The volume is set after Play, but within the same frame, so the copy is
                        // heard at this level. The factor 1 means full shared volume.
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        // The copy is told which character and which animation clip triggered it;
                        // what it does with them is up to yinxiaoover.
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "putonggongji1";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji1"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.attack2:
                    // This window is wider than attack1's, at 0.2 to 0.6 s. The clearing test uses
                    // the same bounds, so the flag is cleared both before 0.2 and after 0.6.
                    if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji2"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.00f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "putonggongji2";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji2"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.attack3:
                    // The attack3 window runs from 0.3 to 0.6 s and plays putonggongji3 at full
                    // shared volume.
                    if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji3"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "putonggongji3";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji3"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.fangyu1://当人物播放防御1的时候
                    // The one-shot shield sound fires between 0.2 and 0.4 s, at 0.9 of the shared
                    // volume. The held part below runs on every frame of this case, whatever the
                    // time.
                    if (ren.GetComponent<Animation>()["bingdunfangyu"].time > 0.2f && ren.GetComponent<Animation>()["bingdunfangyu"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = fangyu;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.90f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "bingdunfangyu";
                    }
                    else if (ren.GetComponent<Animation>()["bingdunfangyu"].time < 0.2f || ren.GetComponent<Animation>()["bingdunfangyu"].time > 0.4f)
                    {
                        chufa = false;
                    }
                    // This is a held loop on the own source. It starts near the beginning at 0.02
                    // s and plays 35% faster at pitch 1.35, at 0.3 of the shared volume. Whenever
                    // playback passes 2.15 s it jumps back to 0.75 s, so after the first pass only
                    // the 0.75 to 2.15 s section repeats. The check at the end of Update stops it
                    // when bingdunfangyu stops.
                    gameObject.GetComponent<AudioSource>().clip = qishou2;
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                        gameObject.GetComponent<AudioSource>().time = 0.02f;
                    }
                    gameObject.GetComponent<AudioSource>().pitch = 1.35f;
                    gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                    if (gameObject.GetComponent<AudioSource>().time > 2.15f)
                    {
                        gameObject.GetComponent<AudioSource>().time = 0.75f;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bingxiyinchang1://当人物播放引唱音效1的时候
                    // The breath-in sound plays once between 0.1 and 0.3 s of daijiyinchang,
                    // skipping its first 0.05 s, at half the shared volume.
                    if (ren.GetComponent<Animation>()["daijiyinchang"].time > 0.1f && ren.GetComponent<Animation>()["daijiyinchang"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = bingyubei;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 0.05f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "daijiyinchang";
                    }
                    else if (ren.GetComponent<Animation>()["daijiyinchang"].time > 0.3f || ren.GetComponent<Animation>()["daijiyinchang"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                // This is a held chant with no time window. It starts when the own source is idle
                // and keeps playing until the bingxiyinchang animation stops, as checked at the
                // end of Update.
                case PersonAttack_nv1.Hero_Attack.bingxiyinchang2:
                    gameObject.GetComponent<AudioSource>().clip = bingxiyinchang;
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    gameObject.GetComponent<AudioSource>().pitch = 1.00f;
                    gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                    break;
                case PersonAttack_nv1.Hero_Attack.huoxiyinchang1://当人物播放引唱音效1的时候
                    // This mirrors the ice case for fire. The breath sound huoyubei fires between
                    // 0.1 and 0.3 s of huoxiyinchang_1, from 0.05 s, at half the shared volume.
                    if (ren.GetComponent<Animation>()["huoxiyinchang_1"].time > 0.1f && ren.GetComponent<Animation>()["huoxiyinchang_1"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = huoyubei;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 0.05f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "huoxiyinchang_1";
                    }
                    else if (ren.GetComponent<Animation>()["huoxiyinchang_1"].time > 0.3f || ren.GetComponent<Animation>()["huoxiyinchang_1"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                // This is a held fire chant on the own source. Unlike most clips, its stop check
                // at the end of Update watches a different animation name, huoxiyinchang_2.
                case PersonAttack_nv1.Hero_Attack.huoxiyinchang2:
                    gameObject.GetComponent<AudioSource>().clip = huoxiyinchang;
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    gameObject.GetComponent<AudioSource>().pitch = 1.00f;
                    gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                    break;
                case PersonAttack_nv1.Hero_Attack.miss://当人物播放miss的时候
                    // The dodge sound fires between 0.2 and 0.4 s of shanxian. It skips the first
                    // 0.38 s of the duoshan clip and plays at 0.86 of the shared volume.
                    if (ren.GetComponent<Animation>()["shanxian"].time > 0.2f && ren.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = duoshan;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 0.38f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.86f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "shanxian";
                    }
                    else if (ren.GetComponent<Animation>()["shanxian"].time > 0.4f || ren.GetComponent<Animation>()["shanxian"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.qishou1://当人物播放qishou1时候
                    // This window is offset to 0.46 to 0.66 s of kangjuhuohuan. Playback is reset
                    // to 0 before Play so the clip starts from its beginning.
                    if (ren.GetComponent<Animation>()["kangjuhuohuan"].time > 0.46f && ren.GetComponent<Animation>()["kangjuhuohuan"].time < 0.66f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = qishou1;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "kangjuhuohuan";
                    }
                    else if (ren.GetComponent<Animation>()["kangjuhuohuan"].time > 0.66f || ren.GetComponent<Animation>()["kangjuhuohuan"].time < 0.46f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.qishou2://当人物播放qishou2时候
                    // Here the qishou2 clip plays as a one-shot copy from 0.2 s. The same clip is
                    // also used as the held loop in fangyu1, but that loop runs on the own source
                    // and is stopped separately.
                    if (ren.GetComponent<Animation>()["bingwu"].time > 0.1f && ren.GetComponent<Animation>()["bingwu"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = qishou2;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "bingwu";
                    }
                    else if (ren.GetComponent<Animation>()["bingwu"].time > 0.3f || ren.GetComponent<Animation>()["bingwu"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bing1:
                    // The ice attacks each play their own clip at 0.8 of the shared volume. The
                    // windows are 0.4 to 0.6 s for bing1, 0.1 to 0.3 s for bing2 and 0.4 to 0.6 s
                    // for bing3.
                    if (ren.GetComponent<Animation>()["bing1"].time > 0.4f && ren.GetComponent<Animation>()["bing1"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject	yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yx.GetComponent<AudioSource>().clip = bing1;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 0;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.80f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "bing1";
                    }
                    else if (ren.GetComponent<Animation>()["bing1"].time > 0.6f || ren.GetComponent<Animation>()["bing1"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bing2:
                    if (ren.GetComponent<Animation>()["bing2"].time > 0.1f && ren.GetComponent<Animation>()["bing2"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yx.GetComponent<AudioSource>().clip = bing2;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        // Playback starts 0.25 s into bing2.
                        yx.GetComponent<AudioSource>().time = 0.25f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.80f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "bing2";
                    }
                    else if (ren.GetComponent<Animation>()["bing2"].time > 0.3f || ren.GetComponent<Animation>()["bing2"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.bing3:
                    // In the bing3 window, two copies are layered. One plays bing3 from 0.42 s at
                    // half volume. The other plays bing2 from 0.02 s at 0.9 volume. Both are
                    // tagged with the bing3 animation name.
                    if (ren.GetComponent<Animation>()["bing3"].time > 0.4f && ren.GetComponent<Animation>()["bing3"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yx.GetComponent<AudioSource>().clip = bing3;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.42f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "bing3";
                        GameObject	yx2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx2.GetComponent<AudioSource>().clip = bing2;
                        if (yx2.GetComponent<AudioSource>().isPlaying)
                        {
                            yx2.GetComponent<AudioSource>().Stop();
                        }
                        yx2.GetComponent<AudioSource>().time = 0.02f;
                        yx2.GetComponent<AudioSource>().Play();
                        yx2.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
                        yx2.GetComponent<yinxiaoover>().ren = ren;
                        yx2.GetComponent<yinxiaoover>().animationname = "bing3";
                    }
                    else if (ren.GetComponent<Animation>()["bing3"].time > 0.6f || ren.GetComponent<Animation>()["bing3"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.huo1:
                    // The huo1 window runs from 0.3 to 0.6 s, with the clip started 0.15 s in at
                    // full shared volume.
                    if (ren.GetComponent<Animation>()["huo1"].time > 0.3f && ren.GetComponent<Animation>()["huo1"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yx.GetComponent<AudioSource>().clip = huo1;
						if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 0.15f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.00f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "huo1";
                    }
                    else if (ren.GetComponent<Animation>()["huo1"].time > 0.6f || ren.GetComponent<Animation>()["huo1"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.huo2:
                    // In the huo2 window, two copies are layered. One plays huo2 from 2.1 s at 0.7
                    // volume. The other plays huo1 from 0.15 s at full volume, the same start huo1
                    // uses in its own case. Both are tagged huo2.
                    if (ren.GetComponent<Animation>()["huo2"].time > 0.5f && ren.GetComponent<Animation>()["huo2"].time < 0.7f && !chufa)
                    {
                        chufa = true;
						GameObject	yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = huo2;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().time = 2.1f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.70f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "huo2";

						chufa = true;
						GameObject	yx2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yx2.GetComponent<AudioSource>().clip = huo1;
						if (yx2.GetComponent<AudioSource>().isPlaying)
						{
							yx2.GetComponent<AudioSource>().Stop();
						}
						yx2.GetComponent<AudioSource>().time = 0.15f;
						yx2.GetComponent<AudioSource>().Play();
						yx2.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.00f;
						yx2.GetComponent<yinxiaoover>().ren = ren;
						yx2.GetComponent<yinxiaoover>().animationname = "huo2";
                    }
                    else if (ren.GetComponent<Animation>()["huo2"].time > 0.7f || ren.GetComponent<Animation>()["huo2"].time < 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.huo3_1:
                    // This is the wind-up for the third fire attack. At pitch 0.9 the clip plays
                    // 10% slower and lower, so one second of audio takes about 1.11 s.
                    if (ren.GetComponent<Animation>()["huo3_1"].time > 0.1f && ren.GetComponent<Animation>()["huo3_1"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = huo3yubei;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().pitch = 0.90f;
                        yx.GetComponent<AudioSource>().time = 0.00f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.00f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "huo3_1";
                    }
                    else if (ren.GetComponent<Animation>()["huo3_1"].time > 0.3f || ren.GetComponent<Animation>()["huo3_1"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                // The main part of the third fire attack is held on the own source at 0.8 of the
                // shared volume until the huo3_2 animation stops.
                case PersonAttack_nv1.Hero_Attack.huo3_2:
                    gameObject.GetComponent<AudioSource>().clip = huo3;
                    if (!gameObject.GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    gameObject.GetComponent<AudioSource>().pitch = 1.00f;
                    gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.80f;
                    break;
                case PersonAttack_nv1.Hero_Attack.dazhao1_1:
                    // This case has two windows on binghuodazhao: 0.16 to 0.40 s plays dazhao, and
                    // 6.6 to 6.8 s plays huo1, both at 0.6 volume. The clearing test covers
                    // everything outside both windows. For example, the flag is set at 0.2,
                    // cleared at 0.41, set again at 6.65 and cleared at 6.81.
                    if (ren.GetComponent<Animation>()["binghuodazhao"].time > 0.16f && ren.GetComponent<Animation>()["binghuodazhao"].time < 0.40f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = dazhao;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.60f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "binghuodazhao";
                    }
                    else if (ren.GetComponent<Animation>()["binghuodazhao"].time > 6.6f && ren.GetComponent<Animation>()["binghuodazhao"].time < 6.8f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = huo1;
						if (yx.GetComponent<AudioSource>().isPlaying)
						{
							yx.GetComponent<AudioSource>().Stop();
						}
						yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.60f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "binghuodazhao";
                    }
                    else if(ren.GetComponent<Animation>()["binghuodazhao"].time < 0.16f || (ren.GetComponent<Animation>()["binghuodazhao"].time > 0.4f && ren.GetComponent<Animation>()["binghuodazhao"].time < 6.6f) || ren.GetComponent<Animation>()["binghuodazhao"].time > 6.8f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.kongattack1:
                    // The airborne attack window runs from 0.22 to 0.5 s of kongzhongputonggongji,
                    // at full shared volume.
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji"].time > 0.22f && ren.GetComponent<Animation>()["kongzhongputonggongji"].time < 0.5f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = kzgongji1;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "kongzhongputonggongji";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongputonggongji"].time > 0.5f || ren.GetComponent<Animation>()["kongzhongputonggongji"].time < 0.22f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.zhengtuo:
                    // The window runs from 0.45 to 0.6 s of zhengtuo.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.45f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = zhengtuo;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.65f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.45f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv1.Hero_Attack.zhongjie:
                    // This case has two windows on zhongjieji_dimian. Between 0.6 and 0.8 s, the
                    // loaded zhongjie clip plays from 0.76 s at pitch 1.2 and 0.55 volume. Between
                    // 2.9 and 3.1 s, huo1 plays. The flag is cleared outside both windows, the
                    // same way as in dazhao1_1.
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = zhongjie;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.76f;
                        yx.GetComponent<AudioSource>().pitch = 1.2f;
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.55f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.9f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time <3.1f&& !chufa)
                    {
                        chufa = true;
                        GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yx.GetComponent<AudioSource>().clip = huo1;
                        if (yx.GetComponent<AudioSource>().isPlaying)
                        {
                            yx.GetComponent<AudioSource>().Stop();
                        }
                        yx.GetComponent<AudioSource>().Play();
                        yx.GetComponent<AudioSource>().pitch = 1.00f;
                        // AudioSource volume is clamped to the range 0 to 1, so with a factor of
                        // 1.85 the sound is already at full level once yinxiao reaches about 0.54,
                        // since 1 / 1.85 is about 0.54.
                        yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.85f;
                        yx.GetComponent<yinxiaoover>().ren = ren;
                        yx.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.6f || (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.8f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.9f)||ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.1f)
                    {
                        chufa = false;
                    }
                    break;
                // No sound is played for these attack sub-states or for any sub-state not listed.
                case PersonAttack_nv1.Hero_Attack.fangyu2:
                    break;
                case PersonAttack_nv1.Hero_Attack.fangyu3:
                    break;
                default:
                    break;
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.run)
        {
            // The run sound loops on the own source by wrapping playback back to 0 once it passes
            // 2.38 s. Its volume factor of 1.2 reaches the clamp at 1 when yinxiao is about 0.83
            // or higher. It is stopped at the end of Update when the run animation is not playing.
            gameObject.GetComponent<AudioSource>().clip = run;
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
            }
            gameObject.GetComponent<AudioSource>().pitch = 1.00f;
            gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
            if (gameObject.GetComponent<AudioSource>().time > 2.38f)
            {
                gameObject.GetComponent<AudioSource>().time = 0.00f;
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpqitiao)
        {
            // In this state the window is checked only while jumpqitiao is actually playing.
            // Frames where it is not playing leave the flag untouched.
            if (ren.GetComponent<Animation>().IsPlaying("jumpqitiao"))
            {
                if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.15f && ren.GetComponent<Animation>()["jumpqitiao"].time < 0.35f && !chufa)
                {
                    chufa = true;
                    GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    yx.GetComponent<AudioSource>().clip = jump;
                    if (yx.GetComponent<AudioSource>().isPlaying)
                    {
                        yx.GetComponent<AudioSource>().Stop();
                    }
                    // The start offset of 0.1 s is applied after Play, in the same frame.
                    yx.GetComponent<AudioSource>().Play();
                    yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.60f;
                    yx.GetComponent<AudioSource>().time = 0.1f;
                    yx.GetComponent<yinxiaoover>().ren = ren;
                    yx.GetComponent<yinxiaoover>().animationname = "jumpqitiao";
                }
                else if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.35f || ren.GetComponent<Animation>()["jumpqitiao"].time < 0.15f)
                {
                    chufa = false;
                }
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
        {
            // The landing window runs from 0.06 to 0.3 s of jumpluodi. The clip is moved to 0.3 s
            // right after Play, at half the shared volume.
            if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.06f && ren.GetComponent<Animation>()["jumpluodi"].time < 0.3f && !chufa)
            {
                chufa = true;
                GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                yx.GetComponent<AudioSource>().clip = luodi;
                if (yx.GetComponent<AudioSource>().isPlaying)
                {
                    yx.GetComponent<AudioSource>().Stop();
                }
                yx.GetComponent<AudioSource>().Play();
                yx.GetComponent<AudioSource>().time = 0.3f;
                yx.GetComponent<yinxiaoover>().ren = ren;
                yx.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.50f;
                yx.GetComponent<yinxiaoover>().animationname = "jumpluodi";
            }
            else if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.3f || ren.GetComponent<Animation>()["jumpluodi"].time < 0.06f)
            {
                chufa = false;
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            // Being hit cuts off any held sound on the own source and clears the flag, so the
            // first window after recovery can fire. One-shot copies keep playing.
            gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }
        // These checks run after the state branches on every frame. Each compares the own source's
        // clip by reference to tell which of the six held sounds it carries, and stops it once its
        // animation is no longer playing. This includes frames where the state has already
        // changed.
        if (!ren.GetComponent<Animation>().IsPlaying("run")&& gameObject.GetComponent<AudioSource>().clip==run)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        // This check affects only the fangyu1 loop on the own source; qishou2 one-shots on prefab
        // copies are separate sources and are not stopped here.
        if (!ren.GetComponent<Animation>().IsPlaying("bingdunfangyu") && gameObject.GetComponent<AudioSource>().clip == qishou2)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }

        if (!ren.GetComponent<Animation>().IsPlaying("bingxiyinchang") && gameObject.GetComponent<AudioSource>().clip == bingxiyinchang)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        if (!ren.GetComponent<Animation>().IsPlaying("huoxiyinchang_2") && gameObject.GetComponent<AudioSource>().clip == huoxiyinchang)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        if (!ren.GetComponent<Animation>().IsPlaying("huo3_2") && gameObject.GetComponent<AudioSource>().clip == huo3)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        // This stops the dazhao prelude clip, even if its fade has not yet reached zero, once
        // binghuodazhao stops.
        if (!ren.GetComponent<Animation>().IsPlaying("binghuodazhao") && gameObject.GetComponent<AudioSource>().clip == dazhaobiang)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
    }
}
