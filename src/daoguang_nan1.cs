/*
 * Switches weapon-trail effects (XWeaponTrail_cc) on the character held in ren by reading which
 * legacy Animation clip is playing and how far into it, so each trail pair runs only inside set
 * time windows of each clip. Update recomputes everything every frame and picks one of two paths
 * by bosspd: one reads FjAnimation and also needs the main camera within 18 units, the other reads
 * PersonAnimation_nan1 and then filters the result by the current weapon value. Five trail pairs
 * are each switched through their own toggle method. Each toggle keeps latch flags, so Activate or
 * Deactivate runs only when the requested state changes.
 */
using UnityEngine;
using Xft_cc;


/// <summary>
/// Holds five trail pairs and, for each pair, two latch flags and a first-activation counter. The
/// toggle methods are public, so any other caller shares the same latches with Update, and a call
/// from outside can be overridden by the next frame's Update.
/// </summary>
public class daoguang_nan1 : MonoBehaviour {
	/// <summary>
	/// When true, Update follows the FjAnimation path with the camera-distance limit and the scene
	/// check. When false, it follows the PersonAnimation_nan1 path with the caozuo_nan1 gate, the
	/// fj_fenshen exit and the weapon filter.
	/// </summary>
	public bool bosspd;
	/// <summary>
	/// Character whose Animation and state components Update reads every frame. Its GameObject name
	/// also picks the fj_fenshen early exit and the source of the weapon value at the end of the
	/// player path.
	/// </summary>
	public GameObject ren;
	public GameObject mubiao;
	/// <summary>
	/// First of the pair driven by dg, with daoguang2 as the second; both must carry
	/// XWeaponTrail_cc. Update also sets these two GameObjects inactive directly, on top of the
	/// trail calls, and this class never sets them active again.
	/// </summary>
	public GameObject daoguang1;
	public GameObject daoguang2;
    /// <summary>
    /// Pair driven by dg_leftquan. Update tests these references before calling SetActive on them,
    /// but dg_leftquan itself calls GetComponent on them directly.
    /// </summary>
    public GameObject daoguang_leftquan1;
    public GameObject daoguang_leftquan2;
    /// <summary>
    /// Pair driven by dg_rightquan; it is handled the same way as the leftquan pair.
    /// </summary>
    public GameObject daoguang_rightquan1;
    public GameObject daoguang_rightquan2;
    /// <summary>
    /// Pairs driven by dg_leftjiao and dg_rightjiao; Update only sends them requests from the clip
    /// branches that name them, from the fallback else and from the weapon filter.
    /// </summary>
    public GameObject daoguang_leftjiao1;
    public GameObject daoguang_leftjiao2;
    public GameObject daoguang_rightjiao1;
    public GameObject daoguang_rightjiao2;
    /// <summary>
    /// True once dg has deactivated its pair and no activation has happened since, so later
    /// dg(false) calls do nothing. Its starting value is false, so the very first dg(false) still
    /// calls Deactivate even if the pair was never activated.
    /// </summary>
    private bool pdcc=false;
    /// <summary>
    /// True once dg has activated its pair; the next deactivation clears it, so only the first
    /// dg(true) after an off state calls Activate.
    /// </summary>
    private bool pdcc1=false;
    /// <summary>
    /// Stays 0 until dg first activates its pair, then stays 1. It only decides whether that
    /// activation writes alpha 0 into MyColor (first time) or alpha 1 (every later time).
    /// </summary>
    private int bugpd_jian;

