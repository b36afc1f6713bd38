/*
 * Drives one character's sounds by reading, every frame, the states and animation clip times of
 * the object in ren. Hit, attack and voice sounds are one-shots. Each one spawns a copy of the
 * yinxiao prefab, sets that copy's AudioSource clip, start offset, pitch, volume and range, and
 * passes ren and an animation name to the copy's yinxiaoover component. The bool chufa is a latch
 * shared by every clip-time window: a window fires once and can fire again only after the clip
 * time has left it. chufa_pengzhuang does the same job for the weapon collider. Footsteps use this
 * object's own AudioSource instead: it loops the chongfeng clip while ren runs or walks and fades
 * it out afterwards. Start fills the voice arrays that Update reads.
 */
using UnityEngine;

   
/// <summary>
/// Preconditions: ren must carry BTaldenixAnimation, BTaldenixHit, BTaldenixAttack, BTaldenixCaozuo
/// and an Animation that holds every clip named below. This object needs its own AudioSource, and
/// yinxiao needs an AudioSource and a yinxiaoover. Every lookup is a fresh GetComponent call, so a
/// missing component throws on first use.
/// </summary>
public class BXmymuisc : MonoBehaviour
{



    /// <summary>
    /// Prefab copied for every one-shot sound; each copy takes this object's position and rotation,
    /// not ren's.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose components and clip times are read each frame; it is also handed to every
    /// spawned copy through yinxiaoover.ren.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// Latch shared by every hit, attack and voice window. It is set when a window fires and
    /// cleared when the current clip time is outside that window. Because one flag serves all
    /// windows, a window fires only if chufa was cleared since the last sound.
    /// </summary>
    private bool chufa;

    //普攻音效
    public AudioClip puji1;

    /// <summary>
    /// Clip pool used when BTaldenixCaozuo.zhonglei is 1, played when the weapon collider switches
    /// on.
    /// </summary>
    public AudioClip[] zhonglei1wuqi;

    /// <summary>
    /// Ground-hit clip, played in the late windows of gongji02 and gongji09.
    /// </summary>
    public AudioClip zadi;

    /// <summary>
    /// Serves both as the charge one-shot and as the looping footstep clip on this object's
    /// AudioSource. The fade-out at the end of Update recognises footsteps by this clip.
    /// </summary>
    public AudioClip chongfeng;



    //特殊武器音效
    public AudioClip[] zhonglei2wuqi;
    //碰撞
    private bool chufa_pengzhuang;

    //音波
    public AudioClip yinbo;

    //锤子
    public AudioClip chuizibang;

    //锤子转
    public AudioClip chuizizhuan;

    /// <summary>
    /// Default voice clips for the timed attack windows. Each is replaced by a random mod voice
    /// when all five peiyin_mod slots are filled, and Start overwrites any value set in the
    /// Inspector.
    /// </summary>
    public AudioClip jiao1;
    public AudioClip jiao2;
    public AudioClip jiao3;
    public AudioClip jiao4;
    public AudioClip jiao5;
    /// <summary>
    /// Clip for the enter001 attack state; Start does not load it, so it comes only from the
    /// Inspector.
    /// </summary>
    public AudioClip enter001;
    //模组配音
    AudioClip[] peiyin_mod;
    /// <summary>
    /// Three hit-reaction voices, filled by Start and picked at random in the hit branch of Update.
    /// </summary>
    AudioClip[] shouji_peiyin;
    // Use this for initialization
   void Start()
    {
        // Resources.Load returns null for a path it cannot find, and the as-cast yields null for
        // an asset that is not an AudioClip, so a bad path leaves the field null instead of
        // failing here.
        jiao1 = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_gongjinew1") as AudioClip;
        jiao2 = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_gongjinew2") as AudioClip;
        jiao3 = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_gongjinew3") as AudioClip;
        jiao4 = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_gongjinew1") as AudioClip;
        jiao5 = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_gongjinew2") as AudioClip;
        // The length of 3 matters because Update draws Random.Range(0, shouji_peiyin.Length); the
        // int upper bound is exclusive, so indexes 0, 1 and 2 can come back.
        shouji_peiyin = new AudioClip[3];
        shouji_peiyin[0] = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_shoujinew1") as AudioClip;
        shouji_peiyin[1] = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_shoujinew2") as AudioClip;
        shouji_peiyin[2] = Resources.Load("xinyinxiao/peiyin_xiaoguai/bxmy_shoujinew3") as AudioClip;
        // Always allocated with five slots, so Update can index 0 to 4 without an array null
        // check. When the block below is skipped, every slot stays null and the default jiao clips
        // are used.
        peiyin_mod = new AudioClip[5];
        // Mod voices are read only when zhuangtai.mod is set and slot 54 of ArrWeapon passes the
        // truth test.
        if (zhuangtai.mod && ralretix.WorkshopHelp.ArrWeapon[54])
        {
            // Takes the first five clips of the AudioContainer on that object, so the container
            // must hold at least five. If slot 54 is not a GameObject, the as-cast gives null and
            // the GetComponent call throws.
            peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[54] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[0];
            peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[54] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[1];
            peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[54] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[2];
            peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[54] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[3];
            peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[54] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[4];
        }
    }

