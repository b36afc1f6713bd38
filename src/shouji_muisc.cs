/*
 * Plays randomized hit sound effects through the AudioSource on the same GameObject. It picks each
 * clip at random from a pool chosen by this component's flags and by static fields of zhuangtai.
 * Start sets the source's distance and mixing settings once and, unless yaolu is set, fills the
 * clip fields from the Resources folder xinyinxiao. Every public play method follows the same
 * path: pick a clip, start it at once if the source is idle, or restart it only after the current
 * clip has played past a method-specific time, then set pitch and volume. Each attempt that passes
 * this time gate adds 0.05 to the shared zhuangtai.yinxiao_timepd and only sounds while that total
 * stays below 0.2; this class only ever raises it. The local timepd drops by 0.2 per call and is
 * refilled by Update.
 */
using System;
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject. Every method looks it up again with GetComponent,
/// and any of them would throw a NullReferenceException if that component were absent.
/// </summary>
public class shouji_muisc : MonoBehaviour
{
    /// <summary>
    /// When true, shoujiyinxiao ignores the weapon-category pools and uses the four-clip
    /// yinxiao1–yinxiao4 path with a 0.28 s retrigger gap. quantouyinxiao also switches from the
    /// fist clip to the dajian pool.
    /// </summary>
    public bool fj;

    /// <summary>
    /// When true, Start keeps the inspector clips and loads nothing, and shoujiyinxiao takes its
    /// own early path over yinxiao1–yinxiao4. The private clip fields are then never assigned and
    /// stay null, so methods that use them have no clip to play.
    /// </summary>
    public bool yaolu;

    /// <summary>
    /// yinxiao1 to yinxiao5 are inspector slots, but Start overwrites all five with loaded clips
    /// whenever yaolu is false.
    /// </summary>
    public AudioClip yinxiao1;

    public AudioClip yinxiao2;

    public AudioClip yinxiao3;

    public AudioClip yinxiao4;

    public AudioClip yinxiao5;

    /// <summary>
    /// yinxiao6 to yinxiao8 and the other private clips below are assigned only by the Resources
    /// loading in Start.
    /// </summary>
    private AudioClip yinxiao6;

    private AudioClip yinxiao7;

    private AudioClip yinxiao8;

    private AudioClip yinxiao_qiang1;

    private AudioClip yinxiao_qiang2;

    private AudioClip yinxiao_qiang3;

    private AudioClip yinxiao_qiang4;

    private AudioClip yinxiao_dajian1;

    private AudioClip yinxiao_dajian2;

    private AudioClip yinxiao_dajian3;

    private AudioClip yinxiao_dajian4;

    private AudioClip yinxiao_feibiao1;

    private AudioClip yinxiao_quantou;

    private AudioClip yinxiao_quantounew1;

    private AudioClip yinxiao_quantounew2;

    private AudioClip yinxiao_quantounew3;

    private AudioClip yinxiao_quantounew4;

    private AudioClip yinxiao_shuijing1;

    /// <summary>
    /// Keeps the clip yinxiao1 held before Start replaced it with the loaded one.
    /// </summary>
    private AudioClip yinxiao_old;

    private AudioClip yinxiao_quan_zhua;

    /// <summary>
    /// Inspector clip shared by fangyuyinxiao and powuyinxiao; Start never replaces it.
    /// </summary>
    public AudioClip fangyu;

    /// <summary>
    /// Chooses the distance range in Start: false gives 1.18 to 15 and true gives 3 to 12. The
    /// network or scene check afterwards can still override this with 3 to 15.
    /// </summary>
    public bool yadiannapd;

    /// <summary>
    /// Ranges from just above -0.2 to just over 1. Each play method lowers it by 0.2. Update raises
    /// it by 0.5 per second while sound plays and snaps it to 1 as soon as the source is silent.
    /// </summary>
    public float timepd = 1f;

