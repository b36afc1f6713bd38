/*
 * Plays this character's sound effects in step with its animations. Each frame it reads state
 * enums and Animation clip times from ren, and when a named clip's time falls inside a fixed
 * window it spawns a copy of the yinxiao prefab. It gives that copy a clip, start offset, volume,
 * pitch and range, plus the character and animation name it belongs to. One shared bool latches
 * each window so it fires once per pass through it. Walking and running sounds use the AudioSource
 * on this object instead, started once a movement clip passes 0.1 s and faded toward a target
 * volume with Mathf.Lerp.
 */
using UnityEngine;


/// <summary>
/// Needs an AudioSource on its own GameObject for the movement sounds. Every other sound goes out
/// through spawned prefab copies, so several effects can overlap without cutting each other off.
/// </summary>
public class Shixuemuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for every one-shot effect. Each spawn calls GetComponent&lt;AudioSource&gt;()
    /// and GetComponent&lt;yinxiaoover&gt;() on the clone, so the prefab must carry both
    /// components.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose components drive all timing. The code reads ShixueAnimation, ShixueAttack,
    /// ShixueHit and Animation from it, and checks whether it has NavMeshAgent and Shixuexunluo.
    /// </summary>
    public GameObject ren;

    /// <summary>
    /// One latch shared by every attack case and the death window. It is set when a window spawns a
    /// sound and cleared only when the current clip's time lies outside all of that branch's
    /// windows. Back-to-back windows in one clip each fire because the gap between them clears it.
    /// </summary>
    bool chufa;//触发音频一次
    public AudioClip run;  //运动音频
    /// <summary>
    /// Also reused, with a later start offset and lower pitch, for the death sound.
    /// </summary>
    public AudioClip puji1;//普攻前面撞击第一段
    /// <summary>
    /// Also reused by the touji case for its second hit.
    /// </summary>
    public AudioClip puji2; //普攻第二段
    /// <summary>
    /// Also reused by the touji case for its first hit.
    /// </summary>
    public AudioClip puji3; //第三段普攻
    /// <summary>
    /// Also reused by the attack6 and enter001 cases, each with its own start offset.
    /// </summary>
    public AudioClip puji4_jiao; //第四段动画前的重击
    public AudioClip puji4_run; //第四段打到人的轰
    public AudioClip baofa_jiao; //爆发前自己气压撞击
    public AudioClip baofa; //释放后传出来的震慑
    public AudioClip puji5; //第五段动画的普攻前冲声和最后自己落地时的闷声
    /// <summary>
    /// Also reused twice at once by the touji case for its last hit.
    /// </summary>
    public AudioClip puji5zadi; //第五段普攻打到人传出来的沉闷声
    public AudioClip yinbo; //第六段动画开始的声音

    //受击效果都在调用animation那里有话筒了

    bool pd3;
    /// <summary>
    /// Set every frame the UI flag pauses this object's source. It stays set until the source is
    /// resumed in the runqian state.
    /// </summary>
    bool pdui;//播放状态

    /// <summary>
    /// Empty; all work is done in Update, which re-reads every component each frame.
    /// </summary>
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // While the static UI flag is on, nothing else in Update runs. The movement source is held
        // paused, and no attack window can fire or clear its latch.
        if (zhuangtai.ui)
        {
            // Pause keeps the playback position, so the later Play in the resume branch continues
            // from where it stopped.
            gameObject.GetComponent<AudioSource>().Pause();
            pdui = true;
            // Returning here is what freezes the attack latches. A window that spans the UI period
            // neither fires nor resets until the flag turns off.
            return;
        }
        else
        {
            // Resume only happens in the forward-run state. In the other run states the source is
            // not playing, so their own branches below restart it from time 0 instead.
            if (!gameObject.GetComponent<AudioSource>().isPlaying && pdui && ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runqian)
            {
                gameObject.GetComponent<AudioSource>().Play();
                pdui = false;
            }
        }

       
        // Attack sounds apply only while the animation state is attack. The death block below
        // requires hit, so the two never share a frame and can safely share the same latch.
        if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack)
        {
            // Each case reads the time of its own named clip on ren's Animation. A window is an
            // open interval, so a time exactly on a bound neither fires nor clears the latch.
            switch (ren.GetComponent<ShixueAttack>().state)
            {
                // Example: gongji01 time 0.1 with the latch clear spawns puji1 and sets the latch.
                // Frames at 0.2 do nothing, and once the time passes 0.3 the else branch clears it
                // again.
                case ShixueAttack.Hero_Attack.attack1: // 瞬雪建筑的普通攻击，共进行了5段普攻
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.05f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        // The clone is placed at this object's position and rotation, so the sound
                        // comes from where this component sits, not from ren.
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Calling GetComponent on a component returns a component of the same
                        // GameObject, so the doubled call reaches the clone's one AudioSource.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        // Stops the clone's source if it is already playing before the clip change
                        // takes effect, so the Play below starts the new clip.
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Play comes first and the time is set after it, so playback jumps 0.8 s
                        // into puji1 rather than starting at its beginning.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.8f;
                        // Volume follows the static sound setting times a per-sound factor, e.g. a
                        // setting of 0.6 gives 0.6 × 1.5 = 0.9.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        // Within 7 units of the listener the clone plays at full volume; falloff
                        // starts beyond that.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        // Hands the clone the character and the clip name it was spawned for, the
                        // same name whose time opened this window.
                        yinxiao1.GetComponent<yinxiaoover>().ren = ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji01"].time < 0.05f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f))
                    {
                        chufa = false;
                    }
                    break;

                case ShixueAttack.Hero_Attack.attack2:// 瞬雪建筑的普通攻击
                    // Same pattern as attack1, on gongji02 over 0.05–0.3 s.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.05f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Starts 7.3 s into puji2 and lowers its pitch to 0.83 below, which also
                        // plays the remainder slower.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 7.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.83f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji02"].time < 0.05f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.attack3:// 瞬雪建筑的普通攻击
                    // Reset of the first-window flag happens only at the very start of gongji03,
                    // when its time is 0.08 s or less.
                    if (ren.GetComponent<Animation>()["gongji03"].time <= 0.08f)
                    {
                        pd3 = false;
                    }
                    // First gongji03 window, 0.08–0.3 s, plays puji3 from 1.35 s in.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.08f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && chufa == false)
                    {
                        // Recording that the first window fired suppresses the second window later
                        // in the same pass.
                        pd3 = true;
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.35f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time > 0.6f && ren.GetComponent<Animation>()["gongji03"].time < 0.75f && chufa == false)
                    {
                        // When the first window already fired, this branch still matches but does
                        // nothing. The latch stays clear and the reset branch is skipped for the
                        // rest of 0.6–0.75 s.
                        if (pd3 == false)
                        {
                            chufa = true;
                            GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                            if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            // The fallback sound starts later in puji3 (1.9 s rather than 1.35 s).
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.9f;
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                            yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                            yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji03";
                        }
                    }
                    else if ((ren.GetComponent<Animation>()["gongji03"].time < 0.08f || ((ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 0.6f) || ren.GetComponent<Animation>()["gongji03"].time > 0.75f)))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.attack4:// 瞬雪建筑的普通攻击
                    // First gongji04 window, 1.26–1.4 s, plays puji4_jiao from 0.05 s in.
                    if (ren.GetComponent<Animation>()["gongji04"].time > 1.26f && ren.GetComponent<Animation>()["gongji04"].time < 1.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_jiao;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time > 2.9f && ren.GetComponent<Animation>()["gongji04"].time < 3.1f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao3 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_run;
                        if (yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.3f;
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        // A larger full-volume range (9) than the usual 7 for this hit.
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        yinxiao3.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao3.GetComponent<yinxiaoover>().animationname = "gongji04";

                        // Second copy, configured exactly like the first.
                        GameObject yinxiao4 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_run;
                        if (yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.3f;
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao4.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        yinxiao4.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao4.GetComponent<yinxiaoover>().animationname = "gongji04";

                        // Third copy, configured exactly like the other two.
                        GameObject yinxiao5 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_run;
                        if (yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.3f;
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        yinxiao5.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao5.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji04"].time < 1.26f || ((ren.GetComponent<Animation>()["gongji04"].time > 1.4f && ren.GetComponent<Animation>()["gongji04"].time < 2.9f) || ren.GetComponent<Animation>()["gongji04"].time > 3.1f)))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.baofa:  // 瞬雪建筑的爆发
                    // First baofa window, 0.22–0.4 s, plays baofa_jiao from 1.1 s in.
                    if (ren.GetComponent<Animation>()["baofa"].time > 0.22f && ren.GetComponent<Animation>()["baofa"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = baofa_jiao;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "baofa";
                    }
                    else if ((ren.GetComponent<Animation>()["baofa"].time > 1f && ren.GetComponent<Animation>()["baofa"].time < 1.2f && chufa == false) || ((ren.GetComponent<Animation>()["baofa"].time > 1.3f && ren.GetComponent<Animation>()["baofa"].time < 1.4f && chufa == false) || (ren.GetComponent<Animation>()["baofa"].time > 1.45f && ren.GetComponent<Animation>()["baofa"].time < 1.55f && chufa == false) || (ren.GetComponent<Animation>()["baofa"].time > 1.6f && ren.GetComponent<Animation>()["baofa"].time < 1.7f && chufa == false) || (ren.GetComponent<Animation>()["baofa"].time > 1.75f && ren.GetComponent<Animation>()["baofa"].time < 1.85f && chufa == false)))
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = baofa;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // This spawn sets no minDistance, so these clones keep whatever range the
                        // prefab has.
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "baofa";
                    }
                    else if ((ren.GetComponent<Animation>()["baofa"].time < 0.22f || ((ren.GetComponent<Animation>()["baofa"].time > 0.4f && ren.GetComponent<Animation>()["baofa"].time < 1f) || (ren.GetComponent<Animation>()["baofa"].time > 1.2f && ren.GetComponent<Animation>()["baofa"].time < 1.3f) || (ren.GetComponent<Animation>()["baofa"].time > 1.4f && ren.GetComponent<Animation>()["baofa"].time < 1.45f) || (ren.GetComponent<Animation>()["baofa"].time > 1.55f && ren.GetComponent<Animation>()["baofa"].time < 1.6f) || (ren.GetComponent<Animation>()["baofa"].time > 1.7f && ren.GetComponent<Animation>()["baofa"].time < 1.75f) || ren.GetComponent<Animation>()["baofa"].time > 1.85f)))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.attack5: // 瞬雪建筑的普通攻击
                    // First gongji05 window, 0.52–0.7 s, plays puji5 from 0.7 s in.
                    if (ren.GetComponent<Animation>()["gongji05"].time > 0.52f && ren.GetComponent<Animation>()["gongji05"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.7f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji05";
                    }
                    else if (ren.GetComponent<Animation>()["gongji05"].time > 3.25f && ren.GetComponent<Animation>()["gongji05"].time < 3.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5zadi;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji05";

                        GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5zadi;
                        if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The second copy starts 0.05 s later, at pitch 0.65 instead of 0.7 and
                        // volume factor 1.0 instead of 1.3, so the two layers do not line up
                        // exactly.
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.95f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.65f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao2.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji05";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji05"].time < 0.52f || ((ren.GetComponent<Animation>()["gongji05"].time > 0.7f && ren.GetComponent<Animation>()["gongji05"].time < 3.25f) || ren.GetComponent<Animation>()["gongji05"].time > 3.4f)))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.attack6: // 新瞬雪建筑的第二个特有攻击(QTE前的出招动作)
                    // First gongji06 window, 0.6–0.8 s, plays puji4_jiao from 0.15 s in.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.6f && ren.GetComponent<Animation>()["gongji06"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_jiao;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji06";
                    }
                    else if (ren.GetComponent<Animation>()["gongji06"].time > 1.9f && ren.GetComponent<Animation>()["gongji06"].time < 2.1f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao3 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinbo;
                        if (yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.45f;
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        yinxiao3.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao3.GetComponent<yinxiaoover>().animationname = "gongji06";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji06"].time < 0.6f || ((ren.GetComponent<Animation>()["gongji06"].time > 0.8f && ren.GetComponent<Animation>()["gongji06"].time < 1.9f) || ren.GetComponent<Animation>()["gongji06"].time > 2.1f)))
                    {
                        chufa = false;
                    }
                    break;
                case ShixueAttack.Hero_Attack.touji://进入QTE流程的角色ANimation的touji行为！！！
                    // The touji state is timed by the QTE_shibai01 clip, not a clip named after
                    // the state. Three windows reuse earlier attack sounds.
                    if (ren.GetComponent<Animation>()["QTE_shibai01"].time > 0.1f && ren.GetComponent<Animation>()["QTE_shibai01"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;// 播放对应的音频
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "QTE_shibai01";
                    }
                    else if (ren.GetComponent<Animation>()["QTE_shibai01"].time > 2.8f && ren.GetComponent<Animation>()["QTE_shibai01"].time < 3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.4f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "QTE_shibai01";
                    }
                    else if (ren.GetComponent<Animation>()["QTE_shibai01"].time > 3.75f && ren.GetComponent<Animation>()["QTE_shibai01"].time < 4f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5zadi;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.99f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "QTE_shibai01";

                        GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5zadi;
                        if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.99f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        yinxiao2.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao2.GetComponent<yinxiaoover>().animationname = "QTE_shibai01";
                    }
                    else if ((ren.GetComponent<Animation>()["QTE_shibai01"].time < 0.1f || ((ren.GetComponent<Animation>()["QTE_shibai01"].time > 0.3f && ren.GetComponent<Animation>()["QTE_shibai01"].time < 2.8f) || (ren.GetComponent<Animation>()["QTE_shibai01"].time > 3f && ren.GetComponent<Animation>()["QTE_shibai01"].time < 3.75f) || ren.GetComponent<Animation>()["QTE_shibai01"].time > 4f)))
                    {
                        chufa = false;
                    }
                    break;

                case ShixueAttack.Hero_Attack.enter001:
                    // Single enter001 window, 0.55–0.7 s, plays puji4_jiao from 0.1 s in at pitch
                    // 0.95.
                    if (ren.GetComponent<Animation>()["enter001"].time > 0.55f && ren.GetComponent<Animation>()["enter001"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_jiao;
                        if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
                        yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiao1.GetComponent<yinxiaoover>().animationname = "enter001";
                    }
                    else if ((ren.GetComponent<Animation>()["enter001"].time < 0.55f || ren.GetComponent<Animation>()["enter001"].time > 0.7f))
                    {
                        chufa = false;
                    }
                    break;
            }
        }

        // Only the die sub-state of hit produces a sound here.
        if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit && ren.GetComponent<ShixueHit>().state == ShixueHit.Hero_Hit.die) // 主角受击
        {
            // Window 3.85–4.15 s into the die clip plays puji1 from 1.45 s in at pitch 0.9.
            if (ren.GetComponent<Animation>()["die"].time > 3.85f && ren.GetComponent<Animation>()["die"].time < 4.15f && chufa == false)
            {
                chufa = true;
                GameObject yinxiao1 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                if (yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.45f;
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                yinxiao1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                yinxiao1.GetComponent<yinxiaoover>().ren = this.ren;
                yinxiao1.GetComponent<yinxiaoover>().animationname = "die";
            }
            else if ((ren.GetComponent<Animation>()["die"].time < 3.85f || ren.GetComponent<Animation>()["die"].time > 4.15f))
            {
                chufa = false;
            }
        }


        // Movement sounds use this object's own AudioSource. These branches form one chain, so at
        // most one of them runs per frame.
        if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runqian)
        {
           

            // Starts the run clip only when the source is idle and the walk clip is past 0.1 s. A
            // very brief step into this state therefore makes no sound.
            if (!gameObject.GetComponent<AudioSource>().isPlaying && ren.GetComponent<Animation>()["zouqian_walk"].time > 0.1f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                // Rewinds to the start after Play, since the source may hold a position left by a
                // pause or earlier clip.
                gameObject.GetComponent<AudioSource>().time = 0;
                // Pitch is set only on restart. A source already playing keeps whatever pitch it
                // had when this state began.
                gameObject.GetComponent<AudioSource>().pitch = 1.36f;
            }
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                // Eases volume toward 1.1 by a fraction deltaTime × 0.6 of the gap each frame. At
                // 60 fps, from 0.5 it moves about 0.6 × 0.01 ≈ 0.006, closing half the gap in
                // roughly 1.2 s.
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runhou)
        {


            // Backward run uses the zouhou clip and a slightly lower pitch, 1.31.
            if (!gameObject.GetComponent<AudioSource>().isPlaying && ren.GetComponent<Animation>()["zouhou"].time > 0.1f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
                gameObject.GetComponent<AudioSource>().pitch = 1.31f;
            }
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runyou)
        {


            // Right run is timed by zouyou_walk, with the same pitch as forward.
            if (!gameObject.GetComponent<AudioSource>().isPlaying && ren.GetComponent<Animation>()["zouyou_walk"].time > 0.1f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
                gameObject.GetComponent<AudioSource>().pitch = 1.36f;
            }
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runzuo)
        {

            // Left run is timed by zouzuo_walk, with the same pitch as forward.
            if (!gameObject.GetComponent<AudioSource>().isPlaying && ren.GetComponent<Animation>()["zouzuo_walk"].time > 0.1f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
                gameObject.GetComponent<AudioSource>().pitch = 1.36f;
            }
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.runqiankuai)
        {


            // The pitch doubles as a marker. The first frame in this state restarts the clip at
            // 1.96, and later frames see 1.96 and leave it playing.
            if (gameObject.GetComponent<AudioSource>().pitch != 1.96f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
                gameObject.GetComponent<AudioSource>().pitch = 1.96f;
            }

            // Looping is switched on here every frame and stays on after leaving this state, until
            // a fade-out branch below sets it false.
            gameObject.GetComponent<AudioSource>().loop = true;

            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<Animation>().IsPlaying("zouqian_walk"))
        {
            if (!gameObject.GetComponent<AudioSource>().isPlaying && ren.GetComponent<Animation>()["zouqian_walk"].time > 0.1f)
            {
                gameObject.GetComponent<AudioSource>().clip = run;
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
            }
            // Unlike the state branches, pitch is forced to 1.36 every frame here, even while
            // already playing.
            gameObject.GetComponent<AudioSource>().pitch = 1.36f;
            if (gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.1f, Time.deltaTime * 0.6f);
            }
        }
        else if (ren.GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            if (!ren.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
            {
                // Fades toward 0 at half the fade-in rate. From 1.0 the volume falls to 0.1 after
                // about ln(10) / 0.3 ≈ 7.7 s, at which point the check below stops it.
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 0.3f);
                gameObject.GetComponent<AudioSource>().loop = false;
                gameObject.GetComponent<AudioSource>().pitch = 1;
                // Only the run clip is stopped, and only once it is nearly silent, so other clips
                // on this source fade but keep playing.
                if (gameObject.GetComponent<AudioSource>().clip == run && gameObject.GetComponent<AudioSource>().volume < 0.1f)
                {
                    gameObject.GetComponent<AudioSource>().Stop();
                }
            }
        }



        // Separate from the chain above and run after it. In the same frame it can restart or
        // re-fade the movement source that an earlier branch just set.
        if (ren.GetComponent<Shixuexunluo>() && ren.GetComponent<Shixuexunluo>().enabled)
        {

            // Reads the NavMeshAgent's enabled flag without a presence check, so ren must carry
            // one whenever Shixuexunluo is present and enabled.
            if (ren.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
            {
                // Starts the run clip at pitch 1.32 whenever the source is idle while the agent
                // moves.
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().clip = run;
                    gameObject.GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<AudioSource>().time = 0;
                    gameObject.GetComponent<AudioSource>().pitch = 1.32f;
                }
                if (gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    // Fades toward a higher target, 1.5, than the 1.1 used for the other run
                    // sounds.
                    gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 1.5f, Time.deltaTime * 0.6f);
                }
            }
            else
            {
                // Same fade-out as the disabled-agent branch above. Loop is turned off and pitch
                // reset, and the run clip stops once its volume drops under 0.1.
                gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(gameObject.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 0.3f);
                gameObject.GetComponent<AudioSource>().loop = false;
                gameObject.GetComponent<AudioSource>().pitch = 1;
                if (gameObject.GetComponent<AudioSource>().clip == run && gameObject.GetComponent<AudioSource>().volume < 0.1f)
                {
                    gameObject.GetComponent<AudioSource>().Stop();
                }
            }

        }

    }
}
