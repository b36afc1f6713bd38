/*
 * Plays sounds in step with a character's animations. Each frame, Update reads the character's
 * SJAnimation state and, for the death or for one of nine attack actions, samples the current time
 * of the matching Animation clip. When that time first enters a fixed window, it clones the
 * yinxiao prefab at this object's position, sets the clone's AudioSource clip, start offset,
 * volume, pitch and minDistance, and passes the character and clip name to the clone's yinxiaoover
 * component. A single bool latch, chufa, is shared by every branch. It stops a window from firing
 * again on the following frames and clears once the clip time is outside every window of the
 * current action. Volume always scales the static zhuangtai.yinxiao by a per-sound factor.
 */
using UnityEngine;

public class SJmuisc : MonoBehaviour
{

    /// <summary>
    /// Prefab cloned once per sound. Each clone must carry an AudioSource and a yinxiaoover
    /// component, because every spawn path reads both through GetComponent with no null check. This
    /// class creates the clones but keeps no reference to them after Update returns.
    /// </summary>
    public GameObject yinxiao;  //声音

    /// <summary>
    /// Character whose animation drives the sounds. It needs SJAnimation, SJAttack and Animation
    /// components, and the Animation must hold a state named die and states gongji01 through
    /// gongji09 for any attack that is reached. The Animation string indexer yields null for a
    /// missing state, so reading .time would then throw. Components are fetched again with
    /// GetComponent on every read rather than cached.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Fire-once latch shared by the death branch and every attack case. It becomes true when a
    /// window fires and returns to false only on a frame whose active clip time lies strictly
    /// outside all windows of the branch being checked. Because it is shared, switching actions
    /// while it is true suppresses the new action's window if that clip is already inside it on the
    /// first checked frame. A new clip starting at time 0 clears it first, since 0 is below every
    /// window's lower edge.
    /// </summary>
    bool chufa;

    //小人配音
    //攻击1
    public AudioClip puji1;
    /// <summary>
    /// Plays for the death sound (from 1.7 s at pitch 0.9), attack2, attack9 (from 1.55 s) and the
    /// first window of attack7. puji1 serves attack1, attack6 and three later windows of attack7.
    /// </summary>
    public AudioClip puji2;
    /// <summary>
    /// Plays in the first window of attack3 and of attack8, both times from 0.06 s with volume
    /// factor 1 and minDistance 8.
    /// </summary>
    public AudioClip puji3;
    /// <summary>
    /// Used only in the second windows of attack3 and attack8. Each firing spawns three clones of
    /// it: one from the start at pitch 1.0 and two from 1.6 s at pitch 1.2.
    /// </summary>
    public AudioClip tu;
    /// <summary>
    /// puji4 and puji5 each belong to one action, attack4 and attack5. Both start 0.06 s in with
    /// factor 1.5, pitch 1.0 and minDistance 8.
    /// </summary>
    public AudioClip puji4;
    public AudioClip puji5;

