/*
 * Plays sound effects for the character held in ren by polling, once per frame, its
 * PersonAnimation_nv2 state, its PersonAttack_nv2 attack state and the current times of its legacy
 * Animation clips. Long or looping sounds, the dazhaobiang clip and running footsteps, play on
 * this object's own AudioSource. Short effects are played by instantiating the yinxiao prefab at
 * this object's position, and each copy receives ren and the name of the animation that caused it
 * through its yinxiaoover component. Each short effect is tied to a time window inside one named
 * animation, and the shared chufa flag latches so a window fires once until the clip time is seen
 * outside it again. Separately, a change in the character's buffspeed plays a buff sound, and the
 * zhuangtai.ui flag disables the local AudioSource while it is set.
 */
using UnityEngine;

public class Personmuisc_nv2 : MonoBehaviour {
    /// <summary>
    /// Prefab cloned for every one-shot effect. Each clone must carry both an AudioSource and a
    /// yinxiaoover component, because every spawn site below reads both through GetComponent and
    /// uses the result at once without a null check.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character object polled every frame. It must have PersonAnimation_nv2, PersonAttack_nv2 and
    /// Animation components, plus caozuo_nv2 for the run branch. Its Animation must hold every clip
    /// name looked up below, because the Animation indexer yields null for an unknown name and
    /// reading .time on that null throws.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Last value of PersonAnimation_nv2.buffspeed seen by Update. It starts at 1, so if the
    /// character's value differs from 1 on the first frame, the buff sound plays once straight
    /// away.
    /// </summary>
    private float buffspeed = 1;
    /// <summary>
    /// One latch shared by every timed window below. It is set when a window fires and cleared only
    /// when the active clip's time is seen strictly outside that window, or when the hit state is
    /// entered. Because all animations use this one flag, a new window can fire only after some
    /// branch has cleared it.
    /// </summary>
    bool chufa;
    /// <summary>
    /// Clips assigned in the Inspector. putonggongji1 to putonggongji3 are picked at random for
    /// normal and aerial hits. Each of the others is bound to one or more attack or movement states
    /// in Update.
    /// </summary>
    public AudioClip putonggongji1;
    public AudioClip putonggongji2;
    public AudioClip putonggongji3;
    public AudioClip duoshan;
    public AudioClip run;
    public AudioClip jump;
    public AudioClip luodi;
    public AudioClip dazhao;
    public AudioClip suoming;
    public AudioClip jiguanqiang;    
    public AudioClip xiaopao;
    public AudioClip jianyu;
    public AudioClip kongjianyu;
    public AudioClip shengzi;
    public AudioClip shengzigenjin;
    public AudioClip buff;
    public AudioClip shangti;
    public AudioClip xiacai;
    public AudioClip zhengtuo;
    /// <summary>
    /// Public, but Start overwrites it with a clip loaded from Resources. Any Inspector assignment
    /// is therefore replaced at startup, and replaced with null if nothing loads as an AudioClip
    /// from that path.
    /// </summary>
    public AudioClip zhongjie;
    /// <summary>
    /// Private clip loaded in Start and played on this object's own AudioSource during the dazhao
    /// animation. The final check in Update also compares the source's clip against this field to
    /// decide when to stop it.
    /// </summary>
    private AudioClip dazhaobiang;



    // Use this for initialization
    void Start () {
        // Resources.Load looks under a Resources folder and returns null when nothing matches. The
        // as cast also yields null when the asset is not an AudioClip, so either field can end up
        // null here without an error being raised.
        dazhaobiang = Resources.Load("muisc/hf_chaoda") as AudioClip;
        zhongjie = Resources.Load("xinyinxiao/qy_zhongjie") as AudioClip;
    }
	
