/*
 * Plays a character's sound effects by following its animation state each frame. A repeating call
 * clip plays on a separate object at a random interval fixed in Start. During attacks, the current
 * attack type and the playback time of that attack's animation clip pick narrow time windows; each
 * window spawns a prefab copy that plays one tuned clip, and the chufa latch lets each window fire
 * once. During running, this object's own AudioSource loops part of the chongfeng clip, and it
 * stops in every other state or while zhuangtai.ui is set.
 */
using UnityEngine;

public class BGoumuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab copied once per attack sound event; it must carry both an AudioSource and a
    /// yinxiaoover component, because every spawn writes to both.
    /// </summary>
    public GameObject yinxiao;

    /// <summary>
    /// Character object whose BGouAnimation state, BGouAttack state and Animation clip times drive
    /// every choice in Update; it is also handed to each spawned copy.
    /// </summary>
    public GameObject ren;

    /// <summary>
    /// One-shot latch shared by all attack windows and all attack types. It is set when a window
    /// fires and cleared only when the current clip's time falls in a gap between windows, so a
    /// window fires once per pass rather than once per frame.
    /// </summary>
    private bool chufa;

    public AudioClip puji1;
    public AudioClip puji2;

    public AudioClip gun;
    public AudioClip gun1;

    public AudioClip puji3;

    /// <summary>
    /// Separate object whose AudioSource plays the periodic call, kept apart from this object's
    /// source, which the running section keeps stopping and restarting.
    /// </summary>
    public GameObject jiao;
    public AudioClip jiao1;
    public AudioClip jiao2;

    public AudioClip chongfeng;

    private bool chufa_pengzhuang;
    
    public AudioClip enter001;

    public AudioClip touji1;
    public AudioClip touji2;
    public AudioClip touji3;
    public AudioClip toujiyao;
    public AudioClip toujiyao2;
    public AudioClip fjcanjiao;
    /// <summary>
    /// Any clip assigned here is replaced in Start by a clip loaded from Resources.
    /// </summary>
    public AudioClip nvcanjiao;
    
    /// <summary>
    /// Accumulates scaled frame time since the last call sound, and is compared with suijijiao.
    /// </summary>
    private  float jiaotimecc = 0;
    /// <summary>
    /// Call threshold in scaled seconds; the default 6 is overwritten in Start, so it only applies
    /// if Start never runs.
    /// </summary>
    private float suijijiao = 6;
    /// <summary>
    /// Picks the call interval once and loads the alternate clip; neither is chosen again later, so
    /// each instance keeps one fixed interval for its lifetime.
    /// </summary>
    void Start () {
        // The integer overload of Random.Range excludes its upper bound, so this yields 50..79,
        // scaled to 5.0..7.9.
        suijijiao = Random.Range(50, 80) * 0.1f;
        // "as" gives null instead of throwing if the loaded asset is missing or not an AudioClip,
        // and that null would then be assigned as the clip in the 5.8 s touji window.
        nvcanjiao = Resources.Load("peiyin/welnetro_beichi") as AudioClip;
    }
    /// <summary>
    /// Runs three independent sections each frame: the timed call, the attack sounds from spawned
    /// copies, and the running loop on this object's own source.
    /// </summary>
    void Update () {
        //叫声
        jiaotimecc += Time.deltaTime * 1.25f;
        // The accumulator grows at 1.25 times real time, so a threshold of 6.4 fires after 6.4 /
        // 1.25 = 5.12 real seconds. The full 5.0..7.9 range gives 4.0..6.32 seconds.
        if (jiaotimecc > suijijiao)
        {
            // Resetting to zero instead of subtracting the threshold drops that frame's overshoot,
            // so the intervals drift slightly longer than the threshold.
            jiaotimecc = 0;
            jiao.GetComponent<AudioSource>().clip = jiao1;
            jiao.GetComponent<AudioSource>().Play();
            // The seek comes after Play, so each call starts 2.1 s into jiao1 rather than at its
            // beginning.
            jiao.GetComponent<AudioSource>().time = 2.1f;
        }

        //攻击
        if (ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack) {
            // Each case reads the time of its own animation clip. Because chufa is shared, a latch
            // left set by one attack type stays set after a switch until the new clip's time lands
            // in one of its gaps.
            switch (ren.GetComponent<BGouAttack>().state) {
                case BGouAttack.Hero_Attack.touji:
                    // First touji window, 0.1–0.3 s into the clip. Each later window in this case
                    // follows the same pattern with its own clip, start offset, volume and pitch.
                    if (ren.GetComponent<Animation>()["touji"].time > 0.1f && ren.GetComponent<Animation>()["touji"].time < 0.3f && !chufa) {
                        chufa = true;
                        // Every sound gets its own copy at this object's position and rotation, so
                        // overlapping sounds don't cut each other off.
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = touji1;
                        // A new copy is only playing here if the prefab's source starts on its own
                        // when spawned; stopping it lets the Play below start cleanly with the
                        // clip just assigned.
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        // The seek is applied after Play; later windows use a non-zero value here
                        // to skip the start of the clip.
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0;
                        // Volume follows the global zhuangtai.yinxiao setting times a per-sound
                        // factor; for example, a setting of 0.5 gives 0.5 × 1.5 = 0.75.
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.5f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.9f;
                        // Within this distance a 3D source plays at full volume before rolloff
                        // begins.
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        // Each copy receives the character and the name of the clip whose timing
                        // triggered it.
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                    } else if (ren.GetComponent<Animation>()["touji"].time > 1.9f && ren.GetComponent<Animation>()["touji"].time < 2.2f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = touji2;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.6f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                        
                    } else if (ren.GetComponent<Animation>()["touji"].time > 3.9f && ren.GetComponent<Animation>()["touji"].time < 4.1f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = touji3;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.6f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                        
                    } else if (ren.GetComponent<Animation>()["touji"].time > 5.1f && ren.GetComponent<Animation>()["touji"].time < 5.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 1.2f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.5f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                    
                    } else if (ren.GetComponent<Animation>()["touji"].time > 5.8f && ren.GetComponent<Animation>()["touji"].time < 5.9f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                        // fjcanjiao is used only when every listed zhuangtai.shipin field is 0; if
                        // any one of them is non-zero, the clip loaded in Start is used instead.
                        if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
                            //播放音效
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = fjcanjiao;
                        } else {
                            //播放音效
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = nvcanjiao;
                        }
                        
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.5f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.05f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                        
                    } else if (ren.GetComponent<Animation>()["touji"].time > 6 && ren.GetComponent<Animation>()["touji"].time < 6.15f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = toujiyao;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.25f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.8f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.8f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 5;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                    } else if (ren.GetComponent<Animation>()["touji"].time > 6.3f && ren.GetComponent<Animation>()["touji"].time < 6.45f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = toujiyao;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.3f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 5;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                    } else if (ren.GetComponent<Animation>()["touji"].time > 6.66f && ren.GetComponent<Animation>()["touji"].time < 6.85f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = toujiyao2;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.35f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.65f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 5;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "touji";
                    } else if (ren.GetComponent<Animation>()["touji"].time < 0.1f || (ren.GetComponent<Animation>()["touji"].time > 0.3f && ren.GetComponent<Animation>()["touji"].time < 1.9f) || (ren.GetComponent<Animation>()["touji"].time > 2.2f && ren.GetComponent<Animation>()["touji"].time < 3.9f) || (ren.GetComponent<Animation>()["touji"].time > 4.1f && ren.GetComponent<Animation>()["touji"].time < 5.1f) || (ren.GetComponent<Animation>()["touji"].time > 5.3f && ren.GetComponent<Animation>()["touji"].time < 5.8f) || (ren.GetComponent<Animation>()["touji"].time > 5.9f && ren.GetComponent<Animation>()["touji"].time < 6f) || (ren.GetComponent<Animation>()["touji"].time > 6.15f && ren.GetComponent<Animation>()["touji"].time < 6.3f) || (ren.GetComponent<Animation>()["touji"].time > 6.45f && ren.GetComponent<Animation>()["touji"].time < 6.66f) || ren.GetComponent<Animation>()["touji"].time > 6.85f) {
                        chufa = false;
                    }
                    break;
                case BGouAttack.Hero_Attack.attack1:
                    // attack1 has a single window, 0.05–0.3 s, playing puji1 from 0.1 s.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.05f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.1f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.5f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji01";
                    } else if (ren.GetComponent<Animation>()["gongji01"].time < 0.05f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case BGouAttack.Hero_Attack.attack2:
                    // attack2 has two windows. The first plays puji2 at 0–0.3 s with pitch 0.7.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.1f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji2;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.3f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji02";
                    } else if (ren.GetComponent<Animation>()["gongji02"].time > 1.5f && ren.GetComponent<Animation>()["gongji02"].time < 1.65f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = gun;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 1.8f;
                        // The two factors combine: yinxiao × 0.516, so a setting of 1 gives 0.516.
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.86f*0.6f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.75f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 6;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji02";
                        
                        // Second layered copy in the same window; it sets the latch's effects only
                        // once, since chufa was already set above.
                        GameObject clone1 = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = gun1;
                        if (clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        // gun1 starts 8.5 s in and plays at pitch 4.15, so it runs through its
                        // remaining audio about four times faster than normal.
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 8.5f;
                        // Combined factor 1.06 × 0.6 = 0.636 of the global setting, with a wider
                        // full-volume radius of 8.
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.06f*0.6f;
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 4.15f;
                        clone1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                        
                        clone1.GetComponent<yinxiaoover> ().ren = ren;
                        clone1.GetComponent<yinxiaoover> ().animationname = "gongji02";
                    } else if (ren.GetComponent<Animation>()["gongji02"].time < 0.1f || (ren.GetComponent<Animation>()["gongji02"].time > 0.3f && ren.GetComponent<Animation>()["gongji02"].time < 1.5f) || ren.GetComponent<Animation>()["gongji02"].time > 1.65f) {
                        chufa = false;
                    }
                    break;
                case BGouAttack.Hero_Attack.attack3:
                    // attack3 first window, 0.1–0.3 s: puji1 from 1.56 s, the loudest of the puji
                    // cues at 1.6.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 1.56f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.6f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.88f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 7;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji03";
                    } else if (ren.GetComponent<Animation>()["gongji03"].time > 1 && ren.GetComponent<Animation>()["gongji03"].time < 1.2f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji3;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.2f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 7;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji03";
                    } else if (ren.GetComponent<Animation>()["gongji03"].time < 0.1f || (ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 1) || ren.GetComponent<Animation>()["gongji03"].time > 1.2f) {
                        chufa = false;
                    }
                    break;
                case BGouAttack.Hero_Attack.duoshan_hou:
                    // The duoshan_hou window, 0.08–0.3 s, plays chongfeng from 2.9 s. This is the
                    // same clip the running section loops, played here on a separate copy.
                    if (ren.GetComponent<Animation>()["duoshan_hou"].time > 0.08f && ren.GetComponent<Animation>()["duoshan_hou"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = chongfeng;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 2.9f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.35f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "duoshan_hou";
                    } else if (ren.GetComponent<Animation>()["duoshan_hou"].time < 0.08f || ren.GetComponent<Animation>()["duoshan_hou"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case BGouAttack.Hero_Attack.attack6:
                    // attack6 plays jiao2 on a spawned copy, not on the jiao object, so it can
                    // overlap the periodic call.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.08f && ren.GetComponent<Animation>()["gongji06"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject clone = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        //播放音效
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = jiao2;
                        if (clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
                            clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
                        }
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.95f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*0.7f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.55f;
                        clone.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                        
                        clone.GetComponent<yinxiaoover> ().ren = ren;
                        clone.GetComponent<yinxiaoover> ().animationname = "gongji06";
                    } else if (ren.GetComponent<Animation>()["gongji06"].time < 0.08f || ren.GetComponent<Animation>()["gongji06"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                // Other attack types make no sound and leave chufa unchanged.
                default:
                    break;
            }
        }


        //奔跑
        if (ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runqian || ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runhou || ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runyou || ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runzuo) {
            // While zhuangtai.ui is set, the running sound is stopped even though the character is
            // still in a run state.
            if (!zhuangtai.ui) {
                gameObject.GetComponent<AudioSource>().clip = chongfeng;
                // Play is called only when the source is not already playing, so the clip
                // continues across frames instead of restarting each frame.
                if (!gameObject.GetComponent<AudioSource>().isPlaying) {
                    gameObject.GetComponent<AudioSource>().Play();
                }
                // Rewinding once the time passes 4.1 s loops only the first 4.1 s of chongfeng.
                // The check runs once per frame, so the rewind lands a frame's worth past 4.1 s.
                if (gameObject.GetComponent<AudioSource>().time > 4.1f) {
                    gameObject.GetComponent<AudioSource>().time = 0;
                }
                // The pitch and volume here are fixed and do not follow zhuangtai.yinxiao.
                gameObject.GetComponent<AudioSource>().pitch = 0.7f;
                gameObject.GetComponent<AudioSource>().volume = 0.3f;
            } else {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        } else if (ren.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runqiankuai) {
            if (!zhuangtai.ui) {
                gameObject.GetComponent<AudioSource>().clip = chongfeng;
                if (!gameObject.GetComponent<AudioSource>().isPlaying) {
                    gameObject.GetComponent<AudioSource>().Play();
                }
                // Rewinding past 1.02 s keeps the checked time between 0 and about 1.02 s.
                if (gameObject.GetComponent<AudioSource>().time > 1.02f) {
                    gameObject.GetComponent<AudioSource>().time = 0;
                }

                // Pitch switches within each loop: for example, time 0.5 gives 1.8, while 0.05 or
                // 0.95 gives 0.68, so each loop has a slow, fast, slow pattern.
                if ((gameObject.GetComponent<AudioSource>().time > 0.1f && gameObject.GetComponent<AudioSource>().time < 0.9f) || (gameObject.GetComponent<AudioSource>().time > 1.15f && gameObject.GetComponent<AudioSource>().time < 1.9f) || (gameObject.GetComponent<AudioSource>().time > 2.15f && gameObject.GetComponent<AudioSource>().time < 2.9f)) {
                    gameObject.GetComponent<AudioSource>().pitch = 1.8f;
                } else {
                    gameObject.GetComponent<AudioSource>().pitch = 0.68f;
                }

                gameObject.GetComponent<AudioSource>().volume = 0.4f;
            } else {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        } else {
            // Any state other than running, including attack, stops this source; attack sounds are
            // unaffected because they play on spawned copies.
            gameObject.GetComponent<AudioSource>().Stop();
        }


    }
}
