/*
 * Turns the animation and combat state of the character object ren into sound by polling it every
 * frame rather than reacting to events. Start fills two clip tables: three hit voice lines from
 * Resources, and an optional set of five replacement voice clips. Update then runs three blocks in
 * order: hit reactions, attack sounds, and footsteps. One-shot sounds are spawned as copies of a
 * prefab, and each copy's yinxiaoover component is handed ren and an animation name. Footsteps
 * reuse this object's own AudioSource and fade it out when movement ends. Two boolean latches make
 * each trigger fire once per pass: chufa for timed animation windows and chufa_pengzhuang for the
 * weapon collider.
 */
using System;
using UnityEngine;
using ralretix;

/// <summary>
/// Plays this character's sound effects from the state of the character object in ren. Each
/// one-shot sound is a new copy of the yinxiao prefab placed at this object's position. Footsteps
/// use the AudioSource on this object instead. Every frame, Update reads GarrovelAnimation, GarrovelHit,
/// GarrovelAttack and GarrovelCaozuo on ren, so ren must carry all of them plus an Animation component.
/// </summary>
public class Dlxmuisc : MonoBehaviour
{
    /// <summary>
    /// Prefab copied for every one-shot sound. Every spawn path in Update sets fields on both the
    /// copy's AudioSource and its yinxiaoover component, so the prefab must carry both.
    /// </summary>
    public GameObject yinxiao;

    /// <summary>
    /// Character whose components drive every decision here. Update looks each component up again
    /// on every access and caches nothing, so if ren is reassigned at runtime the next frame reads
    /// the new object.
    /// </summary>
    public GameObject ren;

    /// <summary>
    /// Once-per-window latch shared by the hit block and every case of the attack switch. A window
    /// sets it when it fires. The same branch clears it once the animation time is outside that
    /// window, so a sound repeats only after the time leaves the range and re-enters it. Because
    /// one flag serves all windows, a latch left set when the state changes is cleared by whichever
    /// branch runs next, provided that branch's animation time lies outside its own window.
    /// </summary>
    private bool chufa;

    /// <summary>
    /// Footstep clip. It plays on this object's own AudioSource, not on a prefab copy. The fade
    /// branch at the end of Update compares the source's current clip against this field to decide
    /// whether to keep fading.
    /// </summary>
    public AudioClip run;

    /// <summary>
    /// Played only in the attack3 window, seeked 1.6 s into the clip, at 1 times zhuangtai.yinxiao.
    /// </summary>
    public AudioClip puji2;

    /// <summary>
    /// Impact clip reused by attack4's second window, attack9, both attack11 windows and attack13's
    /// second window. Each of these sets its own seek offset, pitch and loudness.
    /// </summary>
    public AudioClip zadi;

    /// <summary>
    /// Played twice at once, on two separate copies with identical settings, in the first window of
    /// the xuligongji attack.
    /// </summary>
    public AudioClip xuli;

    /// <summary>
    /// Played in the second xuligongji window, 0.95 to 1.2 s in, together with the peiyin3 voice
    /// line.
    /// </summary>
    public AudioClip xuligongji;

    /// <summary>
    /// Weapon-contact clips used while GarrovelCaozuo.zhonglei is 1 or 5. A random element is
    /// chosen each time the weapon collider switches on, so the array needs at least one clip.
    /// </summary>
    public AudioClip[] zhonglei1wuqi;

    /// <summary>
    /// Weapon-contact clips used while zhonglei is 2 or 3. They are drawn the same way as
    /// zhonglei1wuqi, but played at higher pitches and a larger minDistance.
    /// </summary>
    public AudioClip[] zhonglei2wuqi;

    /// <summary>
    /// Played in the attack10 window, seeked 0.9 s into the clip at pitch 1.05.
    /// </summary>
    public AudioClip chuizizhuan;

    /// <summary>
    /// Played in the first attack13 window, 0.6 to 0.8 s into gongji13.
    /// </summary>
    public AudioClip zhuanyinxiao;

    /// <summary>
    /// Shared by attack14 and attack16, both times slowed to pitch 0.6 and seeked 0.1 s in.
    /// </summary>
    public AudioClip gongji14;

    /// <summary>
    /// Played in the daqipao window, seeked 1.25 s into the clip with minDistance 8.
    /// </summary>
    public AudioClip shuipao;