    /// <summary>
    /// Configures the AudioSource once, then fills the clip fields that every play method reads.
    /// </summary>
    private void Start()
    {
        // Without yadiannapd the source starts fully 2D with a short 1.18 minimum distance; with
        // it, a 3 to 12 range is used.
        if (!yadiannapd)
        {
            base.gameObject.GetComponent<AudioSource>().spatialBlend = 0f;
            base.gameObject.GetComponent<AudioSource>().minDistance = 1.18f;
            base.gameObject.GetComponent<AudioSource>().maxDistance = 15f;
        }
        else
        {
            base.gameObject.GetComponent<AudioSource>().minDistance = 3f;
            base.gameObject.GetComponent<AudioSource>().maxDistance = 12f;
        }
        // Network games and the four named scenes get a 3 to 15 range, whichever branch ran above.
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            base.gameObject.GetComponent<AudioSource>().spatialBlend = 0.88f;
            base.gameObject.GetComponent<AudioSource>().minDistance = 3f;
            base.gameObject.GetComponent<AudioSource>().maxDistance = 15f;
        }
        // This assignment runs in every case, so the 0 set above never lasts. Only the min and max
        // distances differ between the cases. 0.88 makes the sound mostly positional with a small
        // 2D share.
        base.gameObject.GetComponent<AudioSource>().spatialBlend = 0.88f;
        // 1.1 is the top of Unity's reverbZoneMix range, so this source sends the most it can into
        // any reverb zone it is inside.
        base.gameObject.GetComponent<AudioSource>().reverbZoneMix = 1.1f;
        // With linear rolloff, volume is full up to minDistance and falls in a straight line to
        // silence at maxDistance. For example, with 3 and 15, a listener 9 units away hears half
        // volume.
        base.gameObject.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;
        // 256 is Unity's lowest AudioSource priority, so these effects are the first to be culled
        // when too many voices play at once.
        base.gameObject.GetComponent<AudioSource>().priority = 256;
        // Silences anything started by play-on-awake before any play method runs.
        base.gameObject.GetComponent<AudioSource>().Stop();
        // Saved before the loading below overwrites yinxiao1.
        yinxiao_old = yinxiao1;
        // Resources.Load returns null when no asset exists at the path, and the as-cast returns
        // null for a non-AudioClip asset. A missing file therefore leaves that slot null without
        // an error at this point.
        if (!yaolu)
        {
            yinxiao1 = Resources.Load("xinyinxiao/hit_jian1") as AudioClip;
            yinxiao2 = Resources.Load("xinyinxiao/hit_jian2") as AudioClip;
            yinxiao3 = Resources.Load("xinyinxiao/hit_jian3") as AudioClip;
            yinxiao4 = Resources.Load("xinyinxiao/hit_jian4") as AudioClip;
            yinxiao5 = Resources.Load("xinyinxiao/hit_jian5") as AudioClip;
            yinxiao6 = Resources.Load("xinyinxiao/hit_jian6") as AudioClip;
            yinxiao7 = Resources.Load("xinyinxiao/hit_jian7") as AudioClip;
            yinxiao8 = Resources.Load("xinyinxiao/hit_jian8") as AudioClip;
            yinxiao_qiang1 = Resources.Load("xinyinxiao/hit_qiang1") as AudioClip;
            yinxiao_qiang2 = Resources.Load("xinyinxiao/hit_qiang2") as AudioClip;
            yinxiao_qiang3 = Resources.Load("xinyinxiao/hit_qiang3") as AudioClip;
            yinxiao_qiang4 = Resources.Load("xinyinxiao/hit_qiang4") as AudioClip;
            yinxiao_dajian1 = Resources.Load("xinyinxiao/hit_dajian1") as AudioClip;
            yinxiao_dajian2 = Resources.Load("xinyinxiao/hit_dajian2") as AudioClip;
            yinxiao_dajian3 = Resources.Load("xinyinxiao/hit_dajian3") as AudioClip;
            yinxiao_dajian4 = Resources.Load("xinyinxiao/hit_dajian4") as AudioClip;
            yinxiao_feibiao1 = Resources.Load("xinyinxiao/hit_feibiao1") as AudioClip;
            yinxiao_quan_zhua = Resources.Load("xinyinxiao/quan_zhua") as AudioClip;
            yinxiao_quantou = Resources.Load("xinyinxiao/hit_quantou1") as AudioClip;
            yinxiao_shuijing1 = Resources.Load("xinyinxiao/FireIn") as AudioClip;
            yinxiao_quantounew1 = Resources.Load("xinyinxiao/hit_quantounew1") as AudioClip;
            yinxiao_quantounew2 = Resources.Load("xinyinxiao/hit_quantounew2") as AudioClip;
            yinxiao_quantounew3 = Resources.Load("xinyinxiao/hit_quantounew3") as AudioClip;
            // The fourth fist slot is filled from the asset named hit_quantounew7.
            yinxiao_quantounew4 = Resources.Load("xinyinxiao/hit_quantounew7") as AudioClip;
        }
    }

    /// <summary>
    /// Refills timepd at half a unit per second up to 1. For example, from 0 it takes two seconds
    /// of continuous playback to reach 1.
    /// </summary>
    private void Update()
    {
        if (timepd < 1f)
        {
            timepd += Time.deltaTime * 0.5f;
        }
        else
        {
            timepd = 1f;
        }
        // Once the source has gone quiet, the counter is restored to full at once instead of
        // waiting for the gradual refill.
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            timepd = 1f;
            base.gameObject.GetComponent<AudioSource>().Stop();
        }
    }

    /// <summary>
    /// Picks a clip pool from yaolu, fj and the zhuangtai weapon state, passes the time gate and
    /// shared budget, then sets pitch and volume for that case.
    /// </summary>
    public void shoujiyinxiao()
    {
        // Stays silent while FjEffect.misstimecc is positive, except in the scene
        // sence_zhulindaroubo.
        if (FjEffect.misstimecc > 0f && zhuangtai.cjname != "sence_zhulindaroubo") return;
        // Clears clip and pitch first; if no pool below matches, or the budget blocks assignment,
        // the source is left without a clip.
        base.gameObject.GetComponent<AudioSource>().clip = null;
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        if (yaolu)
        {
            // Integer Random.Range excludes its upper bound, so this yields 0 to 3, one value per
            // clip.
            int num = UnityEngine.Random.Range(0, 4);
            // Idle source: assign and start immediately. Busy source: replace only after more than
            // 0.25 s of the current clip has played, so rapid repeat calls don't restart the sound
            // every frame.
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                if (num == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                }
                else if (num == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                }
                else if (num == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                }
                else if (num == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                }
                // Shared budget: each attempt adds 0.05, and Play runs only while the total is
                // under 0.2. Starting from 0, the attempts at 0.05, 0.10 and 0.15 play, and once
                // the total reaches about 0.2 further attempts are silent.
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
                // Set after Play so the new clip runs from its beginning. It runs even when the
                // budget stopped Play.
                base.gameObject.GetComponent<AudioSource>().time = 0f;
            }
            else if (base.gameObject.GetComponent<AudioSource>().time > 0.25f)
            {
                if (num == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                }
                else if (num == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                }
                else if (num == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                }
                else if (num == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                }
                base.gameObject.GetComponent<AudioSource>().time = 0f;
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
            }
            base.gameObject.GetComponent<AudioSource>().pitch = 1f;
            // This path uses 0.58 of yinxiao_shouji at a fixed pitch of 1, with no random pitch.
            base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.58f;
            if (timepd > 0f)
            {
                timepd -= 0.2f;
            }
            else
            {
                timepd = 0f;
            }
            // Returns early, so this path also keeps its own timepd step and never reaches the fj
            // or weapon-category code.
            return;
        }
        else if (!fj)
        {
            // Eight-clip pool. It applies to fjwuqi 1 or 5 when qiboss, biangou and biandagou are
            // all false. It also applies to fjwuqi 2 when the selected code (zhuangbei_zhuwuqi if
            // zhuwuqipd, else zhuangbei_fuwuqi) divided by 100 in integer division is 203, 205,
            // 206, 208 or 209. For example, 20614 / 100 = 206 lands here, while 20714 / 100 = 207
            // falls through to the qiang pool.
            if (zhuangtai.fjwuqi == 1 && !zhuangtai.qiboss && !zhuangtai.biangou && !zhuangtai.biandagou || zhuangtai.fjwuqi == 5 && !zhuangtai.qiboss && !zhuangtai.biangou && !zhuangtai.biandagou || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 203) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 206) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 205) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 208) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 209) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 203) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 205) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 206) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 208) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 209))
            {
                // Yields 0 to 7, one value for each of yinxiao1 to yinxiao8.
                int num2 = UnityEngine.Random.Range(0, 8);
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    // Unlike the yaolu path, the clip is assigned only when the budget allows.
                    // Otherwise the source keeps the null clip set at the top.
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        if (num2 == 0)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                        }
                        else if (num2 == 1)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                        }
                        else if (num2 == 2)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                        }
                        else if (num2 == 3)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                        }
                        else if (num2 == 4)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao5;
                        }
                        else if (num2 == 5)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao6;
                        }
                        else if (num2 == 6)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao7;
                        }
                        else if (num2 == 7)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao8;
                        }
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    // Rewinds to the start after Play. It runs whether or not the budget allowed
                    // Play.
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
                else if (base.gameObject.GetComponent<AudioSource>().time > 0.3f)
                {
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        if (num2 == 0)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                        }
                        else if (num2 == 1)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                        }
                        else if (num2 == 2)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                        }
                        else if (num2 == 3)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                        }
                        else if (num2 == 4)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao5;
                        }
                        else if (num2 == 5)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao6;
                        }
                        else if (num2 == 6)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao7;
                        }
                        else if (num2 == 7)
                        {
                            base.gameObject.GetComponent<AudioSource>().clip = yinxiao8;
                        }
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
            }
            else if (zhuangtai.fjwuqi == 2 || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 302) || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 307) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 302) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 307))
            {
                // Yields 0 to 3 for the four qiang clips.
                int num3 = UnityEngine.Random.Range(0, 4);
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    if (num3 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang1;
                    }
                    else if (num3 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang2;
                    }
                    else if (num3 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang3;
                    }
                    else if (num3 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang4;
                    }
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
                else if (base.gameObject.GetComponent<AudioSource>().time > 0.3f)
                {
                    if (num3 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang1;
                    }
                    else if (num3 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang2;
                    }
                    else if (num3 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang3;
                    }
                    else if (num3 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_qiang4;
                    }
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
            }
            else if (zhuangtai.fjwuqi == 3 || zhuangtai.qiboss || zhuangtai.biangou || zhuangtai.biandagou)
            {
                int num4 = UnityEngine.Random.Range(0, 4);
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    if (num4 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian1;
                    }
                    else if (num4 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian2;
                    }
                    else if (num4 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian3;
                    }
                    else if (num4 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian4;
                    }
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    // Same 0.3 s retrigger rule as the qiang pool, applied to the four dajian
                    // clips.
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
                else if (base.gameObject.GetComponent<AudioSource>().time > 0.3f)
                {
                    if (num4 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian1;
                    }
                    else if (num4 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian2;
                    }
                    else if (num4 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian3;
                    }
                    else if (num4 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian4;
                    }
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    base.gameObject.GetComponent<AudioSource>().time = 0f;
                }
            }
            else if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 4)
            {
                int num5 = UnityEngine.Random.Range(0, 4);
                if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    if (num5 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew1;
                    }
                    else if (num5 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew2;
                    }
                    else if (num5 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew3;
                    }
                    else if (num5 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew4;
                    }
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                    // Fist clips start 0.05 s in rather than at 0.
                    base.gameObject.GetComponent<AudioSource>().time = 0.05f;
                }
                else if (base.gameObject.GetComponent<AudioSource>().time > 0.2f)
                {
                    if (num5 == 0)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew1;
                    }
                    else if (num5 == 1)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew2;
                    }
                    else if (num5 == 2)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew3;
                    }
                    else if (num5 == 3)
                    {
                        base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew4;
                    }
                    base.gameObject.GetComponent<AudioSource>().time = 0.05f;
                    zhuangtai.yinxiao_timepd += 0.05f;
                    if (zhuangtai.yinxiao_timepd < 0.2f)
                    {
                        base.gameObject.GetComponent<AudioSource>().Stop();
                        base.gameObject.GetComponent<AudioSource>().Play();
                    }
                }
            }
            // Volume and pitch depend on fjwuqi alone, then are overridden by the three flags.
            // Jitter Range(0, 50) * 0.004 - 0.1 spans -0.1 to +0.096, so a base of 1 gives a pitch
            // of 0.9 to 1.096.
            base.gameObject.GetComponent<AudioSource>().pitch = 1f;
            if (zhuangtai.fjwuqi == 0)
            {
                // 0.8 of yinxiao_shouji for fjwuqi 0.
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.8f;
                base.gameObject.GetComponent<AudioSource>().pitch = 1f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
            }
            else if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 5)
            {
                // fjwuqi 1 and 5 share 0.6 of yinxiao_shouji and the standard 0.9 to 1.096 pitch
                // spread.
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.6f;
                base.gameObject.GetComponent<AudioSource>().pitch = 1f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
            }
            else if (zhuangtai.fjwuqi == 2)
            {
                // Repeats the eight-clip code test: those codes get 0.72 of yinxiao_shouji and
                // other fjwuqi 2 weapons get 0.6.
                if (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 203 || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 206) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 205) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 208) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 209) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 203) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 205) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 206) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 208) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 209))
                {
                    base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.72f;
                    base.gameObject.GetComponent<AudioSource>().pitch = 1f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
                }
                else
                {
                    base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.6f;
                    base.gameObject.GetComponent<AudioSource>().pitch = 1f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
                }
            }
            else if (zhuangtai.fjwuqi == 3)
            {
                // Codes 302, 304 and 307, the qiang pool, get the loudest factor of 0.98 and a
                // base pitch of 0.9, giving 0.8 to 0.996. Other fjwuqi 3 weapons get 0.78 at the
                // normal pitch.
                if (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 302 || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 307) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 302) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 307))
                {
                    base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.98f;
                    base.gameObject.GetComponent<AudioSource>().pitch = 0.9f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
                }
                else
                {
                    base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.78f;
                    base.gameObject.GetComponent<AudioSource>().pitch = 1f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
                }
            }
            else if (zhuangtai.fjwuqi == 4)
            {
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.3f;
                // A base of 1.66 gives 1.56 to 1.756; since pitch scales playback speed, the clip
                // also plays faster.
                base.gameObject.GetComponent<AudioSource>().pitch = 1.66f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
            }
            // Checked last so it overrides every fjwuqi setting above, dropping volume to 0.18 of
            // yinxiao_shouji with a pitch of 0.88 to 1.076.
            if (zhuangtai.qiboss || zhuangtai.biangou || zhuangtai.biandagou)
            {
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.18f;
                base.gameObject.GetComponent<AudioSource>().pitch = 0.98f + (UnityEngine.Random.Range(0, 50) * 0.004f - 0.1f);
            }
        }
        else
        {
            // The fj path uses yinxiao1 to yinxiao4 with the same steps as jianyinxiao: a 0.28 s
            // retrigger gap, pitch 1 and 0.85 volume.
            int num6 = UnityEngine.Random.Range(0, 4);
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                if (num6 == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                }
                else if (num6 == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                }
                else if (num6 == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                }
                else if (num6 == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                }
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
                base.gameObject.GetComponent<AudioSource>().time = 0f;
            }
            else if (base.gameObject.GetComponent<AudioSource>().time > 0.28f)
            {
                if (num6 == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
                }
                else if (num6 == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
                }
                else if (num6 == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
                }
                else if (num6 == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
                }
                base.gameObject.GetComponent<AudioSource>().time = 0f;
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
            }
            base.gameObject.GetComponent<AudioSource>().pitch = 1f;
            // fj hits use 0.85 of yinxiao_shouji regardless of fjwuqi or the three flags.
            base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.85f;
        }
        // Lowers timepd by 0.2 per call. A positive value under 0.2 ends slightly negative, for
        // example 0.1 becomes -0.1, and the next call clamps it to 0.
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Plays fangyu at pitch 0.75. When the source is idle the play position is left untouched;
    /// when it is busy, it rewinds to 0 only after 0.2 s of playback.
    /// </summary>
    public void fangyuyinxiao()
    {
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            base.gameObject.GetComponent<AudioSource>().clip = fangyu;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else if (base.gameObject.GetComponent<AudioSource>().time > 0.2f)
        {
            base.gameObject.GetComponent<AudioSource>().clip = fangyu;
            base.gameObject.GetComponent<AudioSource>().time = 0f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        base.gameObject.GetComponent<AudioSource>().pitch = 0.75f;
        // AudioSource.volume is limited to the range 0 to 1, so once yinxiao_shouji is above about
        // 0.85, the 1.18 factor gives no further gain.
        base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 1.18f;
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Same clip, gate and budget as fangyuyinxiao, differing only in pitch 0.9 and a volume factor
    /// of 2.18.
    /// </summary>
    public void powuyinxiao()
    {
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            base.gameObject.GetComponent<AudioSource>().clip = fangyu;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else if (base.gameObject.GetComponent<AudioSource>().time > 0.2f)
        {
            base.gameObject.GetComponent<AudioSource>().clip = fangyu;
            base.gameObject.GetComponent<AudioSource>().time = 0f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        base.gameObject.GetComponent<AudioSource>().pitch = 0.9f;
        // With the 0 to 1 volume ceiling, 2.18 reaches full volume once yinxiao_shouji is about
        // 0.46.
        base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 2.18f;
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Single-clip method for yinxiao_feibiao1, with the play position rewound to 0 in both the
    /// idle and busy cases.
    /// </summary>
    public void feibiaoyinxiao()
    {
        base.gameObject.GetComponent<AudioSource>().clip = null;
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            base.gameObject.GetComponent<AudioSource>().clip = yinxiao_feibiao1;
            base.gameObject.GetComponent<AudioSource>().time = 0f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else if (base.gameObject.GetComponent<AudioSource>().time > 0.2f)
        {
            base.gameObject.GetComponent<AudioSource>().clip = yinxiao_feibiao1;
            base.gameObject.GetComponent<AudioSource>().time = 0f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        base.gameObject.GetComponent<AudioSource>().pitch = 0.9f;
        // Volume follows zhuangtai.yinxiao rather than yinxiao_shouji, at 0.58 and a pitch of 0.9.
        base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.58f;
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Plays yinxiao_quan_zhua starting 1.5 s into the clip, so only the part after that point is
    /// heard.
    /// </summary>
    public void quanzhuayinxiao()
    {
        base.gameObject.GetComponent<AudioSource>().clip = null;
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quan_zhua;
            base.gameObject.GetComponent<AudioSource>().time = 1.5f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else if (base.gameObject.GetComponent<AudioSource>().time > 1.6f)
        {
            base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quan_zhua;
            base.gameObject.GetComponent<AudioSource>().time = 1.5f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        base.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
        // 1.5 times zhuangtai.yinxiao, capped at full volume by the 0 to 1 range.
        base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Without fj, plays yinxiao_quantounew1 from 0.05 s with a 0.2 s retrigger gap. With fj, plays
    /// a random dajian clip with a 0.55 s gap.
    /// </summary>
    public void quantouyinxiao()
    {
        base.gameObject.GetComponent<AudioSource>().clip = null;
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        if (!fj)
        {
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew1;
                base.gameObject.GetComponent<AudioSource>().time = 0.05f;
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
            }
            else if (base.gameObject.GetComponent<AudioSource>().time > 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao_quantounew1;
                base.gameObject.GetComponent<AudioSource>().time = 0.05f;
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
            }
            // Chosen after the play step: higher pitch comes with lower volume, giving
            // pitch/volume pairs of 1.0/0.8, 1.1/0.75 or 1.2/0.7 of yinxiao_shouji.
            int num = UnityEngine.Random.Range(0, 3);
            if (num == 0)
            {
                base.gameObject.GetComponent<AudioSource>().pitch = 1f;
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.8f;
            }
            else if (num == 1)
            {
                base.gameObject.GetComponent<AudioSource>().pitch = 1.1f;
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.75f;
            }
            else if (num == 2)
            {
                base.gameObject.GetComponent<AudioSource>().pitch = 1.2f;
                base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.7f;
            }
        }
        else
        {
            int num2 = UnityEngine.Random.Range(0, 4);
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                if (num2 == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian1;
                }
                else if (num2 == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian2;
                }
                else if (num2 == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian3;
                }
                else if (num2 == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian4;
                }
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
                base.gameObject.GetComponent<AudioSource>().time = 0f;
            }
            else if (base.gameObject.GetComponent<AudioSource>().time > 0.55f)
            {
                if (num2 == 0)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian1;
                }
                else if (num2 == 1)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian2;
                }
                else if (num2 == 2)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian3;
                }
                else if (num2 == 3)
                {
                    base.gameObject.GetComponent<AudioSource>().clip = yinxiao_dajian4;
                }
                base.gameObject.GetComponent<AudioSource>().time = 0f;
                zhuangtai.yinxiao_timepd += 0.05f;
                if (zhuangtai.yinxiao_timepd < 0.2f)
                {
                    base.gameObject.GetComponent<AudioSource>().Play();
                }
            }
            base.gameObject.GetComponent<AudioSource>().pitch = 1.2f;
            // fj fist hits use zhuangtai.yinxiao at 0.8 with a fixed pitch of 1.2.
            base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
        }
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }

    /// <summary>
    /// Uses the same suppression check, four-clip pool, 0.28 s gap, pitch and volume as the fj
    /// branch of shoujiyinxiao. It applies them whatever fj, yaolu or the weapon state hold.
    /// </summary>
    public void jianyinxiao()
    {
        if (FjEffect.misstimecc > 0f && zhuangtai.cjname != "sence_zhulindaroubo") return;
        base.gameObject.GetComponent<AudioSource>().clip = null;
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        // Yields 0 to 3 for yinxiao1 to yinxiao4.
        int num = UnityEngine.Random.Range(0, 4);
        if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            if (num == 0)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
            }
            else if (num == 1)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
            }
            else if (num == 2)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
            }
            else if (num == 3)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
            }
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
            base.gameObject.GetComponent<AudioSource>().time = 0f;
        }
        else if (base.gameObject.GetComponent<AudioSource>().time > 0.28f)
        {
            if (num == 0)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao1;
            }
            else if (num == 1)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao2;
            }
            else if (num == 2)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao3;
            }
            else if (num == 3)
            {
                base.gameObject.GetComponent<AudioSource>().clip = yinxiao4;
            }
            base.gameObject.GetComponent<AudioSource>().time = 0f;
            zhuangtai.yinxiao_timepd += 0.05f;
            if (zhuangtai.yinxiao_timepd < 0.2f)
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }
        }
        base.gameObject.GetComponent<AudioSource>().pitch = 1f;
        // 0.85 of yinxiao_shouji at a fixed pitch of 1, with no random spread.
        base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao_shouji * 0.85f;
        if (timepd > 0f)
        {
            timepd -= 0.2f;
        }
        else
        {
            timepd = 0f;
        }
    }
}