    /// <summary>
    /// Plays in the fourth and fifth windows of attack7, both starting 0.9 s into the clip. They
    /// differ only in volume factor (1.2 versus 1.5) and minDistance (8 versus 9).
    /// </summary>
    public AudioClip zadi;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Two independent checks run every frame: this death branch while the state is hit, then
        // the attack branch below while the state is attack. Each check reads the state afresh
        // through GetComponent.
        if (ren.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit)
        {
            // SJHit.life is read as a static field. Only a value of zero or below arms the death
            // window, so a hit that leaves life positive neither fires a sound nor resets the
            // latch.
            if (SJHit.life <= 0)
            {
                // The death sound fires on the first frame whose die time falls strictly between
                // 4.1 and 4.3 seconds. The window is 0.2 s wide, so at 30 fps (about 0.033 s per
                // frame) roughly six frames land in it, and the latch lets only the first of them
                // spawn a clone.
                if (ren.GetComponent<Animation>()["die"].time > 4.1f && ren.GetComponent<Animation>()["die"].time < 4.3f)
                {
                    // Later frames inside the same window skip the spawn because chufa is already
                    // true. Setting it before the spawn keeps any further frame in this window
                    // from adding a second clone.
                    if (chufa == false)
                    {
                        chufa = true;

                        // The clone appears at this object's position and rotation, not the
                        // character's, so the 3D attenuation set below is measured from this
                        // object's spot.
                        GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                        // The clip is assigned before Play. If the clone's AudioSource already
                        // reports playing, it is stopped first so that Play below begins the newly
                        // assigned clip.
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                        {
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }

                        // In every spawn that sets an offset, Play comes before the time
                        // assignment, so the offset is applied as a seek on a source that is
                        // already running.
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Playback jumps to 1.7 s into puji2. Pitch 0.9 both lowers the tone and
                        // makes the remaining part last longer than at pitch 1.
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.7f;
                        // Volume is the static zhuangtai.yinxiao times a per-sound factor. With a
                        // setting of 0.6, this factor-1 death sound gets 0.6 and a factor-1.5
                        // attack sound gets 0.9.
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;

                        // minDistance is the radius within which the 3D AudioSource plays at full
                        // volume before rolling off. The death sound uses 7, a value it shares
                        // only with the softer layer of attack7's last window.
                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        // Every clone receives the character and the name of the clip that
                        // triggered it through its yinxiaoover component, following the same
                        // pattern in all spawns below.
                        audio.GetComponent<yinxiaoover>().ren = ren;
                        audio.GetComponent<yinxiaoover>().animationname = "die";
                    }
                }
                else
                {
                    // This test is the complement of the window with strict comparisons. A frame
                    // at exactly 4.1 or 4.3 therefore neither fires nor clears the latch, and the
                    // latch clears on the next frame outside.
                    if (ren.GetComponent<Animation>()["die"].time < 4.1f || ren.GetComponent<Animation>()["die"].time > 4.3f)
                    {
                        chufa = false;
                    }
                }
            }
        }
        // Attack sounds: the active attack comes from SJAttack.state, and each case samples the
        // gongji clip with the matching number.
        if (ren.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack)
        {
            // The cases cover attack1 to attack9 out of sequence, which has no effect on dispatch.
            // There is no default, so any other SJAttack.state value plays nothing and leaves
            // chufa as it was.
            switch (ren.GetComponent<SJAttack>().state)
            {
                case SJAttack.Hero_Attack.attack1:
                    // Single window between 0.07 and 0.3 s. Trace at 60 fps: frame time 0.067 does
                    // nothing, 0.083 fires and sets chufa, 0.1 to 0.283 are skipped by the latch,
                    // and 0.317 clears chufa because it is above 0.3.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.07f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            // Unlike the other attacks, attack1 sets neither time nor pitch. puji1
                            // is therefore not seeked and keeps whatever pitch the clone's
                            // AudioSource already has.
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();

                            // Factor 1.5 with minDistance 9 makes this clone louder and audible at
                            // full level farther out than the death sound's factor 1 and
                            // minDistance 7.
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;


                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji01";

                          
                        }
                    }
                    else
                    {
                        // Clears the latch once gongji01 time leaves the window. A replayed clip
                        // returns to 0, which is below 0.07, so a repeated attack1 fires again.
                        if (ren.GetComponent<Animation>()["gongji01"].time < 0.07f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack2:

                    // attack2 uses the same 0.07–0.3 s window as attack1, but plays puji2 from
                    // 0.06 s in at pitch 0.9.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.07f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;


                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;



                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji02";
                        }
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji02"].time < 0.07f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack3:

                    // attack3 has two windows checked in order. Between 0.07 and 0.3 s it plays
                    // puji3 once. In the else branch, between 1.35 and 1.5 s, it plays three
                    // layered tu clones. Both share chufa, so the latch must clear in the gap
                    // between them for the second window to fire.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.07f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                            // The first attack3 window uses factor 1 and minDistance 8, softer
                            // than the factor-1.5 tu layers that follow at 1.35 s.
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji03";
                        }
                    }
                    else
                    {

                        // This second window is only 0.15 s wide, so at 30 fps four or five frames
                        // sample it. A frame step longer than 0.15 s, which means below about 6.7
                        // fps, can pass over it without any sound.
                        if (ren.GetComponent<Animation>()["gongji03"].time > 1.35f && ren.GetComponent<Animation>()["gongji03"].time < 1.5f)
                        {
                            if (chufa == false)
                            {
                                chufa = true;

                                // Three clones spawn in one frame under a single latch set. This
                                // one plays tu from the beginning at pitch 1.0. The next two start
                                // tu 1.6 s in at pitch 1.2. All three use factor 1.5 and
                                // minDistance 9.
                                GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio.GetComponent<yinxiaoover>().ren = ren;
                                audio.GetComponent<yinxiaoover>().animationname = "gongji03";



                                // audio1 and audio2 are configured identically and both begin in
                                // the same frame, so their playback overlaps at the same offset
                                // and pitch.
                                GameObject audio1 = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio1.GetComponent<yinxiaoover>().ren = ren;
                                audio1.GetComponent<yinxiaoover>().animationname = "gongji03";

                                GameObject audio2 = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio2.GetComponent<yinxiaoover>().ren = ren;
                                audio2.GetComponent<yinxiaoover>().animationname = "gongji03";


                            }
                        }

                        else
                        {
                            // The latch clears only in the gaps: below 0.07, between 0.3 and 1.35,
                            // or above 1.5. Trace: fire at 0.1, stay latched through 0.3, clear at
                            // about 0.33, fire the tu layers at about 1.37, then clear again past
                            // 1.5. Without the middle term, chufa would still be true at 1.35 and
                            // the second window would never fire.
                            if (ren.GetComponent<Animation>()["gongji03"].time < 0.07f
                                || (ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 1.35f)
                                || ren.GetComponent<Animation>()["gongji03"].time > 1.5f)
                            {
                                chufa = false;
                            }
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack4:
                    // attack4 and attack5 share the 0.07–0.3 s window and identical settings apart
                    // from the clip: puji4 here and puji5 below.
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.07f && ren.GetComponent<Animation>()["gongji04"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji04";
                        }
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji04"].time < 0.07f || ren.GetComponent<Animation>()["gongji04"].time > 0.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack5:
                    if (ren.GetComponent<Animation>()["gongji05"].time > 0.07f && ren.GetComponent<Animation>()["gongji05"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji05";
                        }
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji05"].time < 0.07f || ren.GetComponent<Animation>()["gongji05"].time > 0.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack6:
                    // attack6 reuses puji1 in the common window, but starts it 0.22 s in with the
                    // largest volume factor in this class, 1.6, and the largest minDistance, 10.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.07f && ren.GetComponent<Animation>()["gongji06"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.22f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.6f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji06";
                        }
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji06"].time < 0.07f || ren.GetComponent<Animation>()["gongji06"].time > 0.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack8:

                    // attack8 mirrors attack3: puji3 in 0.07–0.3 s, then three tu layers, but its
                    // second window sits later, between 3.1 and 3.3 s of gongji08.
                    if (ren.GetComponent<Animation>()["gongji08"].time > 0.07f && ren.GetComponent<Animation>()["gongji08"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            // Same settings as attack3's first window: puji3 from 0.06 s, factor
                            // 1, pitch 1.0 and minDistance 8.
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji08";
                        }
                    }
                    else
                    {
                        // Same triple spawn as attack3's second window: tu from 0 at pitch 1.0,
                        // then two copies from 1.6 s at pitch 1.2, each tagged with gongji08.
                        if (ren.GetComponent<Animation>()["gongji08"].time > 3.1f && ren.GetComponent<Animation>()["gongji08"].time < 3.3f)
                        {
                            if (chufa == false)
                            {
                                chufa = true;

                                GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio.GetComponent<yinxiaoover>().ren = ren;
                                audio.GetComponent<yinxiaoover>().animationname = "gongji08";



                                GameObject audio1 = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;

                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio1.GetComponent<yinxiaoover>().ren = ren;
                                audio1.GetComponent<yinxiaoover>().animationname = "gongji08";

                                GameObject audio2 = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tu;
                                if (audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;

                                audio2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio2.GetComponent<yinxiaoover>().ren = ren;
                                audio2.GetComponent<yinxiaoover>().animationname = "gongji08";


                            }
                        }

                        else
                        {
                            // The gap terms keep the latch clearable between 0.3 and 3.1 s. After
                            // the early window fires, chufa returns to false before 3.1 and the
                            // later window can fire.
                            if (ren.GetComponent<Animation>()["gongji08"].time < 0.07f
                                || (ren.GetComponent<Animation>()["gongji08"].time > 0.3f && ren.GetComponent<Animation>()["gongji08"].time < 3.1f)
                                || ren.GetComponent<Animation>()["gongji08"].time > 3.3f)
                            {                                                      
                                chufa = false;
                            }
                        }
                    }
                    break;

                case SJAttack.Hero_Attack.attack9:

                    // attack9 has a single window placed later, from 0.58 to 0.7 s and only 0.12 s
                    // wide. A frame step longer than that, below about 8.3 fps, can skip it.
                    if (ren.GetComponent<Animation>()["gongji09"].time > 0.58f && ren.GetComponent<Animation>()["gongji09"].time < 0.7f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            // puji2 starts 1.55 s in here, against 0.06 s for attack2 and 1.7 s
                            // for the death sound.
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.55f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji09";
                        }
                    }
                    else
                    {
                        if (ren.GetComponent<Animation>()["gongji09"].time < 0.58f || ren.GetComponent<Animation>()["gongji09"].time > 0.7f)
                        {
                            chufa = false;
                        }
                    }
                    break;

                // attack7 sits after attack9 in the switch, which does not change which case runs.
                // It walks six windows of gongji07 in an else-if chain, each firing once under the
                // shared latch: 0.1–0.3, 1.9–2.1, 2.5–2.7, 3.3–3.5, 4.1–4.3 and 5.4–5.6 s.
                case SJAttack.Hero_Attack.attack7:

                    // The first window opens at 0.1 rather than 0.07 and plays puji2 from 0.05 s.
                    // The final reset test uses the same 0.1 lower edge, so the two boundaries
                    // stay complementary.
                    if (ren.GetComponent<Animation>()["gongji07"].time > 0.1f && ren.GetComponent<Animation>()["gongji07"].time < 0.3f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;

                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                            audio.GetComponent<yinxiaoover>().ren = ren;
                            audio.GetComponent<yinxiaoover>().animationname = "gongji07";
                        }
                    }
                    else
                    {
                        // The second window plays puji1 from 1.5 s at factor 1.5 and minDistance
                        // 9. The third window below uses the same offset with the softer factor
                        // 1.2 and minDistance 8.
                        if (ren.GetComponent<Animation>()["gongji07"].time > 1.9f && ren.GetComponent<Animation>()["gongji07"].time < 2.1f)
                        {
                            if (chufa == false)
                            {
                                chufa = true;

                                GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                                if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                {
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                }

                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                audio.GetComponent<yinxiaoover>().ren = ren;
                                audio.GetComponent<yinxiaoover>().animationname = "gongji07";


                            }
                        }

                        else
                        {
                            if (ren.GetComponent<Animation>()["gongji07"].time > 2.5f && ren.GetComponent<Animation>()["gongji07"].time < 2.7f)
                            {
                                if (chufa == false)
                                {
                                    chufa = true;
                                    GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                                    if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                    {
                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                    }

                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                                    audio.GetComponent<yinxiaoover>().ren = ren;
                                    audio.GetComponent<yinxiaoover>().animationname = "gongji07";
                                }
                            }

                            else
                            {
                                // The fourth and fifth windows both play zadi from 0.9 s. The gap
                                // from 3.5 to 4.1 s lets the latch clear between them.
                                if (ren.GetComponent<Animation>()["gongji07"].time > 3.3f && ren.GetComponent<Animation>()["gongji07"].time < 3.5f)
                                {
                                    if (chufa == false)
                                    {
                                        chufa = true;
                                        GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                                        if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                        {
                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                        }

                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                        audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                                        audio.GetComponent<yinxiaoover>().ren = ren;
                                        audio.GetComponent<yinxiaoover>().animationname = "gongji07";
                                    }
                                }

                                else
                                {
                                    if (ren.GetComponent<Animation>()["gongji07"].time > 4.1f && ren.GetComponent<Animation>()["gongji07"].time < 4.3f)
                                    {
                                        if (chufa == false)
                                        {
                                            chufa = true;
                                            GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                                            if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                            {
                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                            }

                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                            audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                            audio.GetComponent<yinxiaoover>().ren = ren;
                                            audio.GetComponent<yinxiaoover>().animationname = "gongji07";
                                        }
                                    }

                                    else
                                    {
                                        // The last window spawns two puji1 clones, both started
                                        // 1.5 s in, in the same frame: one with factor 1.5 and
                                        // minDistance 9, the other with factor 1 and minDistance
                                        // 7.
                                        if (ren.GetComponent<Animation>()["gongji07"].time > 5.4f && ren.GetComponent<Animation>()["gongji07"].time < 5.6f)
                                        {
                                            if (chufa == false)
                                            {
                                                chufa = true;

                                                GameObject audio = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                                                if (audio.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                                {
                                                    audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                                }

                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;


                                                audio.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                                                audio.GetComponent<yinxiaoover>().ren = ren;
                                                audio.GetComponent<yinxiaoover>().animationname = "gongji07";


                                                // This second clone is only a quieter, shorter-range
                                                // copy. Removing it leaves the factor-1.5 layer
                                                // alone, with no change to the latch.
                                                GameObject audio1 = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                                                if (audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                                                {
                                                    audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                                                }

                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;

                                                audio1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                                                audio1.GetComponent<yinxiaoover>().ren = ren;
                                                audio1.GetComponent<yinxiaoover>().animationname = "gongji07";

                                            }
                                        }

                                        else
                                        {
                                            // The reset lists every gap between the six windows
                                            // plus the regions before 0.1 s and after 5.6 s. Each
                                            // gap must be present, or the following window would
                                            // still be latched. Trace at 30 fps: fire near 0.133,
                                            // clear near 0.333, fire near 1.933, clear near 2.133,
                                            // and so on through the sixth window.
                                            if (ren.GetComponent<Animation>()["gongji07"].time < 0.1f
                                            || (ren.GetComponent<Animation>()["gongji07"].time > 0.3f && ren.GetComponent<Animation>()["gongji07"].time < 1.9f)
                                            || (ren.GetComponent<Animation>()["gongji07"].time > 2.1f && ren.GetComponent<Animation>()["gongji07"].time < 2.5f)
                                            || (ren.GetComponent<Animation>()["gongji07"].time > 2.7f && ren.GetComponent<Animation>()["gongji07"].time < 3.3f)
                                            || (ren.GetComponent<Animation>()["gongji07"].time > 3.5f && ren.GetComponent<Animation>()["gongji07"].time < 4.1f)
                                            || (ren.GetComponent<Animation>()["gongji07"].time > 4.3f && ren.GetComponent<Animation>()["gongji07"].time < 5.4f)
                                            || ren.GetComponent<Animation>()["gongji07"].time > 5.6f)
                                            {
                                                chufa = false;
                                            }
                                        }



                                    }



                                }



                            }

                        }



                    }
                    // Leaving the switch ends Update. Clones spawned this frame are already
                    // playing and are not tracked further by this class.
                    break;
            }
        }
    }
}