    /// <summary>
    /// Played in the attack15 window, seeked 0.99 s in at 1.5 times zhuangtai.yinxiao.
    /// </summary>
    public AudioClip bing2;

    /// <summary>
    /// Default voice line for attack4's first window, attack6, attack11's second window and
    /// huanwuqi. Each of these replaces it with a random peiyin_mod clip whenever all five of those
    /// slots are set.
    /// </summary>
    public AudioClip peiyin1;

    /// <summary>
    /// Default voice line for attack3, attack7 and attack13's second window. It is subject to the
    /// same peiyin_mod replacement as peiyin1.
    /// </summary>
    public AudioClip peiyin2;

    /// <summary>
    /// Default voice line for the second xuligongji window. It is subject to the same peiyin_mod
    /// replacement.
    /// </summary>
    public AudioClip peiyin3;

    /// <summary>
    /// Played when the enter001 attack state reaches 0.46 to 0.7 s. It is the one spawn with no
    /// seek, so it starts wherever the copied source begins.
    /// </summary>
    public AudioClip enter001;

    /// <summary>
    /// Played when the huanwuqi attack state reaches 1.75 to 1.9 s into the zhaohuan2 animation.
    /// </summary>
    public AudioClip huanwuqi;

    /// <summary>
    /// Five replacement voice clips. Start fills them only when zhuangtai.mod is true and entry 52
    /// of WorkshopHelp.ArrWeapon is set; otherwise every slot stays null. Each voice spawn checks
    /// that all five slots are non-null before drawing from them, so any null slot makes that spawn
    /// use its default peiyin clip.
    /// </summary>
    private AudioClip[] peiyin_mod;

    /// <summary>
    /// Three hit voice lines loaded in Start. All four sounding hit states draw from this one
    /// table.
    /// </summary>
    private AudioClip[] shouji_peiyin;

    /// <summary>
    /// Separate latch for weapon-contact sounds, so they never compete with chufa. It is set when a
    /// clip fires while the collider on GarrovelAttack.wuqi is enabled. It is cleared only once
    /// that collider is disabled, giving exactly one contact sound per enable of the collider.
    /// </summary>
    private bool chufa_pengzhuang;