    /// <summary>
    /// Each group of three below mirrors pdcc, pdcc1 and bugpd_jian for one quan or jiao pair, and
    /// only that pair's own toggle method reads or writes it, so the pairs latch independently.
    /// </summary>
    private bool pdcc_leftquan;
    private bool pdcc1_leftquan;
    private int bugpd_leftquan;
    private bool pdcc_rightquan;
    private bool pdcc1_rightquan;
    private int bugpd_rightquan;
    private bool pdcc_rightjiao;
    private bool pdcc1_rightjiao;
    private int bugpd_rightjiao;
    private bool pdcc_leftjiao;
    private bool pdcc1_leftjiao;
    private int bugpd_leftjiao;


    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Nothing here is scheduled or timed by this class; every frame the trail states come only
        // from the current clip, its AnimationState.time and the flags checked below. Repeated
        // false requests cost nothing after the first, because the latches absorb them.
        if (bosspd)
        {
            // zhuangtai.cjname is read as a static member. In this scene the boss path shuts every
            // trail off, makes every trail GameObject inactive and returns before any animation is
            // read.
            if (zhuangtai.cjname == "sence_zhulindaroubo")
            {
                // Each pair gets its trail deactivated first and its GameObject made inactive
                // second. dg(false) only reaches Deactivate when pdcc is false, so on later frames
                // in this scene only the SetActive calls do anything.
                dg(false);
                daoguang1.SetActive(false);
                daoguang2.SetActive(false);
                dg_leftquan(false);
                // A UnityEngine.Object tested as a bool is false when the reference is null or the
                // object has been destroyed, so SetActive is skipped for a missing quan or jiao
                // object.
                if (daoguang_leftquan1)
                {
                    daoguang_leftquan1.SetActive(false);
                }
                if (daoguang_leftquan2)
                {
                    daoguang_leftquan2.SetActive(false);
                }

                dg_rightquan(false);
                if (daoguang_rightquan1)
                {
                    daoguang_rightquan1.SetActive(false);
                }
                if (daoguang_rightquan2)
                {
                    daoguang_rightquan2.SetActive(false);
                }

                dg_leftjiao(false);
                if (daoguang_leftjiao1)
                {
                    daoguang_leftjiao1.SetActive(false);
                }
                if (daoguang_leftjiao2)
                {
                    daoguang_leftjiao2.SetActive(false);
                }

                dg_rightjiao(false);
                if (daoguang_rightjiao1)
                {
                    daoguang_rightjiao1.SetActive(false);
                }
                if (daoguang_rightjiao2)
                {
                    daoguang_rightjiao2.SetActive(false);
                }

                // Returning here skips the distance test and the clip chain for the whole frame.
                return;
            }
            // 324 is 18 squared, so SqrMagnitude compares against 18 world units without a square
            // root. At 15 units away the value is 225 and the chain below can run; at 20 units it
            // is 400 and the sword pair is forced off here. Only the dg pair and its two
            // GameObjects are touched; quan and jiao trails are handled by the else further down.
            if (ren.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack || Vector3.SqrMagnitude(transform.position - Camera.main.transform.position) > 324)
            {
                dg(false);
                daoguang1.SetActive(false);
                daoguang2.SetActive(false);
            }
            // This is a separate test rather than an else of the one above. At exactly 324 (18.0
            // units) while attacking, neither test matches. The else at the bottom then turns
            // every trail off without touching any GameObject's active state. When the block above
            // fired, that same else also runs, and its dg(false) is already latched.
            if (ren.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && Vector3.SqrMagnitude(transform.position - Camera.main.transform.position) < 324)
            {
                // Clip chain: only the first clip in this order that IsPlaying reports gets
                // handled. So when two listed clips blend at once, the earlier one decides. Each
                // window is an open interval on AnimationState.time in seconds; an end point
                // itself counts as outside.
                if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji1"))
                {
                    // Example: at time 0.2 the trail is requested on; at exactly 0.15 or 0.3 it is
                    // requested off, because both comparisons are strict.
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.15f && ren.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        // The off request inside the branch keeps the trail off outside the window
                        // while the clip is still playing. The latch stops this from calling
                        // Deactivate again every frame.
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji2"))
                {
                    // Window 0.05 to 0.25 s, 0.2 s long. At 0.1 s dg(true) runs; at 0.25 s the
                    // else runs.
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.25f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji3"))
                {
                    // Window 0.05 to 0.45 s, the longest of the four shuangchi_putonggongji clips.
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.45f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji4"))
                {
                    // Same 0.05 to 0.25 s window as shuangchi_putonggongji2.
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.25f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji1"))
                {
                    // Starts at 0.138 s, not at a round value; at 0.13 s the trail is still off
                    // and at 0.14 s it is on.
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.138f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji2"))
                {
                    // The lower bound is 0f with >, so a frame that samples time exactly 0 still
                    // requests off. Any positive time below 0.33 s requests on.
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.33f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji3"))
                {
                    // Window 0 to 0.42 s, with the same strict lower bound as
                    // shuangchi_kongputonggongji2.
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.42f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_qingbianxing"))
                {
                    // Window 0.15 to 0.35 s for shuangchi_qingbianxing.
                    if (ren.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.15f && ren.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.35f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongqingbianxing"))
                {
                    // Window 0.1 to 0.3 s for shuangchi_kongqingbianxing.
                    if (ren.GetComponent<Animation>()["shuangchi_kongqingbianxing"].time > 0.1f && ren.GetComponent<Animation>()["shuangchi_kongqingbianxing"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji1"))
                {
                    // Window 0.16 to 0.3 s. Like every branch in this part of the chain, it only
                    // touches the dg pair, so quan and jiao trails keep whatever state they
                    // already had.
                    if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.16f && ren.GetComponent<Animation>()["putonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji2"))
                {
                    // Window 0.05 to 0.3 s for putonggongji2.
                    if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji3"))
                {
                    // Window 0.2 to 0.45 s for putonggongji3.
                    if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji3"].time < 0.45f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji5"))
                {
                    // putonggongji5 comes right after putonggongji3, and no putonggongji4 branch
                    // appears. If that clip plays in attack, it falls to the final else and every
                    // trail is shut off. Here the window is 0.45 to 0.95 s.
                    if (ren.GetComponent<Animation>()["putonggongji5"].time > 0.45f && ren.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("luanwu_01"))
                {
                    // Window 0.3 to 2.0 s, 1.7 s long and the longest window in the chain.
                    if (ren.GetComponent<Animation>()["luanwu_01"].time > 0.3f && ren.GetComponent<Animation>()["luanwu_01"].time < 2.0f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("luanwu_02"))
                {
                    // Window 0.1 to 0.8 s for luanwu_02.
                    if (ren.GetComponent<Animation>()["luanwu_02"].time > 0.1f && ren.GetComponent<Animation>()["luanwu_02"].time < 0.8f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji1"))
                {
                    // Window 0.03 to 0.3 s, the earliest positive start in the chain.
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.03f && ren.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji2"))
                {
                    // kongzhongputonggongji2 and kongzhongputonggongji3 share the window 0.05 to
                    // 0.3 s.
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongZgongji"))
                {
                    // Window 0.25 to 0.55 s for kongzhongZgongji.
                    if (ren.GetComponent<Animation>()["kongzhongZgongji"].time > 0.25f && ren.GetComponent<Animation>()["kongzhongZgongji"].time < 0.55f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji1"))
                {
                    // Two back-to-back windows hand the trail from the left pair to the right
                    // pair. At 0.1 s left is on and right is off; at 0.3 s left is off and right
                    // is on. At exactly 0.2 s neither range matches, so both are off for that
                    // frame. Only the quan pairs are requested here; the dg and jiao pairs keep
                    // their last state.
                    if (ren.GetComponent<Animation>()["quan_putonggongji1"].time > 0f && ren.GetComponent<Animation>()["quan_putonggongji1"].time < 0.2f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(false);
                    }
                    else if (ren.GetComponent<Animation>()["quan_putonggongji1"].time > 0.2f && ren.GetComponent<Animation>()["quan_putonggongji1"].time < 0.4f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        // After 0.4 s, or at time 0, both fist pairs are requested off.
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji2"))
                {
                    // Window 0.05 to 0.25 s: left pair on, right pair held off.
                    if (ren.GetComponent<Animation>()["quan_putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["quan_putonggongji2"].time < 0.25f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(false);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji3"))
                {
                    // Window 0.1 to 0.35 s: right pair on, left pair held off.
                    if (ren.GetComponent<Animation>()["quan_putonggongji3"].time > 0.1f && ren.GetComponent<Animation>()["quan_putonggongji3"].time < 0.35f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji4"))
                {
                    // Window 0.1 to 0.66 s: left pair on, right pair held off.
                    if (ren.GetComponent<Animation>()["quan_putonggongji4"].time > 0.1f && ren.GetComponent<Animation>()["quan_putonggongji4"].time < 0.66f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(false);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji1"))
                {
                    // From here the zhonggongji branches drive only the jiao pairs, and the quan
                    // and dg pairs keep their last state. Here the window is 0.05 to 0.3 s with
                    // only the right pair on.
                    if (ren.GetComponent<Animation>()["quan_zhonggongji1"].time > 0.05f && ren.GetComponent<Animation>()["quan_zhonggongji1"].time < 0.3f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji2"))
                {
                    // Window 0.1 to 0.4 s with only the left pair on.
                    if (ren.GetComponent<Animation>()["quan_zhonggongji2"].time > 0.1f && ren.GetComponent<Animation>()["quan_zhonggongji2"].time < 0.4f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji3"))
                {
                    // Both jiao pairs turn on together from 0.3 to 0.9 s; outside that span both
                    // are requested off.
                    if (ren.GetComponent<Animation>()["quan_zhonggongji3"].time > 0.3f && ren.GetComponent<Animation>()["quan_zhonggongji3"].time < 0.9f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_kongputonggongji1"))
                {
                    // Fist branch in the middle of the jiao branches: 0.3 to 0.6 s lights only the
                    // right quan pair.
                    if (ren.GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.3f && ren.GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.6f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_kongzhonggongji1"))
                {
                    // Window 0.05 to 0.6 s, right jiao pair only.
                    if (ren.GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.05f && ren.GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.6f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe1"))
                {
                    // Window 0.1 to 0.4 s, right jiao pair only.
                    if (ren.GetComponent<Animation>()["quan_zuhe1"].time > 0.1f && ren.GetComponent<Animation>()["quan_zuhe1"].time < 0.4f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_1"))
                {
                    // quan_zuhe2 is split into three clips with their own windows: _1 left 0.1 to
                    // 0.6 s, _2 right 0.2 to 0.7 s and _3 right 0.15 to 0.5 s. Moving from one
                    // clip to the next switches branches, and each branch requests both jiao
                    // pairs, so the side that is not used gets turned off.
                    if (ren.GetComponent<Animation>()["quan_zuhe2_1"].time > 0.1f && ren.GetComponent<Animation>()["quan_zuhe2_1"].time < 0.6f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_2"))
                {
                    // Window 0.2 to 0.7 s, right jiao pair only.
                    if (ren.GetComponent<Animation>()["quan_zuhe2_2"].time > 0.2f && ren.GetComponent<Animation>()["quan_zuhe2_2"].time < 0.7f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_3"))
                {
                    // Window 0.15 to 0.5 s, right jiao pair only.
                    if (ren.GetComponent<Animation>()["quan_zuhe2_3"].time > 0.15f && ren.GetComponent<Animation>()["quan_zuhe2_3"].time < 0.5f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe3"))
                {
                    // The window starts late, at 1.1 s, and ends at 1.6 s, so for the first 1.1 s
                    // of quan_zuhe3 both jiao pairs are requested off.
                    if (ren.GetComponent<Animation>()["quan_zuhe3"].time > 1.1f && ren.GetComponent<Animation>()["quan_zuhe3"].time < 1.6f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe4"))
                {
                    // Both quan pairs turn on for any time strictly between 0 and 1.0 s.
                    if (ren.GetComponent<Animation>()["quan_zuhe4"].time > 0.0f && ren.GetComponent<Animation>()["quan_zuhe4"].time < 1.0f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhua"))
                {
                    // Window 0 to 0.7 s, right quan pair only.
                    if (ren.GetComponent<Animation>()["quan_zhua"].time > 0f && ren.GetComponent<Animation>()["quan_zhua"].time < 0.7f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else
                {
                    // In attack with none of the listed clips playing, all five pairs are
                    // requested off and every trail GameObject is made inactive, the same as the
                    // scene check above but without returning.
                    dg(false);
                    daoguang1.SetActive(false);
                    daoguang2.SetActive(false);
                    dg_leftquan(false);
                    if (daoguang_leftquan1)
                    {
                        daoguang_leftquan1.SetActive(false);
                    }
                    if (daoguang_leftquan2)
                    {
                        daoguang_leftquan2.SetActive(false);
                    }

                    dg_rightquan(false);
                    if (daoguang_rightquan1)
                    {
                        daoguang_rightquan1.SetActive(false);
                    }
                    if (daoguang_rightquan2)
                    {
                        daoguang_rightquan2.SetActive(false);
                    }

                    dg_leftjiao(false);
                    if (daoguang_leftjiao1)
                    {
                        daoguang_leftjiao1.SetActive(false);
                    }
                    if (daoguang_leftjiao2)
                    {
                        daoguang_leftjiao2.SetActive(false);
                    }

                    dg_rightjiao(false);
                    if (daoguang_rightjiao1)
                    {
                        daoguang_rightjiao1.SetActive(false);
                    }
                    if (daoguang_rightjiao2)
                    {
                        daoguang_rightjiao2.SetActive(false);
                    }
                }

            }
            else
            {
                // Reached when the attack or distance test above does not pass. Every pair is
                // requested off, but no GameObject is made inactive here. If the first block
                // already ran this frame, its dg(false) has latched, so this call does nothing.
                dg(false);
                dg_leftquan(false);
                dg_rightquan(false);
                dg_leftjiao(false);
                dg_rightjiao(false);
            }
        }
        else///玩家
        {
            // Any value of caozuo_nan1.zhonglei other than 1 returns with no toggle calls. Trails
            // then keep whatever state they had on the last frame that passed this gate.
            if (ren.GetComponent<caozuo_nan1>().zhonglei != 1)
            {
                return;
            }
            // A character named fj_fenshen only gets the sword pair shut off and its GameObjects
            // made inactive. The quan and jiao pairs are left as they were, and the weapon filter
            // at the end is skipped.
            if (ren.gameObject.name == "fj_fenshen")///分身
            {
                dg(false);
                daoguang1.SetActive(false);
                daoguang2.SetActive(false);
                return;
            }

            // On this path there is no camera-distance test; only the PersonAnimation_nan1 state
            // decides. Only the dg pair and its GameObjects are shut off here.
            if (ren.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
            {
                dg(false);
                daoguang1.SetActive(false);
                daoguang2.SetActive(false);
            }
            
            // The clip chain below uses the same clip order and the same windows as the boss path,
            // so any change to a window has to be made in both chains to keep the two paths in
            // step.
            if (ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
            {
                // Window 0.15 to 0.3 s. For example, at 0.2 s dg(true) runs; with a nonzero weapon
                // value the filter at the end then leaves the sword pair on.
                if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.15f && ren.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.25f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.45f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_putonggongji4"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.05f && ren.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.25f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji1"))
                {
                    // Same 0.138 s start as in the boss chain.
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.138f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.33f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongputonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0f && ren.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.42f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_qingbianxing"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.15f && ren.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.35f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("shuangchi_kongqingbianxing"))
                {
                    if (ren.GetComponent<Animation>()["shuangchi_kongqingbianxing"].time > 0.1f && ren.GetComponent<Animation>()["shuangchi_kongqingbianxing"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["putonggongji1"].time > 0.16f && ren.GetComponent<Animation>()["putonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["putonggongji3"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji3"].time < 0.45f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("putonggongji5"))
                {
                    if (ren.GetComponent<Animation>()["putonggongji5"].time > 0.45f && ren.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("luanwu_01"))
                {
                    // Same 0.3 to 2.0 s window for luanwu_01 as in the boss chain.
                    if (ren.GetComponent<Animation>()["luanwu_01"].time > 0.3f && ren.GetComponent<Animation>()["luanwu_01"].time < 2.0f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("luanwu_02"))
                {
                    if (ren.GetComponent<Animation>()["luanwu_02"].time > 0.1f && ren.GetComponent<Animation>()["luanwu_02"].time < 0.8f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji1"].time > 0.03f && ren.GetComponent<Animation>()["kongzhongputonggongji1"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.05f && ren.GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.3f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("kongzhongZgongji"))
                {
                    if (ren.GetComponent<Animation>()["kongzhongZgongji"].time > 0.25f && ren.GetComponent<Animation>()["kongzhongZgongji"].time < 0.55f)
                    {
                        dg(true);
                    }
                    else
                    {
                        dg(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji1"))
                {
                    // Same left-then-right hand-off as in the boss chain. With a nonzero weapon
                    // value, the filter at the end turns both quan pairs off again in this same
                    // frame.
                    if (ren.GetComponent<Animation>()["quan_putonggongji1"].time > 0f && ren.GetComponent<Animation>()["quan_putonggongji1"].time < 0.2f)
                    {
                        dg_leftquan(true); 
                        dg_rightquan(false);
                    }
                    else if (ren.GetComponent<Animation>()["quan_putonggongji1"].time > 0.2f && ren.GetComponent<Animation>()["quan_putonggongji1"].time < 0.4f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["quan_putonggongji2"].time > 0.05f && ren.GetComponent<Animation>()["quan_putonggongji2"].time < 0.25f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(false);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji3"))
                {
                    if (ren.GetComponent<Animation>()["quan_putonggongji3"].time > 0.1f && ren.GetComponent<Animation>()["quan_putonggongji3"].time < 0.35f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_putonggongji4"))
                {
                    if (ren.GetComponent<Animation>()["quan_putonggongji4"].time > 0.1f && ren.GetComponent<Animation>()["quan_putonggongji4"].time < 0.66f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(false);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["quan_zhonggongji1"].time > 0.05f && ren.GetComponent<Animation>()["quan_zhonggongji1"].time < 0.3f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji2"))
                {
                    if (ren.GetComponent<Animation>()["quan_zhonggongji2"].time > 0.1f && ren.GetComponent<Animation>()["quan_zhonggongji2"].time < 0.4f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhonggongji3"))
                {
                    // Both jiao pairs are on from 0.3 to 0.9 s, but only while the weapon value is
                    // 0, since the filter at the end clears them otherwise.
                    if (ren.GetComponent<Animation>()["quan_zhonggongji3"].time > 0.3f && ren.GetComponent<Animation>()["quan_zhonggongji3"].time < 0.9f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_kongputonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.3f && ren.GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.6f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_kongzhonggongji1"))
                {
                    if (ren.GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.05f && ren.GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.6f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe1"))
                {
                    if (ren.GetComponent<Animation>()["quan_zuhe1"].time > 0.1f && ren.GetComponent<Animation>()["quan_zuhe1"].time < 0.4f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_1"))
                {
                    if (ren.GetComponent<Animation>()["quan_zuhe2_1"].time > 0.1f && ren.GetComponent<Animation>()["quan_zuhe2_1"].time < 0.6f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_2"))
                {
                    if (ren.GetComponent<Animation>()["quan_zuhe2_2"].time > 0.2f && ren.GetComponent<Animation>()["quan_zuhe2_2"].time < 0.7f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }
                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe2_3"))
                {
                    if (ren.GetComponent<Animation>()["quan_zuhe2_3"].time > 0.15f && ren.GetComponent<Animation>()["quan_zuhe2_3"].time < 0.5f)
                    {
                        dg_rightjiao(true);
                        dg_leftjiao(false);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe3"))
                {
                    // Late window 1.1 to 1.6 s, left jiao pair only.
                    if (ren.GetComponent<Animation>()["quan_zuhe3"].time > 1.1f && ren.GetComponent<Animation>()["quan_zuhe3"].time < 1.6f)
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(true);
                    }
                    else
                    {
                        dg_rightjiao(false);
                        dg_leftjiao(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zuhe4"))
                {
                    // Both quan pairs are on between 0 and 1.0 s.
                    if (ren.GetComponent<Animation>()["quan_zuhe4"].time > 0.0f && ren.GetComponent<Animation>()["quan_zuhe4"].time < 1.0f)
                    {
                        dg_leftquan(true);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else if (ren.GetComponent<Animation>().IsPlaying("quan_zhua"))
                {
                    if (ren.GetComponent<Animation>()["quan_zhua"].time > 0f && ren.GetComponent<Animation>()["quan_zhua"].time < 0.7f)
                    {
                        dg_leftquan(false);
                        dg_rightquan(true);
                    }
                    else
                    {
                        dg_leftquan(false);
                        dg_rightquan(false);
                    }
                }

                else
                {
                    // The same full shutdown and GameObject deactivation as the boss fallback,
                    // used when attacking with no listed clip playing.
                    dg(false);
                    daoguang1.SetActive(false);
                    daoguang2.SetActive(false);
                    dg_leftquan(false);
                    if (daoguang_leftquan1)
                    {
                        daoguang_leftquan1.SetActive(false);
                    }
                    if (daoguang_leftquan2)
                    {
                        daoguang_leftquan2.SetActive(false);
                    }

                    dg_rightquan(false);
                    if (daoguang_rightquan1)
                    {
                        daoguang_rightquan1.SetActive(false);
                    }
                    if (daoguang_rightquan2)
                    {
                        daoguang_rightquan2.SetActive(false);
                    }

                    dg_leftjiao(false);
                    if (daoguang_leftjiao1)
                    {
                        daoguang_leftjiao1.SetActive(false);
                    }
                    if (daoguang_leftjiao2)
                    {
                        daoguang_leftjiao2.SetActive(false);
                    }

                    dg_rightjiao(false);
                    if (daoguang_rightjiao1)
                    {
                        daoguang_rightjiao1.SetActive(false);
                    }
                    if (daoguang_rightjiao2)
                    {
                        daoguang_rightjiao2.SetActive(false);
                    }
                }
            }
            else
            {
                // Not attacking: every pair is requested off. The sword pair was already latched
                // off by the block at the top of this path.
                dg(false);
                dg_leftquan(false);
                dg_rightquan(false);
                dg_leftjiao(false);
                dg_rightjiao(false);
            }
            // This filter runs after the chain, so it overrides what the chain asked for in the
            // same frame. For example, if the chain called dg(true) while the weapon value is 0,
            // dg(false) here calls Deactivate right after Activate. The name test matches the
            // "(Clone)" suffix Unity adds to instantiated objects.
            if (ren.name == "fj_wanjia(Clone)")
            {
                // A nonzero wanjiawuqi keeps only the sword pair allowed and shuts the quan and
                // jiao pairs off. A value of 0 keeps quan and jiao allowed and shuts the sword
                // pair off.
                if (ren.GetComponent<Person_lianwang_wanjia>().wanjiawuqi !=0)
                {
                    dg_leftquan(false);
                    dg_rightquan(false);
                    dg_leftjiao(false);
                    dg_rightjiao(false);
                }
                else
                {
                    dg(false);
                }
            }
            else
            {
                // Any other character uses the static zhuangtai.fjwuqi with the same rule: nonzero
                // keeps the sword pair, 0 keeps the quan and jiao pairs.
                if (zhuangtai.fjwuqi != 0)
                {
                    dg_leftquan(false);
                    dg_rightquan(false);
                    dg_leftjiao(false);
                    dg_rightjiao(false);
                }
                else
                {
                    dg(false);
                }
            }
        }


    }

    /// <summary>
    /// Latching on/off request for the daoguang1/daoguang2 pair. Trace from the start: dg(true)
    /// activates (with alpha 0, the first time); a second dg(true) does nothing; dg(false)
    /// deactivates; another dg(false) does nothing; dg(true) then activates again with alpha 1.
    /// </summary>
    public void dg(bool pd)
    {
        // The off branch runs only when the pair is not already latched off. It sets the off
        // latch, clears the on latch so the next on request is honoured, then deactivates both
        // trails.
        if (pdcc == false && pd == false)
        {
            pdcc = true;
            pdcc1 = false;
            daoguang1.GetComponent<XWeaponTrail_cc>().Deactivate();
            daoguang2.GetComponent<XWeaponTrail_cc>().Deactivate();
        }
        // pd decides which branch can run, so one call never runs both. This branch runs only when
        // the pair is not already latched on.
        if (pdcc1 == false && pd == true)
        {
            // On the first activation ever, alpha in MyColor is written as 0 and bugpd_jian
            // becomes 1. Every later activation takes the else and writes alpha 1.
            if (bugpd_jian == 0)
            {
                bugpd_jian = 1;
                // Color is a struct, so MyColor gets a new Color: its r, g and b are read back and
                // only alpha is replaced.
                daoguang1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);
                daoguang2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);

            }
            else
            {
                // Later activations write alpha 1 while keeping the trail's r, g and b.
                daoguang1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang1.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
                daoguang2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang2.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
            }

            // The latches flip before Activate, so any dg(true) in the same frame after this does
            // nothing and the next dg(false) goes through.
            pdcc1 = true;
            pdcc = false;
            // Activate runs after MyColor is written, so the trail starts with the alpha chosen
            // above.
            daoguang1.GetComponent<XWeaponTrail_cc>().Activate();
            daoguang2.GetComponent<XWeaponTrail_cc>().Activate();
        }
    }

    /// <summary>
    /// Same latch logic as dg, for the leftquan pair with its own flags. Turning this pair on or
    /// off never touches another pair's flags.
    /// </summary>
    public void dg_leftquan(bool pd)
    {
        if (pdcc_leftquan == false && pd == false)
        {
            pdcc_leftquan = true;
            pdcc1_leftquan = false;
            daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().Deactivate();
            daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().Deactivate();
        }
        if (pdcc1_leftquan == false && pd == true)
        {

            // bugpd_leftquan gives this pair its own first-activation alpha 0, separate from the
            // sword pair's counter.
            if (bugpd_leftquan == 0)
            {
                bugpd_leftquan = 1;
                daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);
                daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);

            }
            else
            {
                daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
                daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
            }

            // The on latch is set before Activate, as in dg.
            pdcc1_leftquan = true;
            pdcc_leftquan = false;
            daoguang_leftquan1.GetComponent<XWeaponTrail_cc>().Activate();
            daoguang_leftquan2.GetComponent<XWeaponTrail_cc>().Activate();
        }
    }

    /// <summary>
    /// Same latch logic for the rightquan pair. In quan_putonggongji1 this method and dg_leftquan
    /// are requested with opposite values each frame, so each pair switches only at its own window
    /// edge.
    /// </summary>
    public void dg_rightquan(bool pd)
    {
        if (pdcc_rightquan == false && pd == false)
        {
            pdcc_rightquan = true;
            pdcc1_rightquan = false;
            daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().Deactivate();
            daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().Deactivate();
        }
        if (pdcc1_rightquan == false && pd == true)
        {
            // The first activation of this pair writes alpha 0; later ones write alpha 1.
            if (bugpd_rightquan == 0)
            {
                bugpd_rightquan = 1;
                daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);
                daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);

            }
            else
            {
                daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
                daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);

            }

            // The latches flip, then both rightquan trails are activated.
            pdcc1_rightquan = true;
            pdcc_rightquan = false;
            daoguang_rightquan1.GetComponent<XWeaponTrail_cc>().Activate();
            daoguang_rightquan2.GetComponent<XWeaponTrail_cc>().Activate();
        }
    }

    /// <summary>
    /// Same latch logic for the rightjiao pair. In the Update branches this pair is requested
    /// together with the leftjiao pair, so each frame both get an explicit on or off request.
    /// </summary>
    public void dg_rightjiao(bool pd)
    {
        if (pdcc_rightjiao == false && pd == false)
        {
            pdcc_rightjiao = true;
            pdcc1_rightjiao = false;
            daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().Deactivate();
            daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().Deactivate();
        }
        if (pdcc1_rightjiao == false && pd == true)
        {
            // First activation gets alpha 0 through bugpd_rightjiao; every later one gets alpha 1.
            if (bugpd_rightjiao == 0)
            {
                bugpd_rightjiao = 1;
                daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);
                daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);

            }
            else
            {
                daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
                daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);

            }


            // The latches flip before Activate, as in the other toggles.
            pdcc1_rightjiao = true;
            pdcc_rightjiao = false;
            daoguang_rightjiao1.GetComponent<XWeaponTrail_cc>().Activate();
            daoguang_rightjiao2.GetComponent<XWeaponTrail_cc>().Activate();
        }
    }

    /// <summary>
    /// Same latch logic for the leftjiao pair, used by the zhonggongji, zuhe2_1 and zuhe3 windows
    /// as well as the shutdown paths.
    /// </summary>
    public void dg_leftjiao(bool pd)
    {
        if (pdcc_leftjiao == false && pd == false)
        {
            pdcc_leftjiao = true;
            pdcc1_leftjiao = false;
            daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().Deactivate();
            daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().Deactivate();
        }
        if (pdcc1_leftjiao == false && pd == true)
        {
            // bugpd_leftjiao tracks this pair's first activation on its own: at 0 the alpha
            // written is 0 and the counter becomes 1, and from then on the alpha written is 1.
            if (bugpd_leftjiao == 0)
            {
                bugpd_leftjiao = 1;
                daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);
                daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.b, 0);

            }
            else
            {
                daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);
                daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor = new Color(daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.r, daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.g, daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().MyColor.b, 1);

            }


            // The on latch is set and the off latch cleared, so the next dg_leftjiao(false)
            // reaches Deactivate. Then both leftjiao trails are activated.
            pdcc1_leftjiao = true;
            pdcc_leftjiao = false;
            daoguang_leftjiao1.GetComponent<XWeaponTrail_cc>().Activate();
            daoguang_leftjiao2.GetComponent<XWeaponTrail_cc>().Activate();
        }
    }
}
