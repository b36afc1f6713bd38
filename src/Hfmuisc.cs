/*
 * Spawns one-shot sound objects for the ren object by reading its components every frame. Start
 * may fill five replacement clips from ralretix.WorkshopHelp.ArrWeapon. Update first keeps ren's
 * own AudioSource playing or stopped. Then, only while HfAnimation reports attack, it clones the
 * yinxiao prefab at this object's position for each sound: a fire clip and a peiyin clip keyed to
 * HfAttack.wuqi's BoxCollider turning on, and attack clips keyed to time windows in the Animation
 * clip of the current HfAttack state. Two bool latches and the peiyinjiange timer carry state
 * between frames, so each collider enable and each window fires once.
 */
using UnityEngine;

/// <summary>
/// Every spawned clone takes this component's own transform position and rotation, not ren's, so
/// moving the component to another object moves every sound. Clones are not destroyed here. Each
/// one is handed ren through its yinxiaoover component, and every clone spawned by the switch also
/// gets the name of the animation clip its window was read from.
/// </summary>
public class Hfmuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for every sound. Each spawn reads both its AudioSource and its yinxiaoover
    /// component, so the prefab must carry both. GetComponent yields null for a missing one, and
    /// the member access that follows throws.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Object whose HfCaozuo, HfAnimation, HfAttack, AudioSource and Animation components Update
    /// reads every frame. Its Animation must hold every clip name indexed in the switch below: the
    /// Animation indexer returns null for an unknown name, and reading .time on that throws.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// One-shot latch for the animation-time windows, shared by every case of the switch. A window
    /// sets it when it fires, and only a case's reset branch clears it, when the clip time lies in
    /// a gap between that case's windows. Because it is shared, a change of HfAttack state while it
    /// is set carries the set value into the new case until that case's reset branch runs.
    /// </summary>
    bool chufa=false;
    /// <summary>
    /// Attack clips assigned in the Inspector. puji1 is played by two cases: the attack1_1 window
    /// at pitch 1 with factor 0.88, and the second attack2 window at pitch 0.8 with factor 1.1. The
    /// other puji clips are each referenced by name in the case of the switch whose clip they share
    /// a suffix with.
    /// </summary>
    public AudioClip puji1;
    public AudioClip puji1_2;
    public AudioClip puji1_3;
    public AudioClip puji2_1;
    public AudioClip puji2_2;
    public AudioClip puji2_3;
    public AudioClip puji3;
    public AudioClip puji5;
    public AudioClip puji6;
    public AudioClip puji7;
    /// <summary>
    /// xishou2 is played in two places: from 3.3 s in the first xishou window and from 0.45 s in
    /// the first qiehuan1 window. xishou1 plays only from 4.3 s in the second xishou window. An
    /// offset past a clip's length leaves nothing to hear, so the assigned clips must run longer
    /// than these offsets.
    /// </summary>
    public AudioClip xishou1;
    public AudioClip xishou2;
    public AudioClip xiapi1;
    public AudioClip xiapi3;
    public AudioClip xuli1;
    public AudioClip xuli3;
    //大招音效
    public AudioClip dazhao;
    /// <summary>
    /// Set when the dazhao1 sound fires and cleared when the dazhao2 case spawns its copy of the
    /// dazhao clip. Example: the dazhao1 window fires and the flag becomes true; the dazhao2 window
    /// then plays dazhao at pitch 1.08 and clears the flag; a later dazhao2 window with no dazhao1
    /// sound in between spawns nothing.
    /// </summary>
    bool dazhao1pd = false;
    public AudioClip dazhao3;
    /// <summary>
    /// Edge latch for HfAttack.wuqi's BoxCollider. It is set on the first attack-state frame with
    /// the collider enabled, so the fire and peiyin block runs once per enable. It is cleared on an
    /// attack-state frame with the collider disabled. Frames outside the attack state neither set
    /// nor clear it.
    /// </summary>
    bool chufa_pengzhuang = false;
    /// <summary>
    /// Played on each collider enable while HfCaozuo.zhonglei is not 1, at 0.58 times
    /// zhuangtai.yinxiao with a minDistance of 3. That is the quietest factor and shortest reach in
    /// this class.
    /// </summary>
    public AudioClip fire;
    /// <summary>
    /// Default pool for the clip spawned on collider enable, indexed by Random.Range(0,
    /// peiyin.Length). It must hold at least one clip: with an empty array Random.Range(0, 0)
    /// returns 0, and indexing element 0 throws.
    /// </summary>
    public AudioClip[] peiyin;
    public AudioClip qiehuan2_1;
    /// <summary>
    /// Clips for the qiehuan and hundun cases. peiyinbig1 plays in qiehuan1's second window and
    /// hundun2's first. peiyinbig2 plays in hundun4. peiyinbig3 plays in the first windows of
    /// qiehuan2 and hundun3. peiyinbig4 plays in the second windows of qiehuan2, hundun1 and
    /// hundun3. At every one of these spawns a peiyin_mod clip replaces it when all five peiyin_mod
    /// slots are filled.
    /// </summary>
    public AudioClip peiyinbig1;
    public AudioClip peiyinbig2;
    public AudioClip peiyinbig3;
    public AudioClip peiyinbig4;
    /// <summary>
    /// qingyuebuff is layered at pitch 0.7 in the second windows of hundun1 and hundun2. hundun1 is
    /// layered into the first window of each of hundun1 to hundun4. hundun2suishi plays only in
    /// hundun2's second window. hundun3 is spawned three at a time in the third and fourth hundun3
    /// windows.
    /// </summary>
    public AudioClip qingyuebuff;
    public AudioClip hundun1;
    public AudioClip hundun2suishi;
    public AudioClip hundun3;
    /// <summary>
    /// Replacement clips read in Start. Start always allocates five slots, so the slot 0 to 4
    /// checks in Update stay in range. The slots stay null unless Start's ArrWeapon branch fills
    /// them. Each substitution below happens only when all five are non-null, so a single null slot
    /// keeps every default clip in use.
    /// </summary>
    AudioClip[] peiyin_mod;
    /// <summary>
    /// Timer gating the peiyin spawn. A value of 0 means ready. A spawn sets it to 0.1, after which
    /// it gains Time.deltaTime on attack frames with the collider enabled and returns to 0 once
    /// above 1. At a steady 60 frames a second, that is about 55 enabled frames, roughly 0.9 s,
    /// before the next peiyin clip can spawn.
    /// </summary>
    float peiyinjiange=0;
    // Start is called before the first frame update
    void Start()
    {
        // The array is allocated whether or not the ArrWeapon branch below runs, so peiyin_mod is
        // never null when Update indexes its slots directly.
        peiyin_mod = new AudioClip[5];
        // && short-circuits, so ArrWeapon is indexed only when zhuangtai.mod is true. A non-null
        // slot must then hold a GameObject with a ralretix.AudioContainer whose audioClips has at
        // least five entries. Otherwise the cast yields null or an index is out of range, and the
        // lines below throw.
        if (zhuangtai.mod && ralretix.WorkshopHelp.ArrWeapon[62]!=null)//如果创意工坊是白骨的
        {
            // Slot i takes audioClips[i] for i from 0 to 4, so peiyin_mod keeps the container's
            // order. Each line repeats the cast and GetComponent lookup on the same ArrWeapon
            // entry.
            peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[62] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[0];
            peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[62] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[1];
            peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[62] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[2];
            peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[62] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[3];
            peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[62] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[4];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // When HfCaozuo.zhonglei is 1, ren's own AudioSource is stopped every frame, whatever the
        // animation state.
        if (ren.GetComponent<HfCaozuo>().zhonglei != 1)
        {
            // During the hit state the source is stopped each frame. Once the state leaves hit,
            // the Play below starts it again from the beginning, not from where it was stopped.
            if (ren.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.hit)
            {
                // Guarding Play with isPlaying keeps it from restarting the clip on every frame. A
                // non-looping clip that ends on its own is therefore started again on the next
                // frame that meets these conditions.
                if (!ren.GetComponent<AudioSource>().isPlaying)
                {
                    ren.GetComponent<AudioSource>().Play();
                }
            }
            else
            {
                ren.GetComponent<AudioSource>().Stop();
            }
        }
        else
        {
            ren.GetComponent<AudioSource>().Stop();
        }


        // Everything below runs only while HfAnimation reports attack. In any other state chufa
        // and chufa_pengzhuang keep their last values and peiyinjiange stops advancing. They
        // resume from those values at the next attack.
        if (ren.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack)//攻击音效
        {
            // HfAttack.wuqi must carry a BoxCollider. Setting chufa_pengzhuang at once makes every
            // later frame of the same enable skip this block, so fire and the peiyin check run
            // once per enable.
            if(ren.GetComponent<HfAttack>().wuqi.GetComponent<BoxCollider>().enabled == true && chufa_pengzhuang == false)//武器攻击到人物（不是木头
            {
                chufa_pengzhuang = true;
                if (ren.GetComponent<HfCaozuo>().zhonglei != 1)//如果不是人类
                {
                    // The fire clone is started and then seeked to 0.01 s. Setting
                    // AudioSource.time after Play moves the playhead of the source that is already
                    // running, so the first 0.01 s of fire is skipped.
                    GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = fire;
                    // If the prefab's AudioSource starts by itself when cloned, this stops it so
                    // the Play below begins the newly assigned clip. A clone that is silent skips
                    // the Stop. Component.GetComponent searches the same GameObject, so the
                    // chained call returns the same AudioSource as the first lookup.
                    if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                    int pitch = Random.Range(0, 100);
                    if (pitch < 33)
                    {
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                    }
                    else if (pitch < 66)
                    {
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                    }
                    else
                    {
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                    }
                    // Every spawn scales the shared zhuangtai.yinxiao value by its own factor.
                    // AudioSource.volume is held to the 0 to 1 range, so factors above 1 saturate.
                    // Example: with zhuangtai.yinxiao at 0.8, the factor 1.5 used elsewhere gives
                    // 1.2, which plays at 1.
                    muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.58f;
                    // For a 3D source, minDistance is the radius within which it plays at full
                    // volume before distance attenuation begins. The larger values used elsewhere,
                    // up to 17, let a sound carry further from this object's position.
                    muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
                    // The fire clone gets ren but no animationname. Every clone spawned by the
                    // switch below sets both.
                    muisic.GetComponent<yinxiaoover>().ren = ren;
                }
                //生成对话
                if (this.peiyinjiange==0)
                {
                    // The timer is set to 0.1 before the spawn, which closes this gate for the
                    // following frames. The advance block at the bottom of this branch then adds
                    // this frame's deltaTime too, because the collider is enabled.
                    this.peiyinjiange = 0.1f;
                    if (Random.Range(0, 10) < 15)
                    {
                        // The peiyin clone is spawned at the same pose as the fire clone, and it
                        // is spawned whether or not the zhonglei check above let fire play.
                        GameObject shenggenyin_音乐 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        // Random.Range with int arguments excludes its upper bound, so the default
                        // pick is an index from 0 to peiyin.Length - 1.
                        shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin[Random.Range(0, peiyin.Length)];
                        // When all five peiyin_mod slots are filled, the default pick is
                        // overwritten before Play, so only one clip sounds. The same five-slot
                        // test guards every later substitution in the switch.
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        // The peiyin clip plays from its start at 1.2 times zhuangtai.yinxiao,
                        // with minDistance 8. That is louder and wider-reaching than the 0.58 and
                        // 3 used for fire.
                        shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        shenggenyin_音乐.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        shenggenyin_音乐.GetComponent<yinxiaoover>().ren = ren;
                    }
                }
            }
            else if(ren.GetComponent<HfAttack>().wuqi.GetComponent<BoxCollider>().enabled == false)//攻击的BOX关闭
            {
                // A disabled collider re-arms the block above for the next enable. An enabled
                // collider with chufa_pengzhuang already set matches neither test and changes
                // nothing.
                chufa_pengzhuang = false;
            }
            // Advances the timer only while the collider is enabled. The >= 0.1 test keeps a ready
            // timer at 0 until a spawn sets it. Example at 0.02 s frames: after 45 frames 0.1 has
            // reached 1.0, which is not above 1; after 46 frames it is 1.02, the reset below sets
            // it to 0, and the next enable can spawn again.
            if(ren.GetComponent<HfAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)//如果可以攻击到物体
            {
                if(peiyinjiange >=0.1f)
                {
                    peiyinjiange += Time.deltaTime;
                }
                
                // Returning to exactly 0 is what the == 0 gate above tests. A value left anywhere
                // between 0.1 and 1 keeps that gate closed.
                if (peiyinjiange > 1)
                {
                    peiyinjiange = 0;
                }
            }




            // Each case reads AnimationState.time of its own clip on ren's Animation and tests it
            // against one or more open intervals. The first frame inside an interval with chufa
            // false spawns that interval's sounds and sets chufa. Later frames inside it do
            // nothing, and a frame in a gap clears chufa. Example for attack1_1: times 0.1, 0.2,
            // 0.3 and 0.45 clear, fire, do nothing, then clear. Bounds are strict, so a time
            // exactly on a bound neither fires nor clears. A state with no case here leaves chufa
            // unchanged.
            switch (ren.GetComponent<HfAttack>().state)
            {
                //普通攻击
                case HfAttack.Hero_Attack.attack1_1:
                    // Window 0.16 to 0.4 s of putonggongji01. A window fires only if some frame
                    // samples a time inside it, so a step in clip time wider than the window can
                    // pass over it with no sound.
                    if (ren.GetComponent<Animation>()["putonggongji01"].time > 0.16f && ren.GetComponent<Animation>()["putonggongji01"].time < 0.4f
                        && chufa == false)//普攻第一段
                    {
                        chufa = true;
                        // Every spawn in the switch follows the same order: clone, set clip, stop
                        // a self-started source, Play, optionally seek, set volume, pitch and
                        // minDistance, then pass ren and the clip name to yinxiaoover. Volume and
                        // pitch set after Play still apply to the running source.
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // attack1_1 uses factor 0.88 and minDistance 6, and attack1_2 and
                        // attack1_3 use the same values. The pitch is left at the prefab's own
                        // setting.
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "putonggongji01";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji01"].time < 0.16f || ren.GetComponent<Animation>()["putonggongji01"].time > 0.4f)
                    {
                        // Clears the latch only for times strictly below 0.16 or above 0.4. Inside
                        // the window with chufa set, neither branch runs, so the sound does not
                        // repeat while the clip time stays in range.
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack1_2:
                    // Window 0.20 to 0.4 s of putonggongji02. puji1_2 plays from its start, with
                    // no seek.
                    if (ren.GetComponent<Animation>()["putonggongji02"].time > 0.20f && ren.GetComponent<Animation>()["putonggongji02"].time < 0.4f
                        && chufa == false)//普攻第二段
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_2;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "putonggongji02";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji02"].time < 0.20f || ren.GetComponent<Animation>()["putonggongji02"].time > 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack1_3:
                    // This window sits later in its clip, 0.47 to 0.65 s of putonggongji03.
                    // puji1_3 is seeked 0.12 s in after Play.
                    if (ren.GetComponent<Animation>()["putonggongji03"].time > 0.47f && ren.GetComponent<Animation>()["putonggongji03"].time < 0.65f
                        && chufa == false)//普攻第三段
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "putonggongji03";
                    }
                    else if (ren.GetComponent<Animation>()["putonggongji03"].time < 0.47f || ren.GetComponent<Animation>()["putonggongji03"].time > 0.65f)
                    {
                        chufa = false;
                    }
                    break;
                //重击
                case HfAttack.Hero_Attack.attack2:
                    // attack2 has three windows on zhongjieji_dimian: 0.5 to 0.7, 1.4 to 1.6 and
                    // 2.2 to 2.4 s, each with its own clip, seek, pitch and reach. They form one
                    // if/else chain, and because they do not overlap, at most one matches a given
                    // time.
                    if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.50f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.7f 
                        && chufa == false)//重击第一段 
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2_1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // puji2_1 starts 2.9 s into its clip, at pitch 0.8, which lowers it and
                        // plays it at 0.8 speed. Factor 1.5 and minDistance 9 make it the loudest
                        // and widest of the three attack2 windows.
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.9f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.4f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.6f
                        && chufa == false)//重击第二段
                    {
                        // The second window reuses puji1 from its start, at pitch 0.8 and factor
                        // 1.1 in place of attack1_1's pitch 1 and 0.88.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.2f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.4f
                        && chufa == false)//重击第三段 
                    {
                        // The third window plays puji2_3 from 0.3 s at pitch 1.1, factor 1.4 and
                        // minDistance 8.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2_3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.3f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
                    }
                    else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.50f || ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.7f &&
                    ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.4f ||
                    ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.6f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.2f ||
                    ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.4f)
                    {
                        // The reset covers the gaps between the three windows. && binds tighter
                        // than ||, so it reads: t < 0.5, or 0.7 < t < 1.4, or 1.6 < t < 2.2, or t
                        // > 2.4. Example: t = 1.0 clears the latch set at 0.6, which lets the 1.4
                        // to 1.6 window fire.
                        chufa = false;
                    }
                    break;
                //地面划拉第二段 
                case HfAttack.Hero_Attack.attack3:
                    // Single window 0.1 to 0.3 s of dimianhuali2. puji3 plays from its start at
                    // pitch 0.8, factor 1.1 and minDistance 7.
                    if (ren.GetComponent<Animation>()["dimianhuali2"].time > 0.1f && ren.GetComponent<Animation>()["dimianhuali2"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dimianhuali2";
                    }
                    else if (ren.GetComponent<Animation>()["dimianhuali2"].time < 0.1f || ren.GetComponent<Animation>()["dimianhuali2"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                //起跳
                case HfAttack.Hero_Attack.attack5:
                    // Window 0.46 to 0.6 s of dimianshangtiao. puji5 is seeked to 0 at pitch 1.0,
                    // with factor 1.2 and minDistance 7. Pitch is set explicitly here, unlike in
                    // the attack1 cases.
                    if (ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.46f && ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.6f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dimianshangtiao";
                    }
                    else if (ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.46f || ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                //地面起手
                case HfAttack.Hero_Attack.attack6:
                    // Window 0.1 to 0.3 s of dimianqishou. puji6 is seeked 0.25 s in, with factor
                    // 1.2, pitch 1 and minDistance 7.
                    if (ren.GetComponent<Animation>()["dimianqishou"].time > 0.1f && ren.GetComponent<Animation>()["dimianqishou"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji6;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.25f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dimianqishou";
                    }
                    else if (ren.GetComponent<Animation>()["dimianqishou"].time < 0.1f || ren.GetComponent<Animation>()["dimianqishou"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                //平剐
                case HfAttack.Hero_Attack.attack7:
                    // Window 0.27 to 0.45 s of pinggou. puji7 plays from 0.12 s at pitch 1.1,
                    // which raises it and plays it about ten percent faster, with factor 1.2 and
                    // minDistance 7.
                    if (ren.GetComponent<Animation>()["pinggou"].time > 0.27f && ren.GetComponent<Animation>()["pinggou"].time < 0.45f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji7;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "pinggou";
                    }
                    else if (ren.GetComponent<Animation>()["pinggou"].time < 0.27f || ren.GetComponent<Animation>()["pinggou"].time > 0.45f)
                    {
                        chufa = false;
                    }
                    break;
                //吸兽
                case HfAttack.Hero_Attack.xishou:
                    // Two windows on dazhao2new: 0.1 to 0.3 and 1.5 to 1.7 s. The first plays
                    // xishou2 from 3.3 s at factor 1.0 with minDistance 6.
                    if (ren.GetComponent<Animation>()["dazhao2new"].time > 0.1f && ren.GetComponent<Animation>()["dazhao2new"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xishou2;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.3f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dazhao2new";
                    }
                    else if (ren.GetComponent<Animation>()["dazhao2new"].time > 1.5f && ren.GetComponent<Animation>()["dazhao2new"].time < 1.7f
                        && chufa == false)
                    {
                        // The second dazhao2new window plays xishou1 from 4.3 s, louder at factor
                        // 1.2 and with minDistance 7.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xishou1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.3f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dazhao2new";
                    }
                    else if (ren.GetComponent<Animation>()["dazhao2new"].time < 0.1f || ren.GetComponent<Animation>()["dazhao2new"].time > 0.3f && ren.GetComponent<Animation>()["dazhao2new"].time < 1.5f ||
                        ren.GetComponent<Animation>()["dazhao2new"].time > 1.7f)
                    {
                        // Same gap structure as attack2, read with && before ||: t < 0.1, or 0.3 <
                        // t < 1.5, or t > 1.7.
                        chufa = false;
                    }
                    break;
                //吸劈1
                case HfAttack.Hero_Attack.xiapi1:
                    // Window 0.05 to 0.25 s of chongfengqitiao. xiapi1 plays from 0.12 s with
                    // minDistance 17. Only xuli1 shares that reach in this class.
                    if (ren.GetComponent<Animation>()["chongfengqitiao"].time > 0.05f && ren.GetComponent<Animation>()["chongfengqitiao"].time < 0.25f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiapi1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 17;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "chongfengqitiao";
                    }
                    else if (ren.GetComponent<Animation>()["chongfengqitiao"].time < 0.05f || ren.GetComponent<Animation>()["chongfengqitiao"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                //下劈3 
                case HfAttack.Hero_Attack.xiapi3:
                    // Window 0.05 to 0.25 s of kongzhongxiapi_3. xiapi3 plays from 0.2 s at pitch
                    // 0.9, factor 1.4 and minDistance 9.
                    if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.25f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiapi3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "kongzhongxiapi_3";
                    }
                    else if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.05f || ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                //蓄力1
                case HfAttack.Hero_Attack.xuli1:
                    // Window 0.05 to 0.25 s of dimianzhongji1-1. xuli1 plays from its start at
                    // factor 1.4 and minDistance 17.
                    if (ren.GetComponent<Animation>()["dimianzhongji1-1"].time > 0.05f && ren.GetComponent<Animation>()["dimianzhongji1-1"].time < 0.25f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuli1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 17;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dimianzhongji1-1";
                    }
                    else if (ren.GetComponent<Animation>()["dimianzhongji1-1"].time < 0.05f || ren.GetComponent<Animation>()["dimianzhongji1-1"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                //蓄力3 
                case HfAttack.Hero_Attack.xuli3:
                    // Window 0.05 to 0.25 s of dimianzhongji1-3. xuli3 plays from 0.2 s at factor
                    // 1.4 and minDistance 9.
                    if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.05f && ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.25f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuli3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dimianzhongji1-3";
                    }
                    else if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.05f || ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                //大招
                case HfAttack.Hero_Attack.dazhao1:
                    // Window 0.45 to 0.6 s of dazhao1. The dazhao clip plays from its start at
                    // pitch 1, factor 1.4 and minDistance 9.
                    if (ren.GetComponent<Animation>()["dazhao1"].time > 0.45f && ren.GetComponent<Animation>()["dazhao1"].time < 0.6f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dazhao1";
                        // Arming the flag here is the only way the dazhao2 case can spawn a sound.
                        dazhao1pd = true;
                    }
                    else if (ren.GetComponent<Animation>()["dazhao1"].time < 0.45f || ren.GetComponent<Animation>()["dazhao1"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.dazhao2:
                    // Window 0.13 to 0.3 s of dazhao2. chufa is set on entering the window whether
                    // or not a sound follows. Without an armed dazhao1pd, the window is used up
                    // silently and cannot fire again until the time leaves it.
                    if (ren.GetComponent<Animation>()["dazhao2"].time > 0.13f && ren.GetComponent<Animation>()["dazhao2"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        if (dazhao1pd == true)
                        {
                            // The flag is cleared before spawning, so one dazhao1 sound allows at
                            // most one dazhao2 sound. This copy of dazhao plays at pitch 1.08,
                            // slightly higher and faster than dazhao1's pitch 1.
                            dazhao1pd = false;
                            GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
                            if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            {
                                muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.08f;
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                            muisic.GetComponent<yinxiaoover>().ren = ren;
                            muisic.GetComponent<yinxiaoover>().animationname = "dazhao2";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["dazhao2"].time < 0.13f || ren.GetComponent<Animation>()["dazhao2"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.dazhao3:
                    // Window 0.30 to 0.52 s of dazhao3. The dazhao3 clip plays from 0.4 s at
                    // factor 1.4 and minDistance 9. dazhao1pd is neither read nor changed here.
                    if (ren.GetComponent<Animation>()["dazhao3"].time > 0.30f && ren.GetComponent<Animation>()["dazhao3"].time < 0.52f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "dazhao3";
                    }
                    else if (ren.GetComponent<Animation>()["dazhao3"].time < 0.30f || ren.GetComponent<Animation>()["dazhao3"].time > 0.52f)
                    {
                        chufa = false;
                    }
                    break;
                //切换死神
                case HfAttack.Hero_Attack.qiehuan1:
                    // Two windows on xiuxiandaiji2. The first, 0.13 to 0.3 s, plays xishou2 from
                    // 0.45 s, far earlier in the clip than the 3.3 s used by the xishou case, at
                    // factor 1.5.
                    if (ren.GetComponent<Animation>()["xiuxiandaiji2"].time > 0.13f && ren.GetComponent<Animation>()["xiuxiandaiji2"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xishou2;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.45f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "xiuxiandaiji2";
                    }
                    else if (ren.GetComponent<Animation>()["xiuxiandaiji2"].time > 0.95f && ren.GetComponent<Animation>()["xiuxiandaiji2"].time < 1.10f
                        && chufa == false)
                    {
                        // The second window, 0.95 to 1.10 s, plays peiyinbig1 from its start at
                        // factor 1.5 and minDistance 7.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig1;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            // This override is the same as the one for the peiyin clip. It
                            // replaces peiyinbig1 before Play, so only one clip sounds from this
                            // clone.
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "xiuxiandaiji2";
                    }
                    else if (ren.GetComponent<Animation>()["xiuxiandaiji2"].time < 0.13f ||
                        ren.GetComponent<Animation>()["xiuxiandaiji2"].time > 0.3f && ren.GetComponent<Animation>()["xiuxiandaiji2"].time < 0.95f ||
                        ren.GetComponent<Animation>()["xiuxiandaiji2"].time > 1.1f)
                    {
                        // The reset reads as t < 0.13, or 0.3 < t < 0.95, or t > 1.1. The && pairs
                        // bind before the || joins.
                        chufa = false;
                    }
                    break;
                //切换斯拉格
                case HfAttack.Hero_Attack.qiehuan2:
                    // qiehuan2 has two windows on zhengtuo, 0.1 to 0.3 and 0.55 to 0.8 s. The
                    // first spawns peiyinbig3, subject to the peiyin_mod override, at factor 1.5
                    // and minDistance 7.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.1f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig3;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.55f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.8f
                        && chufa == false)
                    {
                        // The second window spawns two clones in the same frame at the same pose.
                        // qiehuan2_1 is seeked 2.45 s in, at pitch 0.7 with minDistance 10, and is
                        // layered under peiyinbig4.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qiehuan2_1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.45f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                        // The second clone plays peiyinbig4 from its start, or a peiyin_mod clip
                        // when all five slots are filled. It does not affect the qiehuan2_1 clone
                        // above.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig4;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time < 0.1f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f &&
                        ren.GetComponent<Animation>()["zhengtuo"].time < 0.55f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.8f)
                    {
                        // The reset reads as t < 0.1, or 0.3 < t < 0.55, or t > 0.8.
                        chufa = false;
                    }
                    break;
                //全力一斩
                case HfAttack.Hero_Attack.hundun1:
                    // The hundun cases also read zhengtuo, with their own windows. Here the first
                    // window, 0.06 to 0.3 s, starts two hundun1 copies, one at 4.9 s and one at
                    // 4.7 s. Both begin in the same frame, so the 4.7 copy reaches any point of
                    // the clip 0.2 s after the other, as a quieter echo at factor 1.0 against 1.2.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.06f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.9f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                        // This second hundun1 clone differs from the first only in its 4.7 s seek
                        // and its factor of 1.0.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun1;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.7f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.0f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.45f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f
                        && chufa == false)
                    {
                        // Second window, 0.45 to 0.6 s. Two qingyuebuff copies at pitch 0.7 are
                        // seeked to 0.2 and 0.3 s, so the 0.2 copy trails the other by 0.1 s of
                        // clip time. A peiyinbig4 clone with the peiyin_mod override is layered on
                        // top.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qingyuebuff;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // Both qingyuebuff clones use factor 1.2 and minDistance 8. Only their
                        // seek points differ.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qingyuebuff;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.3f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // The third clone of this window carries peiyinbig4, or a peiyin_mod clip,
                        // at factor 1.5. It is the loudest of the three.
                        GameObject muisic3 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig4;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic3.GetComponent<yinxiaoover>().ren = ren;
                        muisic3.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time < 0.06f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f &&
                        ren.GetComponent<Animation>()["zhengtuo"].time < 0.45f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f)
                    {
                        // The reset reads as t < 0.06, or 0.3 < t < 0.45, or t > 0.6.
                        chufa = false;
                    }
                    break;
                //全力二斩
                case HfAttack.Hero_Attack.hundun2:
                    // First window, 0.06 to 0.3 s. peiyinbig1, or its peiyin_mod replacement, is
                    // seeked 0.15 s in, paired with a hundun1 clone from 4.6 s.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.06f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig1;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                        // The hundun1 layer uses the same 4.6 s seek, factor 1.2 and minDistance 8
                        // as the hundun1 layers in hundun3 and hundun4.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun1;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.6f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.75f
                        && chufa == false)
                    {
                        // Second window, 0.6 to 0.75 s. hundun2suishi plays from 0.1 s at factor
                        // 1.5 and minDistance 9.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun2suishi;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // qingyuebuff is layered from 0.33 s at pitch 0.7. That is louder than in
                        // hundun1, at factor 1.5 against 1.2.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qingyuebuff;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.33f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time < 0.06f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f &&
                        ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f || ren.GetComponent<Animation>()["zhengtuo"].time > 0.75f)
                    {
                        // The reset reads as t < 0.06, or 0.3 < t < 0.6, or t > 0.75.
                        chufa = false;
                    }
                    break;
                //全力三斩
                case HfAttack.Hero_Attack.hundun3:
                    // hundun3 has four windows on zhengtuo: 0.1 to 0.3, 0.55 to 0.65, 0.72 to 0.82
                    // and 0.95 to 1.10 s. The middle two are only 0.1 s wide. With clip time
                    // advancing 0.1 s per frame, samples of 0.55 and 0.65 land on both strict
                    // bounds and skip the window entirely.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.1f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig3;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // This hundun1 layer is the same as the one in hundun2's first window: 4.6
                        // s, factor 1.2, minDistance 8.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun1;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.6f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.55f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.65f
                        && chufa == false)
                    {
                        // The second window spawns the same pair as qiehuan2's second window:
                        // qiehuan2_1 from 2.45 s at pitch 0.7, plus peiyinbig4.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qiehuan2_1;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.45f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                        // peiyinbig4 gets the peiyin_mod override here as well, so a filled array
                        // changes this layer too.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig4;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.72f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.82f
                        && chufa == false)
                    {
                        // The third window stacks three hundun3 clones. Two start at 1.7 s and
                        // play in step, so their levels add. One starts at 1.1 s and reaches any
                        // point of the clip 0.6 s later than the pair.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.7f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.7f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // The third clone's 1.1 s seek and minDistance of 8 are what set it apart
                        // from the first two.
                        GameObject muisic3 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;

                        if (muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic3.GetComponent<yinxiaoover>().ren = ren;
                        muisic3.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.95f && ren.GetComponent<Animation>()["zhengtuo"].time < 1.10f
                        && chufa == false)
                    {
                        // The fourth window, 0.95 to 1.10 s, repeats the third window's three
                        // hundun3 clones with the same seeks, factors and reach.
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.7f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.7f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        GameObject muisic3 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun3;
                        if (muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic3.GetComponent<yinxiaoover>().ren = ren;
                        muisic3.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time < 0.1f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.55f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.65f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.72f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.82f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.95f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 1.10f)
                    {
                        // The reset covers the four gaps, read with && before ||: t < 0.1, or 0.3
                        // < t < 0.55, or 0.65 < t < 0.72, or 0.82 < t < 0.95, or t > 1.10.
                        chufa = false;
                    }
                    break;
                //全力四斩
                case HfAttack.Hero_Attack.hundun4:
                    // hundun4 has a single window, 0.1 to 0.3 s of zhengtuo. peiyinbig2 plays with
                    // the peiyin_mod override at factor 1.5 and minDistance 7.
                    if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.1f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f
                        && chufa == false)
                    {
                        chufa = true;
                        GameObject muisic = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyinbig2;
                        ////如果是白骨
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        muisic.GetComponent<yinxiaoover>().ren = ren;
                        muisic.GetComponent<yinxiaoover>().animationname = "zhengtuo";

                        // The hundun1 layer here is the same as in hundun2 and hundun3: from 4.6 s
                        // at factor 1.2 and minDistance 8.
                        GameObject muisic2 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = hundun1;
                        if (muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.6f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        muisic2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8;
                        muisic2.GetComponent<yinxiaoover>().ren = ren;
                        muisic2.GetComponent<yinxiaoover>().animationname = "zhengtuo";
                    }
                    else if (ren.GetComponent<Animation>()["zhengtuo"].time < 0.1f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.55f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.65f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.72f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 0.82f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.95f ||
                        ren.GetComponent<Animation>()["zhengtuo"].time > 1.10f)
                    {
                        chufa = false;
                    }
                    break;
            }

        }
    }
}