    // Update is called once per frame
    void Update()
    {
		

        //播放受力音效
        if (ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
        {
            // Only the four hit variants below make a sound; any other BTaldenixHit state leaves
            // chufa as it is. Each variant watches its own clip between 0.06 s and 0.2 s.
            if (ren.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit1)
            {
                // Example: at clip time 0.1 this fires once and sets chufa. The reset branch needs
                // a time below 0.06 or above 0.2, for example 0.25, before the next hit can fire.
                if (ren.GetComponent<Animation>()["beiji01"].time > 0.06f && ren.GetComponent<Animation>()["beiji01"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    // Int Random.Range excludes the upper bound, so it returns 0 to 9, and < 2
                    // passes only for 0 and 1: a 20 percent chance. chufa is set before the roll,
                    // so a failed roll still uses up the window.
                    if (Random.Range(0, 10) < 2)
                    {
                        // A fresh copy for this voice, placed at this object's transform; its
                        // settings are applied after Play starts it.
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        // Setting time after Play seeks into the clip, skipping its first 0.15 s.
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.15f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        // zhuangtai.yinxiao is the shared factor that scales every one-shot
                        // volume; this voice plays at 0.8 of it.
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 3f;
                        // The copy's yinxiaoover receives the character and the name of the clip
                        // this sound belongs to.
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "beiji01";

                    }
                }
                else if (ren.GetComponent<Animation>()["beiji01"].time < 0.06f || ren.GetComponent<Animation>()["beiji01"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit2)
            {
                // Same window and 20 percent chance as hit1, using the beiji02 clip.
                if (ren.GetComponent<Animation>()["beiji02"].time > 0.06f && ren.GetComponent<Animation>()["beiji02"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    if (Random.Range(0, 10) < 2)
                    {
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.15f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 3f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "beiji02";

                    }

                }
                else if (ren.GetComponent<Animation>()["beiji02"].time < 0.06f || ren.GetComponent<Animation>()["beiji02"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit3)
            {
                if (ren.GetComponent<Animation>()["beiji03"].time > 0.06f && ren.GetComponent<Animation>()["beiji03"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    // hit3 and hit10 use < 3, which passes for 0, 1 and 2 of the range 0 to 9: a
                    // 30 percent chance.
                    if (Random.Range(0, 10) < 3)
                    {
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.15f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 3f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "beiji03";

                    }

                }
                else if (ren.GetComponent<Animation>()["beiji03"].time < 0.06f || ren.GetComponent<Animation>()["beiji03"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10)
            {
                // Same as hit3, using the beiji10 clip.
                if (ren.GetComponent<Animation>()["beiji10"].time > 0.06f && ren.GetComponent<Animation>()["beiji10"].time < 0.2f && chufa == false)
                {
                    chufa = true;
                    if (Random.Range(0, 10) < 3)
                    {
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.15f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 3f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "beiji10";

                    }

                }
                else if (ren.GetComponent<Animation>()["beiji10"].time < 0.06f || ren.GetComponent<Animation>()["beiji10"].time > 0.2f)
                {
                    chufa = false;
                }
            }
        }

        //播放攻击音效
        if (ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
        {
            // Weapon sounds are cued by the weapon's BoxCollider being enabled, not by clip time.
            // zhonglei picks the pool. Values other than 1 and 2 skip this part but still reach
            // the switch below.
            if (ren.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
            {
                // chufa_pengzhuang allows one sound per enable. It is set here and cleared only
                // once the collider is seen disabled, so a collider that stays on for several
                // frames plays once.
                if (ren.GetComponent<BTaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled && chufa_pengzhuang == false)
                {
                    chufa_pengzhuang = true;

                    GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    yinxiaoslot.GetComponent<AudioSource>().clip = zhonglei1wuqi[Random.Range(0, zhonglei1wuqi.Length - 1)];
                    if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                    yinxiaoslot.GetComponent<AudioSource>().Play();
                    yinxiaoslot.GetComponent<AudioSource>().time = 0.03f;
                    // aaa runs from 0 to 99: 0–32 (33 values) gives pitch 1, 33–65 (33 values)
                    // gives 1.1, and 66–99 (34 values) gives 0.9, so repeated swings sound
                    // slightly different.
                    int aaa = Random.Range(0, 100);
                    if (aaa < 33) { yinxiaoslot.GetComponent<AudioSource>().pitch = 1f; } else if (aaa < 66) { yinxiaoslot.GetComponent<AudioSource>().pitch = 1.1f; } else { yinxiaoslot.GetComponent<AudioSource>().pitch = 0.9f; }
                    // Swings during the chongfeng charge play at 0.7 times the setting, others at
                    // 1.2 times. Unity keeps AudioSource.volume between 0 and 1, so the 1.2 factor
                    // changes the result only while zhuangtai.yinxiao is below about 0.83 (1 /
                    // 1.2).
                    if (ren.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.chongfeng)
                    {
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.2f;
                    }
                    else
                    {
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.7f;
                    }

                    yinxiaoslot.GetComponent<AudioSource>().minDistance = 7f;
                    yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                    // Only attack1 and attack2 set an animation name; in other states the copy's
                    // animationname keeps the prefab's serialized value.
                    if (ren.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.attack1)
                    {
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.attack2)
                    {
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                }
                else if (ren.GetComponent<BTaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled == false)
                {
                    chufa_pengzhuang = false;
                }
            }
            else if (ren.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
            {
                // Weapon type 2 uses the zhonglei2wuqi pool with the same latch and pitch spread,
                // but always at 1.2 times the setting, charging or not.
                if (ren.GetComponent<BTaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled && chufa_pengzhuang == false)
                {
                    chufa_pengzhuang = true;
                    GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                    yinxiaoslot.GetComponent<AudioSource>().clip = zhonglei2wuqi[Random.Range(0, zhonglei2wuqi.Length - 1)];
                    if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                    yinxiaoslot.GetComponent<AudioSource>().Play();
                    yinxiaoslot.GetComponent<AudioSource>().time = 0.03f;
                    int aaa = Random.Range(0, 100);
                    if (aaa < 33) { yinxiaoslot.GetComponent<AudioSource>().pitch = 1f; } else if (aaa < 66) { yinxiaoslot.GetComponent<AudioSource>().pitch = 1.1f; } else { yinxiaoslot.GetComponent<AudioSource>().pitch = 0.9f; }
                    yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                    yinxiaoslot.GetComponent<AudioSource>().minDistance = 7f;
                    yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                    if (ren.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.attack1)
                    {
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.attack2)
                    {
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                }
                else if (ren.GetComponent<BTaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled == false)
                {
                    chufa_pengzhuang = false;
                }
            }
            // Clip-time windows for each attack state, sharing chufa with the hit branch. attack1
            // has no timed sound, and states not listed make none.
            switch (ren.GetComponent<BTaldenixAttack>().state)
            {
                case BTaldenixAttack.Hero_Attack.attack1:
                    break;
                case BTaldenixAttack.Hero_Attack.attack2:
                    // gongji02 has two windows: the voice at 0.1–0.3 s and the ground hit at
                    // 0.95–1.1 s. The reset branch covers the gaps, so time 0.5 clears chufa after
                    // the voice and zadi can still fire at 1.0.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.1f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // jiao3 is the default; a mod voice replaces it only when all five
                        // peiyin_mod slots are non-null, which happens only after Start's mod
                        // branch.
                        yinxiaoslot.GetComponent<AudioSource>().clip = jiao3;


                        if (peiyin_mod[0] != null&& peiyin_mod[1] != null&& peiyin_mod[2] != null&& peiyin_mod[3] != null&& peiyin_mod[4] != null)
                        {
                            yinxiaoslot.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        // Starts 0.05 s into the clip at 1.18 times the setting; within a distance
                        // of 5 the 3D sound is not attenuated.
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.95f && ren.GetComponent<Animation>()["gongji02"].time < 1.1f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // The ground hit is louder (1.3 times) with a minDistance of 7. No pitch
                        // is set, so the prefab's pitch applies.
                        yinxiaoslot.GetComponent<AudioSource>().clip = zadi;
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 7f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time < 0.1f || (ren.GetComponent<Animation>()["gongji02"].time > 0.3f && ren.GetComponent<Animation>()["gongji02"].time < 0.95f) || ren.GetComponent<Animation>()["gongji02"].time > 1.1f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.chongfeng:
                    // The charge window is 1.1–1.4 s of chongfeng and spawns two copies. The first
                    // is the charge sound, seeked to 1.55 s and pitched up to 1.45. The second is
                    // a voice at normal pitch.
                    if (ren.GetComponent<Animation>()["chongfeng"].time > 1.1f && ren.GetComponent<Animation>()["chongfeng"].time < 1.4f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = chongfeng;
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 1.55f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.6f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 10f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1.45f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "chongfeng";
                        // A second copy for the voice, so it plays alongside the charge sound
                        // rather than replacing its clip; jiao1 is its default.
                        GameObject yinxiaoslot3 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot3.GetComponent<AudioSource>().clip = jiao1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yinxiaoslot3.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot3.GetComponent<AudioSource>().isPlaying) { yinxiaoslot3.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot3.GetComponent<AudioSource>().Play();
                        yinxiaoslot3.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot3.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot3.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot3.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot3.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot3.GetComponent<yinxiaoover>().animationname = "chongfeng";
                    }
                    else if (ren.GetComponent<Animation>()["chongfeng"].time < 1.1f || ren.GetComponent<Animation>()["chongfeng"].time > 1.4f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack7:
                    // gongji07's voice window is 0.07–0.25 s, with jiao2 as the default clip.
                    if (ren.GetComponent<Animation>()["gongji07"].time > 0.07f && ren.GetComponent<Animation>()["gongji07"].time < 0.25f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = jiao2;

                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yinxiaoslot.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji07";
                    }
                    else if (ren.GetComponent<Animation>()["gongji07"].time < 0.07f || ren.GetComponent<Animation>()["gongji07"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack8:
                    // gongji08 uses the same 0.07–0.25 s window as gongji07, with jiao4 as the
                    // default.
                    if (ren.GetComponent<Animation>()["gongji08"].time > 0.07f && ren.GetComponent<Animation>()["gongji08"].time < 0.25f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = jiao4;

                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yinxiaoslot.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji08";
                    }
                    else if (ren.GetComponent<Animation>()["gongji08"].time < 0.07f || ren.GetComponent<Animation>()["gongji08"].time > 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack9:
                    // gongji09 follows the gongji02 pattern: a voice at 0.1–0.25 s, a ground hit
                    // at 1.35–1.5 s, and resets in the gaps.
                    if (ren.GetComponent<Animation>()["gongji09"].time > 0.1f && ren.GetComponent<Animation>()["gongji09"].time < 0.25f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = jiao1;

                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yinxiaoslot.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji09";
                    }
                    else if (ren.GetComponent<Animation>()["gongji09"].time > 1.35f && ren.GetComponent<Animation>()["gongji09"].time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = zadi;
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 7f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji09";
                    }
                    else if (ren.GetComponent<Animation>()["gongji09"].time < 0.1f || (ren.GetComponent<Animation>()["gongji09"].time > 0.25f && ren.GetComponent<Animation>()["gongji09"].time < 1.35f) || ren.GetComponent<Animation>()["gongji09"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack10:
                    // gongji10's voice window is 0.1–0.25 s, with jiao5 as the default.
                    if (ren.GetComponent<Animation>()["gongji10"].time > 0.1f && ren.GetComponent<Animation>()["gongji10"].time < 0.25f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = jiao5;

                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            yinxiaoslot.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 0.05f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 5f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji10";
                    }
                    else if ((ren.GetComponent<Animation>()["gongji10"].time > 0.85f && ren.GetComponent<Animation>()["gongji10"].time < 1.1f && chufa == false) || (ren.GetComponent<Animation>()["gongji10"].time > 1.3f && ren.GetComponent<Animation>()["gongji10"].time < 1.45f && chufa == false))
                    {
                        // Either of two windows, 0.85–1.1 s or 1.3–1.45 s, lands here. The reset
                        // branch clears chufa between 1.1 and 1.3 s, so one pass of gongji10
                        // normally plays this pair twice.
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = yinbo;
                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        // yinbo is seeked to 1.58 s and chuizibang to 2.45 s. Both play at 1.6
                        // times the setting from separate copies, so neither cuts the other off.
                        yinxiaoslot.GetComponent<AudioSource>().time = 1.58f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.6f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 11f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji10";
                        GameObject yinxiaoslot2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot2.GetComponent<AudioSource>().clip = chuizibang;
                        if (yinxiaoslot2.GetComponent<AudioSource>().isPlaying) { yinxiaoslot2.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot2.GetComponent<AudioSource>().Play();
                        yinxiaoslot2.GetComponent<AudioSource>().time = 2.45f;
                        yinxiaoslot2.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.6f;
                        yinxiaoslot2.GetComponent<AudioSource>().minDistance = 7f;
                        yinxiaoslot2.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot2.GetComponent<yinxiaoover>().animationname = "gongji10";
                    }
                    else if (ren.GetComponent<Animation>()["gongji10"].time < 0.1f || (ren.GetComponent<Animation>()["gongji10"].time > 0.25f && ren.GetComponent<Animation>()["gongji10"].time < 0.85f ) || ((ren.GetComponent<Animation>()["gongji10"].time > 1.1f && ren.GetComponent<Animation>()["gongji10"].time < 1.3f)||ren.GetComponent<Animation>()["gongji10"].time >1.45f))
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack11:
                    // gongji11's sound window is 0.65–0.8 s; the clip is seeked to 1.6 s and
                    // pitched to 1.2.
                    if (ren.GetComponent<Animation>()["gongji11"].time > 0.65f && ren.GetComponent<Animation>()["gongji11"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = chuizizhuan;

                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 1.6f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 8f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 1.2f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji11";
                    }
                    else if (ren.GetComponent<Animation>()["gongji11"].time < 0.65f || ren.GetComponent<Animation>()["gongji11"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.attack6:
                    // gongji06 plays chuizibang between 0.85 and 1.1 s. It is seeked to 2.35 s
                    // rather than the 2.45 s used in gongji10, at exactly the setting volume.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.85f && ren.GetComponent<Animation>()["gongji06"].time < 1.1f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = chuizibang;

                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().time = 2.35f;
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 7f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "gongji06";
                    }
                    else if (ren.GetComponent<Animation>()["gongji06"].time < 0.85f || ren.GetComponent<Animation>()["gongji06"].time > 1.1f)
                    {
                        chufa = false;
                    }
                    break;
                case BTaldenixAttack.Hero_Attack.enter001:
                    // enter001's window is 0.5–0.7 s. No seek is applied, so it plays from the
                    // copy's starting position, slowed to pitch 0.8.
                    if (ren.GetComponent<Animation>()["enter001"].time > 0.5f && ren.GetComponent<Animation>()["enter001"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        GameObject yinxiaoslot = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoslot.GetComponent<AudioSource>().clip = enter001;


                        if (yinxiaoslot.GetComponent<AudioSource>().isPlaying) { yinxiaoslot.GetComponent<AudioSource>().Stop(); }
                        yinxiaoslot.GetComponent<AudioSource>().Play();
                        yinxiaoslot.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                        yinxiaoslot.GetComponent<AudioSource>().minDistance = 6f;
                        yinxiaoslot.GetComponent<AudioSource>().pitch = 0.8f;
                        yinxiaoslot.GetComponent<yinxiaoover>().ren = this.ren;
                        yinxiaoslot.GetComponent<yinxiaoover>().animationname = "enter001";
                    }
                    else if (ren.GetComponent<Animation>()["enter001"].time > 0.7f || ren.GetComponent<Animation>()["enter001"].time <0.5f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }


        //播放跑步音效
        if (ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runqian || ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runqiankuai || ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runyou || ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runyoukuai || ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runzuo || ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runzuokuai || ren.GetComponent<Animation>().IsPlaying("zouqian") || (ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack && ren.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.chongfeng && ren.GetComponent<Animation>()["chongfeng"].time < 2.5f))
        {
            // The loop runs for the six run states, while the zouqian clip plays, or during a
            // chongfeng attack whose clip time is under 2.5 s. While zhuangtai.ui is true, the
            // footstep source is stopped every frame instead.
            if (!zhuangtai.ui)
            {
                // Footsteps use this object's own AudioSource, not spawned copies, so only one
                // footstep sound exists at a time.
                gameObject.GetComponent<AudioSource>().clip = chongfeng;
                // Play is called only when the source is idle, so playback continues from frame to
                // frame rather than restarting.
                if (!gameObject.GetComponent<AudioSource>().isPlaying) { gameObject.GetComponent<AudioSource>().Play(); }
                // Manual loop: once playback passes 4.1 s it jumps back to 0, so only the first
                // 4.1 s of chongfeng are heard as steps.
                if (gameObject.GetComponent<AudioSource>().time > 4.1f) { gameObject.GetComponent<AudioSource>().time = 0.0f; }
                gameObject.GetComponent<AudioSource>().pitch = 1.03f;
                // A fixed 0.7 that is not scaled by zhuangtai.yinxiao; setting it every frame also
                // undoes any fade begun by the last branch.
                gameObject.GetComponent<AudioSource>().volume = 0.7f;
            }
            else { gameObject.GetComponent<AudioSource>().Stop(); }
        }
        else if (ren.GetComponent<Animation>().IsPlaying("zoulu"))
        {
            if (!zhuangtai.ui)
            {
                gameObject.GetComponent<AudioSource>().clip = chongfeng;
                if (!gameObject.GetComponent<AudioSource>().isPlaying) { gameObject.GetComponent<AudioSource>().Play(); }
                if (gameObject.GetComponent<AudioSource>().time > 4.1f) { gameObject.GetComponent<AudioSource>().time = 0.0f; }
                // Walking pitch follows the animation speed: zoulu at speed 1.2 gives 0.75 × 1.2 =
                // 0.9.
                gameObject.GetComponent<AudioSource>().pitch = 0.75f * ren.GetComponent<Animation>()["zoulu"].speed;
                gameObject.GetComponent<AudioSource>().volume = 0.7f;
            }
            else { gameObject.GetComponent<AudioSource>().Stop(); }
        }
        else if (gameObject.GetComponent<AudioSource>().clip == chongfeng)
        {
            // Fade-out after running or walking stops, recognised by the clip still being
            // chongfeng. Volume drops by deltaTime each frame: from 0.7 at 60 fps (about 0.0167
            // per frame) it reaches 0 in roughly 42 frames, or 0.7 s. The check runs before the
            // decrement, so Stop happens on the frame after volume hits 0.
            if (gameObject.GetComponent<AudioSource>().volume <= 0f) { gameObject.GetComponent<AudioSource>().Stop(); }
            gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
        }
    }
}