	// Update is called once per frame
	void Update () {
        // Edge detection on the character's buffspeed: the sound spawns only on a frame where the
        // value differs from the one stored last frame. Example: 1 to 1.5 spawns once, the next
        // frame compares 1.5 with 1.5 and does nothing, and a later change back to 1 spawns again.
        // The comparison is exact float inequality, so any change, however small, counts.
        if (buffspeed != ren.GetComponent<PersonAnimation_nv2>().buffspeed)
        {
            //增益音效
            GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = buff;
            // Stops any playback the fresh clone already has, so the Play call below starts the
            // newly assigned clip from the position set next.
            if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            // Playback starts 0.2 seconds into the buff clip. The time is set before Play, so this
            // offset is used for this playback. The dazhao1_1 case further down plays the same
            // clip from 0.
            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f; 
            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;            
            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Volume is the global effect level zhuangtai.yinxiao times a per-effect factor, a
            // pattern repeated for every sound in this method. Here the factor is 1, so the buff
            // plays at the global level itself.
            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            // The clone is given the character and an animation name. For this change-triggered
            // sound the name is "buff", even though no buff animation time is checked on this
            // path.
            fafang.GetComponent<yinxiaoover>().ren = ren;
            fafang.GetComponent<yinxiaoover>().animationname = "buff";
        }
        // Stored after the comparison, so next frame's check compares against this frame's value.
        // Storing it before the if would make the two values always equal, and the sound would
        // never spawn.
        buffspeed = ren.GetComponent<PersonAnimation_nv2>().buffspeed;

        //UI界面时静音
        if (zhuangtai.ui)
        {
            // Only this object's own AudioSource is toggled. Clones already spawned from yinxiao
            // keep playing while the UI flag is set, and the branches below still run and can
            // spawn new clones.
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            // Re-enabled on each frame the flag is clear. The branches below that call Play on
            // this source therefore find it active again after the UI closes.
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
        //音效

        if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
        {     
                // First of two passes over the dazhao1_2 state. This pass drives the long
                // dazhaobiang clip on this object's own source. The switch further down spawns
                // separate one-shot clones for the same state in the same frame.
                if (ren.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_2)
                {
                    // Window from 0.05 to 0.3 seconds into the dazhao clip. The clip is assigned
                    // on every frame inside it, but Play is reached only while the source is idle,
                    // so the sound is started once rather than restarted each frame.
                    if (ren.GetComponent<Animation>()["dazhao"].time >  0.05f && ren.GetComponent<Animation>()["dazhao"].time < 0.3f)
                    {
                        gameObject.GetComponent<AudioSource>().clip = dazhaobiang;
                        if (!gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            // Playback of dazhaobiang starts 0.65 seconds in. The time is set
                            // before Play, so this offset is the one used.
                            gameObject.GetComponent<AudioSource>().time = 0.65f;
                            gameObject.GetComponent<AudioSource>().Play();
                        }
                        gameObject.GetComponent<AudioSource>().pitch = 1.0f;
                        // Half the global effect level, written on every frame inside the window.
                        // For example, with zhuangtai.yinxiao at 0.8 the volume is 0.4, and this
                        // also restores the level if an earlier fade had lowered it.
                        gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f * 0.5f;
                      
                    }
                    else if (ren.GetComponent<Animation>()["dazhao"].time > 0.5f)
                    {
                        // Past 0.5 seconds, the volume drops by the frame's duration on each
                        // frame, which is one unit per second of game time. From 0.5 it reaches
                        // zero after about half a second, roughly 30 frames at 60 frames per
                        // second. Between 0.3 and 0.5 seconds neither branch runs and the volume
                        // holds.
                        gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
                    }
                }
        }




        // Second pass over the attack state. Every case follows one pattern: read the time of the
        // clip tied to that attack, fire once when the time lies strictly inside a window while
        // chufa is clear, and clear chufa when the time is strictly outside the window. A time
        // exactly on a boundary matches neither branch and leaves chufa as it was.
        if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
        {
            // Attack states without a case here produce no sound from this pass and leave chufa
            // untouched.
            switch (ren.GetComponent<PersonAttack_nv2>().state)
            {
                //普通攻击              
                case PersonAttack_nv2.Hero_Attack.attack1:
                    // Example for attack1 over four frames with clip times 0.1, 0.25, 0.33 and
                    // 0.45: reset, fire (chufa set), nothing (still latched), reset. If the clip
                    // plays again from the start, its time drops below 0.2, and the next pass
                    // through the window fires again.
                    if (ren.GetComponent<Animation>()["putonggongji"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        // One clone per hit. This class keeps no reference to the clone after
                        // setting its fields and never destroys it itself.
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Random.Range with integer arguments excludes the upper bound. yanshi is
                        // therefore 0, 1 or 2 with equal chance, and exactly one of the three
                        // branches below always assigns a clip.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        } 
                        // Clears any playback already present on the new clone, so Play below
                        // starts the clip chosen above.
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        // No pitch is written in this case, so the prefab's own pitch applies.
                        // Pitches set in other cases do not carry over, because each clone starts
                        // from the prefab.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Normal hits use 0.3 of the global level, the lowest factor in this
                        // method. For example, a global level of 1 gives 0.3.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        // The name passed on is the clip whose time gated this spawn.
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji"].time < 0.2f)
                    {
                        // Clearing happens only outside the 0.2 to 0.4 window. The latch therefore
                        // holds on every frame spent inside the window, and the sound cannot
                        // repeat partway through it.
                        chufa = false;
                    }
                    break;

                // attack2 is gated by putonggongji_qian with a window from 0.2 to 0.6 seconds,
                // wider than the 0.2 to 0.4 used by the other normal hits.
                case PersonAttack_nv2.Hero_Attack.attack2:
                    // Same latch rule as attack1, but the upper bound is 0.6 for this clip. For
                    // example, a time of 0.5 fires here, while the same 0.5 on the attack1 clip
                    // would reset instead.
                    if (ren.GetComponent<Animation>()["putonggongji_qian"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji_qian"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Same uniform pick of one of three hit clips as attack1.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        }                        
                        // Stops any playback on the new clone, so the chosen hit clip starts
                        // fresh.
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The hit sound uses 0.3 of the global level, as in every normal hit.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji_qian";

                        // attack2 to attack5 also spawn a second clone that plays the run clip
                        // alongside the hit sound. It uses the full global level (factor 1),
                        // compared with 0.3 for the hit.
                        GameObject run_yinxiao = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = run;
                        if (run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Random.Range(0, 60) returns an integer from 0 to 59, so the start offset
                        // is one of 0.0, 0.1 and so on up to 5.9 seconds. For example, a draw of
                        // 37 starts the run clip 3.7 seconds in, so successive hits start at
                        // different points in it.
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().time = Random.Range(0, 60)* 0.1f ;                      
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Full global level for the run clone, which is louder than the hit clone
                        // spawned in the same frame.
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;

                        run_yinxiao.GetComponent<yinxiaoover>().ren = ren;
                        // Both clones from this hit receive the same character and the same
                        // animation name.
                        run_yinxiao.GetComponent<yinxiaoover>().animationname = "putonggongji_qian";


                    }
                    else if (ren.GetComponent<Animation>()["putonggongji_qian"].time > 0.6f || ren.GetComponent<Animation>()["putonggongji_qian"].time < 0.2f)
                    {
                    // Reset outside 0.2 to 0.6. The bounds follow this case's window and not
                    // attack1's.
                    chufa = false;
                    }
                    break;
                // attack3 repeats attack2's two-clone pattern, gated by putonggongji-hou in a 0.2
                // to 0.4 second window. The name uses a hyphen where attack1 and attack2 use
                // underscores, and it must match the Animation's clip name exactly.
                case PersonAttack_nv2.Hero_Attack.attack3:
                    if (ren.GetComponent<Animation>()["putonggongji-hou"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji-hou"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Uniform pick among the three hit clips, as above.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        }                        
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Hit clone at 0.3 of the global level.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji-hou";

                        // Second clone playing the run clip together with the hit.
                        GameObject run_yinxiao = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = run;
                        if (run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Same random start offset as attack2, from 0.0 to 5.9 seconds in steps of
                        // 0.1.
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().time = Random.Range(0, 60)* 0.1f;
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;

                        run_yinxiao.GetComponent<yinxiaoover>().ren = ren;
                        // Both clones are tagged with putonggongji-hou.
                        run_yinxiao.GetComponent<yinxiaoover>().animationname = "putonggongji-hou";



                    }
                    else if (ren.GetComponent<Animation>()["putonggongji-hou"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji-hou"].time < 0.2f)
                    {
                        // Cleared once putonggongji-hou's time is outside 0.2 to 0.4, so the next
                        // pass through the window can fire.
                        chufa = false;
                    }
                    break;
                // attack4 follows the same two-clone pattern, gated by the putonggongji-zuo clip
                // in a 0.2 to 0.4 second window.
                case PersonAttack_nv2.Hero_Attack.attack4:
                    if (ren.GetComponent<Animation>()["putonggongji-zuo"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji-zuo"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Uniform pick of 0, 1 or 2, which selects one of the three hit clips.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        }                        
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji-zuo";
                        // Run clone spawned in the same frame as the hit clone, at the same
                        // position.
                        GameObject run_yinxiao = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = run;
                        if (run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Random start from 0.0 to 5.9 seconds into the run clip, for example 1.2
                        // for a draw of 12.
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().time = Random.Range(0, 60)* 0.1f;
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;

                        run_yinxiao.GetComponent<yinxiaoover>().ren = ren;
                        run_yinxiao.GetComponent<yinxiaoover>().animationname = "putonggongji-zuo";



                    }
                    else if (ren.GetComponent<Animation>()["putonggongji-zuo"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji-zuo"].time < 0.2f)
                    {
                        // Latch reset for putonggongji-zuo outside its window.
                        chufa = false;
                    }
                    break;
                // attack5 follows the same two-clone pattern, gated by the putonggongji-you clip
                // in a 0.2 to 0.4 second window.
                case PersonAttack_nv2.Hero_Attack.attack5:
                    if (ren.GetComponent<Animation>()["putonggongji-you"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji-you"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // One of three hit clips, each with equal chance.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        }                      
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji-you";
                        // Run clone for attack5, matching attack2 to attack4.
                        GameObject run_yinxiao = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = run;
                        if (run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Random offset in tenths of a second, from 0 to 5.9.
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().time = Random.Range(0, 60)* 0.1f;
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        run_yinxiao.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;

                        run_yinxiao.GetComponent<yinxiaoover>().ren = ren;
                        run_yinxiao.GetComponent<yinxiaoover>().animationname = "putonggongji-you";



                    }
                    else if (ren.GetComponent<Animation>()["putonggongji-you"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji-you"].time < 0.2f)
                    {
                        // Latch reset for putonggongji-you outside 0.2 to 0.4.
                        chufa = false;
                    }
                    break;
                //闪现
                case PersonAttack_nv2.Hero_Attack.miss:
                    // The miss state plays duoshan once while the duoshan clip is between 0.1 and
                    // 0.4 seconds. The sound starts 0.1 seconds in and plays at 0.6 of the global
                    // level.
                    if (ren.GetComponent<Animation>()["duoshan"].time > 0.1f && ren.GetComponent<Animation>()["duoshan"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = duoshan;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Skips the first 0.1 seconds of duoshan. The time is set before Play, so
                        // the offset is used.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "duoshan";



                    }
                    else if (ren.GetComponent<Animation>()["duoshan"].time > 0.4f || ren.GetComponent<Animation>()["duoshan"].time < 0.1f)
                    {
                        // Cleared once duoshan's time is below 0.1 or above 0.4.
                        chufa = false;
                    }
                    break;

                // dmhuali2 is gated by the jiasuo clip rather than a clip named after the state,
                // with a window from 0.46 to 0.66 seconds. It plays suoming from the start at 0.6
                // of the global level.
                case PersonAttack_nv2.Hero_Attack.dmhuali2:
                    if (ren.GetComponent<Animation>()["jiasuo"].time > 0.46f && ren.GetComponent<Animation>()["jiasuo"].time < 0.66f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = suoming;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Starting time 0 is written explicitly rather than taken from whatever
                        // the clone already holds.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "jiasuo";



                    }
                    else if (ren.GetComponent<Animation>()["jiasuo"].time > 0.66f || ren.GetComponent<Animation>()["jiasuo"].time < 0.46f)
                    {
                        // Reset bounds mirror the 0.46 to 0.66 window exactly.
                        chufa = false;
                    }
                    break;

                // jiguanqiang is gated by dimianhualijineng2 in a 0.4 to 0.6 second window, while
                // dmhuali1 further down uses dimianhualijineng1. The clip names must stay paired
                // with the right states.
                case PersonAttack_nv2.Hero_Attack.jiguanqiang:
                    if (ren.GetComponent<Animation>()["dimianhualijineng2"].time > 0.4f && ren.GetComponent<Animation>()["dimianhualijineng2"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jiguanqiang;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }                      

                        // Neither time nor pitch is written before Play here, so both come from
                        // the prefab's AudioSource.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // 0.55 of the global level, for example 0.44 when the global level is 0.8.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.55f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dimianhualijineng2";



                    }
                    else if (ren.GetComponent<Animation>()["dimianhualijineng2"].time > 0.6f || ren.GetComponent<Animation>()["dimianhualijineng2"].time < 0.4f)
                    {
                        // Latch reset outside 0.4 to 0.6.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.dmzhongji3:
                    // dmzhongji3 plays xiaopao while dimianzhongji1_3 is between 0.1 and 0.3
                    // seconds, at 0.8 of the global level.
                    if (ren.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.1f && ren.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        // Pitch 0.7 lowers the sound. For an AudioSource it also slows playback,
                        // so this xiaopao lasts longer than in the pitch 1.0 cases below.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dimianzhongji1_3";



                    }
                    else if (ren.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.3f || ren.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.1f)
                    {
                        // Cleared once dimianzhongji1_3 is outside 0.1 to 0.3.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.dmzhongji:
                    // dmzhongji, kongzhongzj and kongzhongzj1 share one setup: xiaopao from the
                    // start, pitch 1.0, half the global level, and each gated by a 0.43 to 0.6
                    // second window in its own clip. This case uses dimianzhongji2.
                    if (ren.GetComponent<Animation>()["dimianzhongji2"].time > 0.43f && ren.GetComponent<Animation>()["dimianzhongji2"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        // Pitch is set explicitly because the clone starts from the prefab's
                        // pitch. The 0.7 from dmzhongji3 belongs to a different clone and does not
                        // carry over.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dimianzhongji2";



                    }
                    else if (ren.GetComponent<Animation>()["dimianzhongji2"].time > 0.6f || ren.GetComponent<Animation>()["dimianzhongji2"].time < 0.43f)
                    {
                        // Reset outside 0.43 to 0.6 of dimianzhongji2.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.zhongjie:
                    // zhongjie fires late in kongzhong_zhongjieji, between 0.8 and 0.99 seconds.
                    // It plays the clip loaded in Start, not an Inspector value, at 0.8 of the
                    // global level.
                    if (ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.8f && ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.99f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongjie;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Skips the first second of zhongjie. The time is set before Play, so this
                        // offset applies.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhong_zhongjieji";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.99f || ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.8f)
                    {
                        // The reset also covers times above 0.99. A clip that runs past 0.99
                        // therefore clears the latch before it finishes.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.kongzhongzj:
                    // kongzhongzj uses the kongzhongzhongji clip with the shared 0.43 to 0.6
                    // window and the xiaopao setup.
                    if (ren.GetComponent<Animation>()["kongzhongzhongji"].time > 0.43f && ren.GetComponent<Animation>()["kongzhongzhongji"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Half the global level, the same as dmzhongji and kongzhongzj1.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhongzhongji";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongzhongji"].time > 0.6f || ren.GetComponent<Animation>()["kongzhongzhongji"].time < 0.43f)
                    {
                        // Reset outside 0.43 to 0.6 of kongzhongzhongji.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.kongzhongzj1:
                    // kongzhongzj1 uses the kongzhongzhongji1 clip. Its setup is identical to
                    // kongzhongzj apart from the clip name checked and passed on.
                    if (ren.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.43f && ren.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhongzhongji1";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.6f || ren.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.43f)
                    {
                        // Reset outside 0.43 to 0.6 of kongzhongzhongji1.
                        chufa = false;
                    }
                    break;


                case PersonAttack_nv2.Hero_Attack.dmhuali1:
                    // dmhuali1 plays jianyu while dimianhualijineng1 is between 0.13 and 0.4
                    // seconds, from the start at pitch 1.0, at 0.66 of the global level.
                    if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.13f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jianyu;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.66f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dimianhualijineng1";
                    }
                    else if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.4f || ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.13f)
                    {
                        // Cleared once dimianhualijineng1 is outside 0.13 to 0.4.
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.konghuali2:
                    // konghuali2 plays kongjianyu while kongzhonghuali2 is between 0.18 and 0.4
                    // seconds, from the start, at half the global level.
                    if (ren.GetComponent<Animation>()["kongzhonghuali2"].time > 0.18f && ren.GetComponent<Animation>()["kongzhonghuali2"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kongjianyu;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhonghuali2";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhonghuali2"].time > 0.4f || ren.GetComponent<Animation>()["kongzhonghuali2"].time < 0.18f)
                    {
                        // Reset outside 0.18 to 0.4.
                        chufa = false;
                    }
                    break;


                case PersonAttack_nv2.Hero_Attack.shengzi:
                    // shengzi plays the shengzi clip while putonggongji_laguai is between 0.2 and
                    // 0.4 seconds, at 0.7 of the global level.
                    if (ren.GetComponent<Animation>()["putonggongji_laguai"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji_laguai"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shengzi;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "putonggongji_laguai";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji_laguai"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji_laguai"].time < 0.2f)
                    {
                        // Reset outside 0.2 to 0.4 of putonggongji_laguai.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.shengzi_kong:
                    // shengzi_kong reuses the shengzi clip and volume, but it is gated by
                    // kongzhong_laguai with an earlier opening at 0.13 seconds.
                    if (ren.GetComponent<Animation>()["kongzhong_laguai"].time > 0.13f && ren.GetComponent<Animation>()["kongzhong_laguai"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shengzi;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhong_laguai";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhong_laguai"].time > 0.4f || ren.GetComponent<Animation>()["kongzhong_laguai"].time < 0.13f)
                    {
                        // Reset outside 0.13 to 0.4 of kongzhong_laguai.
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.shengzi_genjin:
                    // shengzi_genjin fires while laguai is between 0.06 and 0.2 seconds. The clip
                    // time is sampled once per frame, so a window fires only if some frame lands
                    // inside it; at 60 frames per second this 0.14 second window spans about 8
                    // frames.
                    if (ren.GetComponent<Animation>()["laguai"].time > 0.06f && ren.GetComponent<Animation>()["laguai"].time < 0.2f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shengzigenjin;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        // Pitch 0.8 lowers and slows shengzigenjin. Volume is 0.66 of the global
                        // level.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.66f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "laguai";
                    }
                    else if (ren.GetComponent<Animation>()["laguai"].time > 0.2f || ren.GetComponent<Animation>()["laguai"].time < 0.06f)
                    {
                        // Reset outside 0.06 to 0.2 of laguai.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.dazhao1_1:
                    // dazhao1_1 plays the buff clip from the start while the buff animation is
                    // between 0.08 and 0.30 seconds, at 0.8 of the global level. The
                    // buffspeed-change sound at the top of Update plays the same clip from 0.2
                    // seconds, so both can sound in one frame.
                    if (ren.GetComponent<Animation>()["buff"].time > 0.08f && ren.GetComponent<Animation>()["buff"].time < 0.30f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = buff;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "buff";
                    }
                    else if (ren.GetComponent<Animation>()["buff"].time > 0.3f || ren.GetComponent<Animation>()["buff"].time < 0.08f)
                    {
                        // Reset outside 0.08 to 0.3 of the buff animation.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.jianshi1:
                    // jianshi1 also plays the buff clip, gated by qianxing_xiadun between 0.1 and
                    // 0.3 seconds, at half the global level.
                    if (ren.GetComponent<Animation>()["qianxing_xiadun"].time > 0.1f && ren.GetComponent<Animation>()["qianxing_xiadun"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = buff;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "qianxing_xiadun";
                    }
                    else if (ren.GetComponent<Animation>()["qianxing_xiadun"].time > 0.3f || ren.GetComponent<Animation>()["qianxing_xiadun"].time < 0.1f)
                    {
                        // Reset outside 0.1 to 0.3 of qianxing_xiadun.
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.dmshangtiao1:
                    // dmshangtiao1 plays xiacai while kongzhongcaita is between 0.18 and 0.38
                    // seconds, at 0.66 of the global level.
                    if (ren.GetComponent<Animation>()["kongzhongcaita"].time > 0.18f && ren.GetComponent<Animation>()["kongzhongcaita"].time < 0.38f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiacai;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.66f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhongcaita";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongcaita"].time > 0.38f || ren.GetComponent<Animation>()["kongzhongcaita"].time < 0.18f)
                    {
                        // Reset outside 0.18 to 0.38.
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmshangtiao2:
                    // dmshangtiao2 plays shangti while dimianshangti is between 0.1 and 0.3
                    // seconds, starting 0.06 seconds into the clip, at 0.38 of the global level.
                    if (ren.GetComponent<Animation>()["dimianshangti"].time > 0.1f && ren.GetComponent<Animation>()["dimianshangti"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shangti;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.38f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dimianshangti";
                    }

                    else if (ren.GetComponent<Animation>()["dimianshangti"].time > 0.3f || ren.GetComponent<Animation>()["dimianshangti"].time < 0.1f)
                    {
                        // Reset outside 0.1 to 0.3 of dimianshangti.
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dazhao1_2:
                    // Two windows in the dazhao clip share the latch. From 0.06 to 0.40 seconds a
                    // clone plays dazhao starting 0.1 seconds in, at half the global level. From
                    // 6.6 to 6.8 seconds a clone plays xiaopao at the full global level. The first
                    // window runs alongside the local dazhaobiang handling above.
                    if (ren.GetComponent<Animation>()["dazhao"].time > 0.06f && ren.GetComponent<Animation>()["dazhao"].time < 0.40f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        // Skips the first 0.1 seconds of dazhao. The time is set before Play.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dazhao";
                    }
                    else if (ren.GetComponent<Animation>()["dazhao"].time > 6.6f && ren.GetComponent<Animation>()["dazhao"].time < 6.8f && chufa == false)
                    {
                        // Because both windows share chufa, the later window fires only if the
                        // reset branch ran between them. It does so on any frame with a time
                        // between 0.40 and 6.6.
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // No time or pitch is set for this xiaopao, so the prefab's values apply.
                        // It plays at the full global level.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "dazhao";
                    }
                    else if (ren.GetComponent<Animation>()["dazhao"].time < 0.06f || (ren.GetComponent<Animation>()["dazhao"].time > 0.40f && ren.GetComponent<Animation>()["dazhao"].time < 6.6f) || ren.GetComponent<Animation>()["dazhao"].time > 6.8f)
                    {
                        // The reset condition is the complement of both windows: below 0.06, in
                        // the 0.40 to 6.6 gap, or above 6.8. Example: times 0.2 (dazhao fires),
                        // 3.0 (reset), 6.7 (xiaopao fires), 7.0 (reset).
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.kongattack1:
                    // kongattack1 picks one of the three hit clips while kongzhongattack is
                    // between 0.22 and 0.5 seconds. Unlike attack2 to attack5, it spawns no run
                    // clone.
                    if (ren.GetComponent<Animation>()["kongzhongattack"].time > 0.22f && ren.GetComponent<Animation>()["kongzhongattack"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // Uniform pick of 0, 1 or 2, as in the ground hits.
                        int yanshi = Random.Range(0, 3);
                        if (yanshi == 0)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji1;
                        }
                        else if (yanshi == 1)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
                        }
                        else if (yanshi == 2)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
                        }
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // 0.3 of the global level, the same as the ground hits.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "kongzhongattack";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongattack"].time > 0.5f || ren.GetComponent<Animation>()["kongzhongattack"].time < 0.22f)
                    {
                        // Reset outside 0.22 to 0.5 of kongzhongattack.
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.zhengtuo:
                    // zhengtuo plays the zhengtuo clip while the zhengtuo animation is between
                    // 0.45 and 0.6 seconds, at 0.65 of the global level.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.45f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhengtuo;
                        if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        // Neither time nor pitch is written, so playback uses the prefab's values.
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.65f;
                        fafang.GetComponent<yinxiaoover>().ren = ren;
                        fafang.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.45f)
                    {
                        // Reset outside 0.45 to 0.6.
                        chufa = false;
                    }
                    break;
            }            
        }
        //跑步音效
        else if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run && ren.GetComponent<caozuo_nv2>().enabled)
        {
            // Running uses this object's own source rather than clones. This branch is reached
            // only when the state is run and caozuo_nv2 on ren is enabled. Because it is part of
            // an else-if chain after the attack check, the run, jump, landing and hit branches are
            // never evaluated while the state is attack.
            gameObject.GetComponent<AudioSource>().clip = run;
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                // When the source is idle it is started and then moved to 0, so a restarted run
                // loop always begins from the top of the clip.
                gameObject.GetComponent<AudioSource>().Play();
                gameObject.GetComponent<AudioSource>().time = 0;
            }
            gameObject.GetComponent<AudioSource>().pitch = 1.0f;
            // Factor 1.5 is the largest in this method. For example, a global level of 0.5 gives
            // 0.75.
            gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
            // Manual loop: once playback passes 2.38 seconds, the position jumps back to 0. Only
            // the first 2.38 seconds of run are heard while running, whereas the run clones
            // spawned for attack2 to attack5 can start up to 5.9 seconds in.
            if (gameObject.GetComponent<AudioSource>().time > 2.38f)
            {
                gameObject.GetComponent<AudioSource>().time = 0;
            }
        }     
        
        //跳跃音效
        else if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpqitiao)
        {
            // The state alone does not gate this branch. The jumpqitiao clip must also be playing
            // before its time is read. Inside, the window runs from 0.15 to 0.35 seconds.
            if (ren.GetComponent<Animation>().IsPlaying("jumpqitiao"))
            {
                if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.15f && ren.GetComponent<Animation>()["jumpqitiao"].time < 0.35f && chufa == false)
                {
                    chufa = true;
                    GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jump;
                    if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }

                    fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    // Jump sound at 0.4 of the global level.
                    fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.4f;
                    // Here the start offset of 0.15 seconds is written after Play rather than
                    // before, as is done in most other cases.
                    fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                    fafang.GetComponent<yinxiaoover>().ren = ren;
                    fafang.GetComponent<yinxiaoover>().animationname = "jumpqitiao";
                }
                else if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0.35f || ren.GetComponent<Animation>()["jumpqitiao"].time < 0.15f)
                {
                    // This reset sits inside the IsPlaying guard. While jumpqitiao is not playing,
                    // chufa is left as it is.
                    chufa = false;
                }
            }
        }
        else if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
        {
            // Landing plays luodi while jumpluodi is between 0.06 and 0.3 seconds, at 0.6 of the
            // global level. Its time is reset to 0 after Play.
            if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.06f && ren.GetComponent<Animation>()["jumpluodi"].time < 0.3f && chufa == false)
            {
                chufa = true;
                GameObject fafang = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = luodi;
                if (fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
                fafang.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                fafang.GetComponent<yinxiaoover>().ren = ren;
                fafang.GetComponent<yinxiaoover>().animationname = "jumpluodi";
            }
            else if (ren.GetComponent<Animation>()["jumpluodi"].time > 0.3f || ren.GetComponent<Animation>()["jumpluodi"].time < 0.06f)
            {
                // Reset outside 0.06 to 0.3 of jumpluodi.
                chufa = false;
            }
        }
        else if(ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
        {
            // Entering the hit state stops whatever the local source is playing, either the run
            // loop or dazhaobiang. It also clears the latch unconditionally, so the next window
            // reached after the hit can fire.
            gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }

        // Runs every frame regardless of state. If the local source holds the run clip but the run
        // animation is not playing, the source is stopped. The clip stays assigned, so this check
        // keeps matching until another clip is placed on the source.
        if (ren.GetComponent<Animation>().IsPlaying("run")==false && gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip == run)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
        // The same cleanup for dazhaobiang once the dazhao animation stops. This also ends the
        // fade started above if the volume has not yet reached zero.
        if (ren.GetComponent<Animation>().IsPlaying("dazhao") == false && gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip == dazhaobiang)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }
    }
}