    /// <summary>
    /// Unity runs this once before the first Update of an enabled component. Update indexes both
    /// arrays built here, so it relies on Start having run first.
    /// </summary>
    private void Start()
    {
        // The three paths differ only in their final digit. Resources.Load followed by "as
        // AudioClip" leaves a slot null when the asset at that path is absent or is not an
        // AudioClip.
        shouji_peiyin = new AudioClip[3];
        shouji_peiyin[0] = (Resources.Load("xinyinxiao/peiyin_xiaoguai/garrovel_shoujinew1") as AudioClip);
        shouji_peiyin[1] = (Resources.Load("xinyinxiao/peiyin_xiaoguai/garrovel_shoujinew2") as AudioClip);
        shouji_peiyin[2] = (Resources.Load("xinyinxiao/peiyin_xiaoguai/garrovel_shoujinew3") as AudioClip);
        // The array is allocated before the condition, so without a mod its five slots exist as
        // nulls. The all-non-null checks in Update can then index all five and fall back to the
        // defaults.
        peiyin_mod = new AudioClip[5];
        // When the condition holds, the object at entry 52 must be a GameObject with an
        // AudioContainer whose audioClips list has at least five entries, because indices 0
        // through 4 are read unconditionally below.
        if (zhuangtai.mod && !(WorkshopHelp.ArrWeapon[52] == null))
        {
            peiyin_mod[0] = ((WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<AudioContainer>().audioClips[0]);
            peiyin_mod[1] = ((WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<AudioContainer>().audioClips[1]);
            peiyin_mod[2] = ((WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<AudioContainer>().audioClips[2]);
            peiyin_mod[3] = ((WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<AudioContainer>().audioClips[3]);
            peiyin_mod[4] = ((WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<AudioContainer>().audioClips[4]);
        }

    }

    /// <summary>
    /// Runs three blocks every frame in a fixed order: hit reactions, then attack sounds, then
    /// footsteps. The first two are exclusive through GarrovelAnimation.state but share the chufa
    /// latch. The footstep block runs regardless of state and can sound alongside any one-shot
    /// spawned earlier in the same frame.
    /// </summary>
    private void Update()
    {
        // Only the hit states hit1, hit2, hit3 and hit10 make sound. Any other hit state neither
        // plays a voice line nor clears chufa.
        if (ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
        {
            // Every hit branch follows one pattern: a fixed window in its own beiji animation, a
            // random roll, and a spawned voice line from shouji_peiyin.
            if (ren.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit1)
            {
                // The window is 0.06 to 0.2 s into beiji01. Both bounds are exclusive here and in
                // the clearing test below, so at exactly 0.06 or 0.2 neither branch runs and chufa
                // keeps its value for that frame.
                if (ren.GetComponent<Animation>()["beiji01"].time > 0.06f && ren.GetComponent<Animation>()["beiji01"].time < 0.2f && !chufa)
                {
                    // The latch is set before the roll, so a failed roll still uses up the window.
                    // That gives one chance per pass through beiji01, not one chance per frame.
                    chufa = true;
                    // Range(0, 10) returns an int from 0 to 9, and only 0, 1 and 2 are below 3.
                    // That is a 3 in 10 chance of a voice line per hit.
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        // The copy spawns at this object's position and rotation, not ren's, with
                        // no parent. It therefore stays where it was created even if the character
                        // moves.
                        GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        // The integer form of Range excludes its upper bound, so with three clips
                        // the index is 0, 1 or 2 and every loaded line can be chosen.
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[UnityEngine.Random.Range(0, shouji_peiyin.Length)];
                        // If the copy's AudioSource is already playing, for example through
                        // play-on-awake, it is stopped. The following Play then starts the newly
                        // assigned clip.
                        if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Assigning time after Play seeks the running clip, here skipping its
                        // first 0.01 s. Pitch, volume and distance are set after Play and take
                        // effect on the sound already playing.
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        // Volume is the shared zhuangtai.yinxiao value scaled by 1.8. For example,
                        // a setting of 0.5 gives the copy a volume of 0.9.
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.8f;
                        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        // The copy's yinxiaoover receives ren and the name of the animation that
                        // triggered it. Every spawn in Update passes this same pair, always naming
                        // the animation whose clock was tested.
                        gameObject.GetComponent<yinxiaoover>().ren = ren;
                        gameObject.GetComponent<yinxiaoover>().animationname = "beiji01";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji01"].time < 0.06f || ren.GetComponent<Animation>()["beiji01"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit2)
            {
                if (ren.GetComponent<Animation>()["beiji02"].time > 0.06f && ren.GetComponent<Animation>()["beiji02"].time < 0.2f && !chufa)
                {
                    chufa = true;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[UnityEngine.Random.Range(0, shouji_peiyin.Length)];
                        if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.8f;
                        gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        gameObject2.GetComponent<yinxiaoover>().ren = ren;
                        gameObject2.GetComponent<yinxiaoover>().animationname = "beiji02";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji02"].time < 0.06f || ren.GetComponent<Animation>()["beiji02"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit3)
            {
                if (ren.GetComponent<Animation>()["beiji03"].time > 0.06f && ren.GetComponent<Animation>()["beiji03"].time < 0.2f && !chufa)
                {
                    chufa = true;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[UnityEngine.Random.Range(0, shouji_peiyin.Length)];
                        if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.8f;
                        gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        gameObject3.GetComponent<yinxiaoover>().ren = ren;
                        gameObject3.GetComponent<yinxiaoover>().animationname = "beiji03";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji03"].time < 0.06f || ren.GetComponent<Animation>()["beiji03"].time > 0.2f)
                {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
            {
                if (ren.GetComponent<Animation>()["beiji10"].time > 0.06f && ren.GetComponent<Animation>()["beiji10"].time < 0.2f && !chufa)
                {
                    chufa = true;
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[UnityEngine.Random.Range(0, shouji_peiyin.Length)];
                        if (gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.8f;
                        gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        gameObject4.GetComponent<yinxiaoover>().ren = ren;
                        gameObject4.GetComponent<yinxiaoover>().animationname = "beiji10";
                    }
                }
                else if (ren.GetComponent<Animation>()["beiji10"].time < 0.06f || ren.GetComponent<Animation>()["beiji10"].time > 0.2f)
                {
                    chufa = false;
                }
            }
        }
        // Two parts run in sequence each attack frame: the weapon-contact sound gated by
        // chufa_pengzhuang, then the timed-window switch gated by chufa. Because the flags are
        // separate, a contact sound and a window sound can both spawn in the same frame.
        if (ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
        {
            // zhonglei 1 and 5 share one contact set, and 2 and 3 share another. Any other value
            // gives no contact sound, though the switch below still runs.
            if (ren.GetComponent<GarrovelCaozuo>().zhonglei == 1 || ren.GetComponent<GarrovelCaozuo>().zhonglei == 5)
            {
                // Edge trigger on the weapon's BoxCollider that fires on the first frame it is
                // enabled. GarrovelAttack.wuqi must be assigned and carry a BoxCollider, since it
                // is read on every attack frame.
                if (ren.GetComponent<GarrovelAttack>().wuqi.GetComponent<BoxCollider>().enabled && !chufa_pengzhuang)
                {
                    chufa_pengzhuang = true;
                    GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                    // A contact clip is drawn at random from zhonglei1wuqi each time the collider
                    // switches on, so consecutive swings can differ.
                    gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhonglei1wuqi[UnityEngine.Random.Range(0, zhonglei1wuqi.Length - 1)];
                    if (gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    // Seeks 0.03 s into the contact clip.
                    gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.03f;
                    // Range(0, 100) gives 0 to 99. Values 0 to 32 (33 values) keep pitch 1, 33 to
                    // 65 (33 values) raise it to 1.1, and 66 to 99 (34 values) lower it to 0.9, so
                    // each pitch comes up roughly a third of the time.
                    int num = UnityEngine.Random.Range(0, 100);
                    if (num < 33)
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                    }
                    else if (num < 66)
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                    }
                    else
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                    }
                    // While GarrovelAttack is in chongfeng, the contact plays at 0.7 times
                    // zhuangtai.yinxiao instead of 1.2, noticeably quieter.
                    if (ren.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.chongfeng)
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                    }
                    else
                    {
                        gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                    }
                    gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                    gameObject5.GetComponent<yinxiaoover>().ren = ren;
                    // animationname is set only for attack1 and attack2. In any other attack state
                    // the copy's yinxiaoover field is not assigned here and keeps the value copied
                    // from the prefab.
                    if (ren.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.attack1)
                    {
                        gameObject5.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.attack2)
                    {
                        gameObject5.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                }
                else if (!ren.GetComponent<GarrovelAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                {
                    chufa_pengzhuang = false;
                }
            }
            else if (ren.GetComponent<GarrovelCaozuo>().zhonglei == 2 || ren.GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                if (ren.GetComponent<GarrovelAttack>().wuqi.GetComponent<BoxCollider>().enabled && !chufa_pengzhuang)
                {
                    chufa_pengzhuang = true;
                    GameObject gameObject6 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                    gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhonglei2wuqi[UnityEngine.Random.Range(0, zhonglei2wuqi.Length - 1)];
                    if (gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.03f;
                    int num2 = UnityEngine.Random.Range(0, 100);
                    if (num2 < 33)
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                    }
                    else if (num2 < 66)
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.3f;
                    }
                    else
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;
                    }
                    if (ren.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.chongfeng)
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
                    }
                    else
                    {
                        gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                    }
                    gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                    gameObject6.GetComponent<yinxiaoover>().ren = ren;
                    if (ren.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.attack1)
                    {
                        gameObject6.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.attack2)
                    {
                        gameObject6.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                }
                else if (!ren.GetComponent<GarrovelAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                {
                    chufa_pengzhuang = false;
                }
            }
            // Timed windows keyed by the attack state. attack1 has an empty case, and any state
            // without a case does nothing, leaving chufa unchanged.
            switch (ren.GetComponent<GarrovelAttack>().state)
            {
                case GarrovelAttack.Hero_Attack.attack1:
                    break;
                // attack3 has one window, 0.55 to 0.7 s into gongji03, that spawns two copies in
                // the same frame: puji2 seeked to 1.6 s, and a voice line.
                case GarrovelAttack.Hero_Attack.attack3:
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.55f && ren.GetComponent<Animation>()["gongji03"].time < 0.7f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject7 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
                        gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        gameObject7.GetComponent<yinxiaoover>().ren = ren;
                        gameObject7.GetComponent<yinxiaoover>().animationname = "gongji03";
                        GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        // Voice line: peiyin2 by default, overwritten by a peiyin_mod clip only
                        // when all five mod slots were filled in Start.
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin2;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Voice lines start at time 0 and pitch 1, so they play unshifted from
                        // their start at 1.2 times zhuangtai.yinxiao.
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject8.GetComponent<yinxiaoover>().ren = ren;
                        gameObject8.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 0.55f || ren.GetComponent<Animation>()["gongji03"].time > 0.7f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack4:
                    // attack4 has two windows in gongji04: 0.45 to 0.55 s for a voice line, and
                    // 0.65 to 0.8 s for zadi. The else-if order lets only one fire per frame, and
                    // because they share chufa, it must clear between them.
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.45f && ren.GetComponent<Animation>()["gongji04"].time < 0.55f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject9 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject9.GetComponent<yinxiaoover>().ren = ren;
                        gameObject9.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time > 0.65f && ren.GetComponent<Animation>()["gongji04"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject10 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        // zadi here is seeked to 0.1 s and sped up to pitch 1.25.
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                        if (gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.25f;
                        gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject10.GetComponent<yinxiaoover>().ren = ren;
                        gameObject10.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time < 0.45f || (ren.GetComponent<Animation>()["gongji04"].time > 0.55f && ren.GetComponent<Animation>()["gongji04"].time < 0.65f) || ren.GetComponent<Animation>()["gongji04"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.xuligongji:
                    // xuligongji has two windows: 0.1 to 0.3 s, which plays xuli, and 0.95 to 1.2
                    // s, which plays the xuligongji clip plus a voice line.
                    if (ren.GetComponent<Animation>()["xuligongji"].time > 0.1f && ren.GetComponent<Animation>()["xuligongji"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        // This copy and the next start together with the same clip and settings
                        // (seek 0.05, pitch 1.05, minDistance 10), so xuli sounds as two layered
                        // instances.
                        GameObject gameObject11 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuli;
                        if (gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
                        gameObject11.GetComponent<yinxiaoover>().ren = ren;
                        gameObject11.GetComponent<yinxiaoover>().animationname = "xuligongji";
                        GameObject gameObject12 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuli;
                        if (gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
                        gameObject12.GetComponent<yinxiaoover>().ren = ren;
                        gameObject12.GetComponent<yinxiaoover>().animationname = "xuligongji";
                    }
                    else if (ren.GetComponent<Animation>()["xuligongji"].time > 0.95f && ren.GetComponent<Animation>()["xuligongji"].time < 1.2f && !chufa)
                    {
                        chufa = true;
                        // The second window pairs the xuligongji clip with peiyin3. Both play at
                        // 1.5 times zhuangtai.yinxiao with minDistance 8.
                        GameObject gameObject13 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji;
                        if (gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                        gameObject13.GetComponent<yinxiaoover>().ren = ren;
                        gameObject13.GetComponent<yinxiaoover>().animationname = "xuligongji";
                        GameObject gameObject14 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin3;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                        gameObject14.GetComponent<yinxiaoover>().ren = ren;
                        gameObject14.GetComponent<yinxiaoover>().animationname = "xuligongji";
                    }
                    else if (ren.GetComponent<Animation>()["xuligongji"].time < 0.1f || (ren.GetComponent<Animation>()["xuligongji"].time > 0.3f && ren.GetComponent<Animation>()["xuligongji"].time < 0.95f) || ren.GetComponent<Animation>()["xuligongji"].time > 1.2f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack6:
                    // attack6 plays only a voice line, peiyin1 or a mod clip, from 0.7 to 0.9 s
                    // into gongji06.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.7f && ren.GetComponent<Animation>()["gongji06"].time < 0.9f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject15 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject15.GetComponent<yinxiaoover>().ren = ren;
                        gameObject15.GetComponent<yinxiaoover>().animationname = "gongji06";
                    }
                    else if (ren.GetComponent<Animation>()["gongji06"].time < 0.7f || ren.GetComponent<Animation>()["gongji06"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack7:
                    // attack7 plays only a voice line, peiyin2 or a mod clip, from 0.8 to 0.95 s
                    // into gongji07.
                    if (ren.GetComponent<Animation>()["gongji07"].time > 0.8f && ren.GetComponent<Animation>()["gongji07"].time < 0.95f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject16 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin2;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject16.GetComponent<yinxiaoover>().ren = ren;
                        gameObject16.GetComponent<yinxiaoover>().animationname = "gongji07";
                    }
                    else if (ren.GetComponent<Animation>()["gongji07"].time < 0.8f || ren.GetComponent<Animation>()["gongji07"].time > 0.95f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack9:
                    // attack9 plays zadi from 0.45 to 0.6 s into gongji09, seeked to 0.18 s at
                    // pitch 1.25.
                    if (ren.GetComponent<Animation>()["gongji09"].time > 0.45f && ren.GetComponent<Animation>()["gongji09"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject17 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                        if (gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.18f;
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.25f;
                        gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject17.GetComponent<yinxiaoover>().ren = ren;
                        gameObject17.GetComponent<yinxiaoover>().animationname = "gongji09";
                    }
                    else if (ren.GetComponent<Animation>()["gongji09"].time < 0.45f || ren.GetComponent<Animation>()["gongji09"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack10:
                    // attack10 fires late in its animation, 1.25 to 1.4 s into gongji10, playing
                    // chuizizhuan seeked to 0.9 s.
                    if (ren.GetComponent<Animation>()["gongji10"].time > 1.25f && ren.GetComponent<Animation>()["gongji10"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject18 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chuizizhuan;
                        if (gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject18.GetComponent<yinxiaoover>().ren = ren;
                        gameObject18.GetComponent<yinxiaoover>().animationname = "gongji10";
                    }
                    else if (ren.GetComponent<Animation>()["gongji10"].time < 1.25f || ren.GetComponent<Animation>()["gongji10"].time > 1.4f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack11:
                    // attack11 has two windows: 0.6 to 0.8 s plays zadi at volume 1.2 and pitch
                    // 1.05, and 2.8 to 2.95 s plays a louder, lower zadi (1.5 and 0.95) together
                    // with a voice line.
                    if (ren.GetComponent<Animation>()["gongji11"].time > 0.6f && ren.GetComponent<Animation>()["gongji11"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject19 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                        if (gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.8f;
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject19.GetComponent<yinxiaoover>().ren = ren;
                        gameObject19.GetComponent<yinxiaoover>().animationname = "gongji11";
                    }
                    else if (ren.GetComponent<Animation>()["gongji11"].time > 2.8f && ren.GetComponent<Animation>()["gongji11"].time < 2.95f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject20 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                        if (gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.8f;
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
                        gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                        gameObject20.GetComponent<yinxiaoover>().ren = ren;
                        gameObject20.GetComponent<yinxiaoover>().animationname = "gongji11";
                        GameObject gameObject21 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject21.GetComponent<yinxiaoover>().ren = ren;
                        gameObject21.GetComponent<yinxiaoover>().animationname = "gongji11";
                    }
                    else if (ren.GetComponent<Animation>()["gongji11"].time < 0.6f || (ren.GetComponent<Animation>()["gongji11"].time > 0.8f && ren.GetComponent<Animation>()["gongji11"].time < 2.8f) || ren.GetComponent<Animation>()["gongji11"].time > 2.95f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack13:
                    // attack13 has two windows: 0.6 to 0.8 s plays zhuanyinxiao, and 2 to 2.2 s
                    // plays zadi at 1.5 volume and pitch 0.95 together with the peiyin2 voice
                    // line.
                    if (ren.GetComponent<Animation>()["gongji13"].time > 0.6f && ren.GetComponent<Animation>()["gongji13"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject22 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhuanyinxiao;
                        if (gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.05f;
                        gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject22.GetComponent<yinxiaoover>().ren = ren;
                        gameObject22.GetComponent<yinxiaoover>().animationname = "gongji13";
                    }
                    else if (ren.GetComponent<Animation>()["gongji13"].time > 2f && ren.GetComponent<Animation>()["gongji13"].time < 2.2f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject23 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zadi;
                        if (gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.7f;
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
                        gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                        gameObject23.GetComponent<yinxiaoover>().ren = ren;
                        gameObject23.GetComponent<yinxiaoover>().animationname = "gongji13";
                        GameObject gameObject24 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin2;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject24.GetComponent<yinxiaoover>().ren = ren;
                        gameObject24.GetComponent<yinxiaoover>().animationname = "gongji13";
                    }
                    else if (ren.GetComponent<Animation>()["gongji13"].time < 0.6f || (ren.GetComponent<Animation>()["gongji13"].time > 0.8f && ren.GetComponent<Animation>()["gongji13"].time < 2f) || ren.GetComponent<Animation>()["gongji13"].time > 2.2f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack14:
                    // attack14 plays gongji14 from 0.1 to 0.3 s into its animation, slowed to
                    // pitch 0.6.
                    if (ren.GetComponent<Animation>()["gongji14"].time > 0.1f && ren.GetComponent<Animation>()["gongji14"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject25 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = gongji14;
                        if (gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.6f;
                        gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject25.GetComponent<yinxiaoover>().ren = ren;
                        gameObject25.GetComponent<yinxiaoover>().animationname = "gongji14";
                    }
                    else if (ren.GetComponent<Animation>()["gongji14"].time < 0.1f || ren.GetComponent<Animation>()["gongji14"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack15:
                    // attack15 plays bing2 from 0.7 to 0.9 s into gongji15, seeked to 0.99 s at
                    // 1.5 times zhuangtai.yinxiao.
                    if (ren.GetComponent<Animation>()["gongji15"].time > 0.7f && ren.GetComponent<Animation>()["gongji15"].time < 0.9f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject26 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing2;
                        if (gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.99f;
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject26.GetComponent<yinxiaoover>().ren = ren;
                        gameObject26.GetComponent<yinxiaoover>().animationname = "gongji15";
                    }
                    else if (ren.GetComponent<Animation>()["gongji15"].time < 0.7f || ren.GetComponent<Animation>()["gongji15"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack16:
                    // attack16 reuses the gongji14 clip with the same window and settings as
                    // attack14, but reads the gongji16 animation's clock.
                    if (ren.GetComponent<Animation>()["gongji16"].time > 0.1f && ren.GetComponent<Animation>()["gongji16"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject27 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = gongji14;
                        if (gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.6f;
                        gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject27.GetComponent<yinxiaoover>().ren = ren;
                        gameObject27.GetComponent<yinxiaoover>().animationname = "gongji16";
                    }
                    else if (ren.GetComponent<Animation>()["gongji16"].time < 0.1f || ren.GetComponent<Animation>()["gongji16"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.daqipao:
                    // daqipao plays shuipao from 0.1 to 0.3 s in, seeked to 1.25 s, at volume 1.5
                    // and minDistance 8.
                    if (ren.GetComponent<Animation>()["daqipao"].time > 0.1f && ren.GetComponent<Animation>()["daqipao"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject28 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shuipao;
                        if (gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.25f;
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
                        gameObject28.GetComponent<yinxiaoover>().ren = ren;
                        gameObject28.GetComponent<yinxiaoover>().animationname = "daqipao";
                    }
                    else if (ren.GetComponent<Animation>()["daqipao"].time < 0.1f || ren.GetComponent<Animation>()["daqipao"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.enter001:
                    // enter001 has the window 0.46 to 0.7 s. Its clearing test lists the bounds in
                    // reverse order but covers the same outside range as the other cases.
                    if (ren.GetComponent<Animation>()["enter001"].time > 0.46f && ren.GetComponent<Animation>()["enter001"].time < 0.7f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject29 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = enter001;
                        if (gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // No time is assigned after Play here, unlike every other spawn, so the
                        // clip is not seeked. It is lowered to pitch 0.85 and heard from further
                        // away, with minDistance 9.
                        gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                        gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
                        gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
                        gameObject29.GetComponent<yinxiaoover>().ren = ren;
                        gameObject29.GetComponent<yinxiaoover>().animationname = "enter001";
                    }
                    else if (ren.GetComponent<Animation>()["enter001"].time > 0.7f || ren.GetComponent<Animation>()["enter001"].time < 0.46f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.huanwuqi:
                    // The huanwuqi state reads the clock of the zhaohuan2 animation, not one named
                    // after the state. From 1.75 to 1.9 s it spawns the huanwuqi clip and a voice
                    // line, both tagged with zhaohuan2.
                    if (ren.GetComponent<Animation>()["zhaohuan2"].time > 1.75f && ren.GetComponent<Animation>()["zhaohuan2"].time < 1.9f && !chufa)
                    {
                        chufa = true;
                        GameObject gameObject30 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = huanwuqi;
                        if (gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // The huanwuqi clip is seeked 0.35 s in, played at 0.9 volume and raised
                        // to pitch 1.15.
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.15f;
                        gameObject30.GetComponent<yinxiaoover>().ren = ren;
                        gameObject30.GetComponent<yinxiaoover>().animationname = "zhaohuan2";
                        GameObject gameObject31 = UnityEngine.Object.Instantiate<GameObject>(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
                        gameObject31.GetComponent<yinxiaoover>().ren = ren;
                        gameObject31.GetComponent<yinxiaoover>().animationname = "zhaohuan2";
                    }
                    else if (ren.GetComponent<Animation>()["zhaohuan2"].time > 1.9f || ren.GetComponent<Animation>()["zhaohuan2"].time < 1.75f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
        // Footsteps play in any of the six run states, while any of the four zouqian walk
        // animations plays, or during attack4 before 0.8 s into gongji04. That last case overlaps
        // both attack4 windows, so steps can sound with them. This is an if / else-if chain, so
        // only one footstep branch runs per frame.
        if (ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runqian || ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runqiankuai || ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runyou || ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runyoukuai || ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runzuo || ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runzuokuai || ren.GetComponent<Animation>().IsPlaying("zouqian") || ren.GetComponent<Animation>().IsPlaying("zouqian1") || ren.GetComponent<Animation>().IsPlaying("zouqian2") || ren.GetComponent<Animation>().IsPlaying("zouqian3") || (ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && ren.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.attack4 && ren.GetComponent<Animation>()["gongji04"].time < 0.8f))
        {
            // When zhuangtai.ui is true, the footstep source is stopped instead of played. This
            // check is made every frame, so steps resume once the flag clears.
            if (!zhuangtai.ui)
            {
                base.gameObject.GetComponent<AudioSource>().clip = run;
                // This branch hears steps from further away than the slow walk: minDistance 6 and
                // maxDistance 30, against 5 and 20 below.
                base.gameObject.GetComponent<AudioSource>().minDistance = 6f;
                base.gameObject.GetComponent<AudioSource>().maxDistance = 30f;
                // Play is called only when the source is not already playing, so a running loop
                // continues instead of restarting every frame.
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
                // Manual loop point: once playback passes 4.1 s it jumps back to 0, so only the
                // first 4.1 s of the run clip is ever heard while walking continues.
                if (base.gameObject.GetComponent<AudioSource>().time > 4.1f)
                {
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
                // Pitch 1.25 and volume 0.6 are reapplied every frame. This also restores full
                // volume straight away if steps resume during a partial fade.
                base.gameObject.GetComponent<AudioSource>().pitch = 1.25f;
                base.gameObject.GetComponent<AudioSource>().volume = 0.6f;
            }
            else
            {
                base.gameObject.GetComponent<AudioSource>().Stop();
            }
        }
        else if (ren.GetComponent<Animation>().IsPlaying("zouqian_slow"))
        {
            if (!zhuangtai.ui)
            {
                base.gameObject.GetComponent<AudioSource>().clip = run;
                base.gameObject.GetComponent<AudioSource>().minDistance = 5f;
                base.gameObject.GetComponent<AudioSource>().maxDistance = 20f;
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
                if (base.gameObject.GetComponent<AudioSource>().time > 4.1f)
                {
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
                // Pitch tracks the animation speed so the steps keep pace with the walk. At speed
                // 1 the pitch is 0.77, and at speed 1.3 it is about 1.0.
                base.gameObject.GetComponent<AudioSource>().pitch = 0.77f * ren.GetComponent<Animation>()["zouqian_slow"].speed;
                base.gameObject.GetComponent<AudioSource>().volume = 0.6f;
            }
            else
            {
                base.gameObject.GetComponent<AudioSource>().Stop();
            }
        }
        else if (base.gameObject.GetComponent<AudioSource>().clip == run || base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            // Stop is tested before the decrement, so the source stops on the frame after volume
            // reaches zero. With run still assigned, this branch keeps running on every idle frame
            // and calls Stop again.
            if (base.gameObject.GetComponent<AudioSource>().volume <= 0f)
            {
                base.gameObject.GetComponent<AudioSource>().Stop();
            }
            // Volume falls by one unit per second of frame time. From 0.6 at 60 fps, about 0.0167
            // per frame, it takes roughly 36 frames, or about 0.6 s, to fade out.
            base.gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
        }
    }
}
