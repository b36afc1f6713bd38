/*
 * Plays voice lines and sound effects for the character in `ren` by polling its animation state
 * and clip time every frame. `Start` fills the clip fields from `Resources`. When `zhuangtai.mod`
 * is set, it also copies five clips from a workshop object. `Update` reads the hit or attack state
 * from `ren`'s components. Inside a set time window of the matching animation clip, it
 * instantiates the `yinxiao` prefab once and sets up that instance's `AudioSource` and
 * `yinxiaoover`. The `chufa` and `chufa_pengzhuang` latches stop a window from spawning a new
 * sound every frame.
 */
using UnityEngine;
using DG.Tweening;
using InControl;
using ralretix;

/// <summary>
/// Needs `ren` to carry `TaldenixAnimation`, `TaldenixHit`, `TaldenixAttack` and `Animation`
/// components, because `Update` calls `GetComponent` on each of them every frame without a null
/// check.
/// </summary>
public class Xmymuisc : MonoBehaviour {
    /// <summary>
    /// Prefab cloned at this object's position and rotation for every sound. `Update` needs it to
    /// have an `AudioSource` and a `yinxiaoover` component on its root.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose state and animation times drive every sound decision. It is also handed to
    /// each spawned sound's `yinxiaoover` along with an animation name.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// One-shot latch shared by every hit and attack branch. It is set when a window fires and
    /// cleared only when the current clip's time falls outside that window. Because all states
    /// share it, a latch left set by one state can hold back the first window of the next state
    /// until some branch clears it.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// Separate latch for the weapon-collider swing sound. It stays true while the weapon's
    /// `BoxCollider` remains enabled and resets once the collider is disabled, so each enabling
    /// plays one sound.
    /// </summary>
    private bool chufa_pengzhuang;
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji1_yin;
    public AudioClip puji2_yin;
    public AudioClip feiqiang;
    public AudioClip enter001;
    /// <summary>
    /// Gate for the `tiaoyue` attack. While false, that branch neither plays a sound nor sets
    /// `chufa`.
    /// </summary>
    public bool tiaoyuejiao;
    /// <summary>
    /// Three hit voice clips. Each hit sound picks one at random: `Random.Range(0, 3)` with int
    /// bounds yields 0, 1 or 2.
    /// </summary>
    private AudioClip[] shouji_peiyin;
    /// <summary>
    /// Five optional replacement clips for attack voices, filled only in mod mode. The attack
    /// branches use them only when all five slots are non-null; otherwise they keep the built-in
    /// clip.
    /// </summary>
    private AudioClip[] peiyin_mod;
    /// <summary>
    /// Loads the clips by `Resources` path before the first `Update`. A missing resource leaves its
    /// field null, because the `as AudioClip` cast gives null instead of throwing.
    /// </summary>
    void Start() {
        puji1_yin = Resources.Load("xinyinxiao/tangdao_huikan2") as AudioClip;
        puji1 = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_gongjinew1") as AudioClip;
        puji2 = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_gongjinew2") as AudioClip;
        puji3 = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_gongjinew3") as AudioClip;
        // The array is sized to exactly the three loads below. `Update` indexes it through
        // `shouji_peiyin.Length`, so adding a clip means growing this size too.
        shouji_peiyin = new AudioClip[3];
        shouji_peiyin[0] = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_shoujinew1") as AudioClip;
        shouji_peiyin[1] = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_shoujinew2") as AudioClip;
        shouji_peiyin[2] = Resources.Load("xinyinxiao/peiyin_xiaoguai/taldenix_shoujinew3") as AudioClip;
        // Allocated even when mod mode is off, so the null checks in `Update` always have an array
        // to index. In that case all five slots stay null and the built-in clips are used.
        peiyin_mod = new AudioClip[5];
        if (zhuangtai.mod)
        {
            // Copies audio clips 0 through 4 from the `AudioContainer` of the workshop entry at
            // index 53. That container must hold at least five clips, or the indexing below
            // throws.
            if (WorkshopHelp.ArrWeapon[53])
            {
                peiyin_mod[0] = (WorkshopHelp.ArrWeapon[53] as GameObject).GetComponent<AudioContainer>().audioClips[0];
                peiyin_mod[1] = (WorkshopHelp.ArrWeapon[53] as GameObject).GetComponent<AudioContainer>().audioClips[1];
                peiyin_mod[2] = (WorkshopHelp.ArrWeapon[53] as GameObject).GetComponent<AudioContainer>().audioClips[2];
                peiyin_mod[3] = (WorkshopHelp.ArrWeapon[53] as GameObject).GetComponent<AudioContainer>().audioClips[3];
                peiyin_mod[4] = (WorkshopHelp.ArrWeapon[53] as GameObject).GetComponent<AudioContainer>().audioClips[4];
            }
        }
    }

    // Update is called once per frame
    void Update() {
        // The hit branches fire a voice line only on some hits. The roll is `Random.Range(0, 10)`,
        // giving 0–9, and it is checked against a threshold, so each window has a fixed chance.
        if (ren.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit) {
            if (ren.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit1) {
                // The window is clip time strictly between 0.06 and 0.2 seconds. `chufa` is set
                // before the chance roll, so a failed roll still uses up the window and the same
                // hit cannot re-roll on later frames.
                if (ren.GetComponent<Animation>()["beiji01"].time > 0.06f && ren.GetComponent<Animation>()["beiji01"].time < 0.2f && !chufa) {
                    chufa = true;
                    int sj1 = Random.Range(0, 10);
                    // Values 0, 1 and 2 out of ten pass, so a voice line plays on 30% of hits.
                    if (sj1 < 3) {
                        // Each sound is a fresh instance of the prefab rather than a reused
                        // source. This lets overlapping sounds play at once.
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // `time` is set after `Play`, so playback skips the first 0.35 seconds of
                        // the chosen hit clip.
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        // The volume is the `zhuangtai.yinxiao` setting scaled by 0.35. For
                        // example, a setting of 1 gives 0.35 and a setting of 0.5 gives 0.175.
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        // Passes the character and the clip name to `yinxiaoover`, so the spawned
                        // sound can be tied back to the animation that triggered it.
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "beiji01";
                    }

                }
                else if (ren.GetComponent<Animation>()["beiji01"].time < 0.06f || ren.GetComponent<Animation>()["beiji01"].time > 0.2f) {
                    chufa = false;
                }
            } else if (ren.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit2) {
                // Same rules as the `beiji01` branch: 0.06–0.2 second window, 30% chance and a
                // 0.35-second start offset. Only the clip name `beiji02` differs.
                if (ren.GetComponent<Animation>()["beiji02"].time > 0.06f && ren.GetComponent<Animation>()["beiji02"].time < 0.2f && !chufa) {
                    chufa = true;
                    int sj2 = Random.Range(0, 10);
                    if (sj2 < 3) {
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "beiji02";
                    }

                } else if (ren.GetComponent<Animation>()["beiji02"].time < 0.06f || ren.GetComponent<Animation>()["beiji02"].time > 0.2f) {
                    chufa = false;
                }
            } else if (ren.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit3) {
                // Same rules as the first hit branch, applied to the `beiji03` clip.
                if (ren.GetComponent<Animation>()["beiji03"].time > 0.06f && ren.GetComponent<Animation>()["beiji03"].time < 0.2f && !chufa) {
                    chufa = true;
                    int sj3 = Random.Range(0, 10);
                    if (sj3 < 3) {
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "beiji03";
                    }

                }
                else if (ren.GetComponent<Animation>()["beiji03"].time < 0.06f || ren.GetComponent<Animation>()["beiji03"].time > 0.2f) {
                    chufa = false;
                }
            }
            else if (ren.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit10) {
                // Same window and settings as the other hit branches, applied to the `beiji10`
                // clip.
                if (ren.GetComponent<Animation>()["beiji10"].time > 0.06f && ren.GetComponent<Animation>()["beiji10"].time < 0.2f && !chufa) {
                    chufa = true;
                    int sj4 = Random.Range(0, 10);
                    if (sj4 < 4) {
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0, shouji_peiyin.Length)];
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.35f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "beiji10";
                    }

                }
                else if (ren.GetComponent<Animation>()["beiji10"].time < 0.06f || ren.GetComponent<Animation>()["beiji10"].time > 0.2f) {
                    chufa = false;
                }
            }

        }
        // The attack block has two independent parts. First comes a swing sound keyed to the
        // weapon collider being enabled. Then comes a voice or effect chosen by the attack
        // sub-state and its clip time, gated by `chufa`.
        if (ren.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack) {
            // `wuqi` on `TaldenixAttack` must have a `BoxCollider`. The sound fires on the first
            // frame the collider is enabled, which can be in any attack sub-state.
            if (ren.GetComponent<TaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled && !chufa_pengzhuang) {
                chufa_pengzhuang = true;
                GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1_yin;
                if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                    sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
               // Starts the swing clip 0.03 seconds in.
               sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.03f;
                // Picks a pitch from 100 values: 0–32 keeps 1, 33–65 gives 1.1 and 66–99 gives
                // 0.9. That is a 33%, 33% and 34% split. For example, a roll of 70 plays the clip
                // at 0.9 pitch.
                int sj1 = Random.Range(0, 100);
                if (sj1<33)
                {
                    sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                }
                else if(sj1>=33&&sj1<66)
                {
                    sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.1f;
                }
                else if(sj1>=66)
                {
                    sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
                }
                // The swing sound is louder than the voice lines. For example, a
                // `zhuangtai.yinxiao` setting of 0.5 gives 0.6.
                sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                sound.GetComponent<yinxiaoover>().ren = ren;
                // Only `attack1` and `attack2` get an animation name. Under any other attack
                // sub-state, the spawned sound's `animationname` is left at whatever the prefab
                // holds.
                if (ren.GetComponent<TaldenixAttack>().state == TaldenixAttack.Hero_Attack.attack1) {
                    sound.GetComponent<yinxiaoover>().animationname = "gongji01";
                }
                else if (ren.GetComponent<TaldenixAttack>().state == TaldenixAttack.Hero_Attack.attack2) {
                    sound.GetComponent<yinxiaoover>().animationname = "gongji02";
                }
            }
            else if (!ren.GetComponent<TaldenixAttack>().wuqi.GetComponent<BoxCollider>().enabled) {
                chufa_pengzhuang = false;
            }
            // Attack sub-states not listed below play no voice in this switch and leave `chufa`
            // unchanged.
            switch (ren.GetComponent<TaldenixAttack>().state) {
                case TaldenixAttack.Hero_Attack.attack1:
                    // Voice window for `gongji01`: clip time strictly between 0.05 and 0.3
                    // seconds. With no chance roll here, an entry into the window always plays a
                    // sound.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.05f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        // `puji1` is the default clip. It is replaced by a random entry of
                        // `peiyin_mod` only when all five mod slots are filled. The single `&`
                        // evaluates every check, which gives the same result as `&&` here because
                        // none of them have side effects.
                        if (peiyin_mod[0]!=null&peiyin_mod[1]!=null&peiyin_mod[2]!=null&peiyin_mod[3]!=null&peiyin_mod[4]!=null)
                        {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // No `time` or `pitch` is set for the attack voices, so they keep the
                        // prefab's values.
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.05f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.attack2:
                    // Same window as `attack1`, but the default clip is `puji2` and the animation
                    // is `gongji02`.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.05f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (peiyin_mod[0] != null & peiyin_mod[1] != null & peiyin_mod[2] != null & peiyin_mod[3] != null & peiyin_mod[4] != null)
                        {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time < 0.05f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.attack3:
                    // `attack3` has two windows in the same clip. The first, from 0.05 to 0.3
                    // seconds, plays the `puji2` voice. The second, from 1.15 to 1.4 seconds,
                    // plays the `feiqiang` effect.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.05f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (peiyin_mod[0] != null & peiyin_mod[1] != null & peiyin_mod[2] != null & peiyin_mod[3] != null & peiyin_mod[4] != null)
                        {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time > 1.15f && ren.GetComponent<Animation>()["gongji03"].time < 1.4f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = feiqiang;
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // This effect is boosted, with volume at 1.9 times the setting and pitch
                        // lowered to 0.8. Its `minDistance` of 10 keeps it at full level over a
                        // wider radius than the 3 used elsewhere.
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume =zhuangtai.yinxiao * 1.9f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 0.05f || ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 1.15f || ren.GetComponent<Animation>()["gongji03"].time > 1.4f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.attack4:
                    // The `gongji04` voice always uses `puji3` at 1.2 times the setting and never
                    // checks the mod clips.
                    if (ren.GetComponent<Animation>()["gongji04"].time > 0.05f && ren.GetComponent<Animation>()["gongji04"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time < 0.05f || ren.GetComponent<Animation>()["gongji04"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.attack6:
                    // Same as `attack4`, but keyed to the `gongji06` clip.
                    if (ren.GetComponent<Animation>()["gongji06"].time > 0.05f && ren.GetComponent<Animation>()["gongji06"].time < 0.3f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji06";
                    }
                    else if (ren.GetComponent<Animation>()["gongji06"].time < 0.05f || ren.GetComponent<Animation>()["gongji06"].time > 0.3f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.tiaoyue:
                    // The jump attack uses a narrower window, strictly between 0.1 and 0.3
                    // seconds.
                    if (ren.GetComponent<Animation>()["tiaoyue"].time > 0.1f && ren.GetComponent<Animation>()["tiaoyue"].time < 0.3f && !chufa) {
                        // When `tiaoyuejiao` is false, `chufa` is not set. The check simply
                        // repeats on each frame of the window, so the voice still plays if the
                        // flag turns true before 0.3 seconds.
                        if (tiaoyuejiao) {
                            chufa = true;
                            GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (peiyin_mod[0] != null & peiyin_mod[1] != null & peiyin_mod[2] != null & peiyin_mod[3] != null & peiyin_mod[4] != null)
                            {
                                sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                            }
                            if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                                sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            // Volume equals the setting unscaled.
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                            sound.GetComponent<yinxiaoover>().ren = ren;
                            sound.GetComponent<yinxiaoover>().animationname = "tiaoyue";
                        }
                    }
                    else if (ren.GetComponent<Animation>()["tiaoyue"].time > 0.3f || ren.GetComponent<Animation>()["tiaoyue"].time < 0.1f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.enter001:
                    // The `enter001` sound is keyed to a later window, from 0.5 to 0.7 seconds,
                    // and plays `puji3` at half the setting.
                    if (ren.GetComponent<Animation>()["enter001"].time > 0.5f && ren.GetComponent<Animation>()["enter001"].time < 0.7f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "enter001";
                    }
                    else if (ren.GetComponent<Animation>()["enter001"].time > 0.7f || ren.GetComponent<Animation>()["enter001"].time < 0.5f) {
                        chufa = false;
                    }
                    break;
                case TaldenixAttack.Hero_Attack.attack7:
                    // `attack7` has no clip of its own here. It reads the `gongji01` clip time,
                    // but at a later window from 0.6 to 0.8 seconds, so it does not collide with
                    // the 0.05–0.3 window that `attack1` uses on the same clip.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.6f && ren.GetComponent<Animation>()["gongji01"].time < 0.8f && !chufa) {
                        chufa = true;
                        GameObject sound = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (peiyin_mod[0] != null & peiyin_mod[1] != null & peiyin_mod[2] != null & peiyin_mod[3] != null & peiyin_mod[4] != null)
                        {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length - 1)];
                        }
                        if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying) {
                            sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // This voice is the quietest of the attack voices: 0.3 times the setting,
                        // so a setting of 1 gives 0.3.
                        sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                        sound.GetComponent<yinxiaoover>().ren = ren;
                        sound.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.6f || ren.GetComponent<Animation>()["gongji01"].time > 0.8f) {
                        chufa = false;
                    }
                    break;


            }

        }
    }
}
