/*
 * Turns the character's state into visual effects each frame by reading sibling components:
 * WmCaozuo flags (baohuopd, yinshenpd, target), the WmAnimation, WmAttack and WmHit state enums,
 * and the playback time of named Animation clips. Update first swaps fire objects and meshes and
 * pulses two emission colours according to baohuopd. It then handles afterimage objects and the
 * _Alpha of pofangcaizhi1. Last, inside the branch for the current state, it spawns prefabs when a
 * clip's time enters set windows. One shared bool, chufa, makes each window spawn once and is
 * cleared between windows. Start creates the ghost child that attack3 later drives.
 */
using UnityEngine;

/// <summary>
/// Expects the same GameObject to carry WmCaozuo, WmAnimation, WmAttack, WmHit and an Animation
/// that holds every clip name read below, and Camera.main to carry CameraShake. Every lookup goes
/// through GetComponent or Camera.main at the point of use and nothing is cached. A missing
/// component therefore shows up as a null dereference only when the branch that needs it runs.
/// </summary>
public class WmEffect : MonoBehaviour
{
    /// <summary>
    /// Update writes the _Alpha float on this object's renderer material. The object is shown in
    /// attack cases until each case's cutoff time and in the runqian state, and hidden in other
    /// non-attack states; the dodge cases leave it untouched. _Alpha stays at 0 whenever
    /// zhuangtai.shijianzanting is not 1.
    /// </summary>
    public GameObject pofangcaizhi1;
    /// <summary>
    /// Spawn latch shared by every timed window in every state branch of Update. A latched window
    /// fires only while this is false and then sets it true; the last else-if of the branch clears
    /// it once the clip time lies in a gap between windows. Because one flag serves all states, a
    /// latch left set when the state changes stays set until the new state's clip time falls in one
    /// of its gaps.
    /// </summary>
    private bool chufa = false;
    /// <summary>
    /// Objects shown while WmCaozuo.baohuopd is true. Update tests only element 0's activeSelf to
    /// decide whether the group needs switching, so all entries are expected to share one active
    /// state, and the array must hold at least one element.
    /// </summary>
    public GameObject[] baohuofire;
    /// <summary>
    /// While baohuopd holds, these are hidden for the whole attack state and shown in every other
    /// state. When baohuopd is false Update does not touch them, so they keep whatever state they
    /// were last given.
    /// </summary>
    public GameObject[] niuqu;
    /// <summary>
    /// maomao and toufa each come as a _nofire/_fire pair. Each pair is switched in the same block
    /// as baohuofire, so it changes only on a frame where baohuofire[0].activeSelf disagrees with
    /// baohuopd.
    /// </summary>
    public GameObject maomao_nofire;
    public GameObject maomao_fire;
    public GameObject toufa_nofire;
    public GameObject toufa_fire;
    /// <summary>
    /// Material whose _EmissionColor Update eases toward alternating dim and bright targets.
    /// wuqizifaguang below gets the same treatment with its own colours and the same timing.
    /// </summary>
    public Material shentizifaguang;
    public Material wuqizifaguang;
    /// <summary>
    /// Slash prefab for the plain state; gongji1_1_zise takes its place whenever baohuopd is true
    /// at the moment of spawning. gongji1_1 is used by attack1, attack6 and attack7. gongji1_4 and
    /// gongji1_4_zise pair the same way and are used by attack1, attack2, attack4 and attack5.
    /// </summary>
    public GameObject gongji1_1;
    public GameObject gongji1_1_zise;
    /// <summary>
    /// Spawned together with attack1's second slash, at gongji1_2suishitarget's position and turned
    /// 30 degrees of yaw from the character's facing.
    /// </summary>
    public GameObject gongji1_2suishi;
    /// <summary>
    /// Spawned 0.6 below the character's origin and ahead of it, with the character's own rotation.
    /// The distance is 3.88 in attack1, attack7 and fangfan1, and 0.88 in attack3.
    /// </summary>
    public GameObject gongji1_3;
    public GameObject gongji1_4;
    public GameObject gongji1_4_zise;
    /// <summary>
    /// Only the positions of these marker objects are read, as spawn points. Their rotations are
    /// never used, because each spawn builds its own rotation in cc.
    /// </summary>
    public GameObject gongji1_1target;
    public GameObject gongji1_2target;
    public GameObject gongji1_2suishitarget;
    public GameObject gongji1_3target;
    public GameObject gongji6_2target;
    /// <summary>
    /// Child object that is active only while attack6's gongji06 clip time is strictly between 2
    /// and 2.3. Every other attack frame and every non-attack frame turns it off.
    /// </summary>
    public GameObject gongji6_3;
    public GameObject gongji7_jianqi;
    /// <summary>
    /// Spawned once in attack8. The copy receives the current WmCaozuo.target through
    /// wm_xishou.target.
    /// </summary>
    public GameObject heidong;
    public GameObject nuhou;
    public GameObject nuhoutarget;
    public GameObject yunshi;
    /// <summary>
    /// Spawned three times in attack10 above the target's ground point. Each copy receives the
    /// target's GameObject through Wmyunshishadow.fj.
    /// </summary>
    public GameObject yunshishadow;
    /// <summary>
    /// Spawned six times in attack11 and in attack12, 0.1 s apart and 0.5 above each marker.
    /// attack11 visits zhongjitarget1, 4, 2, 5, 3 and 6 in that order. attack12 visits
    /// zhongjitarget12_1 to 12_6 in order and gives each hit a random yaw.
    /// </summary>
    public GameObject zhongji;
    public GameObject zhongjitarget1;
    public GameObject zhongjitarget2;
    public GameObject zhongjitarget3;
    public GameObject zhongjitarget4;
    public GameObject zhongjitarget5;
    public GameObject zhongjitarget6;
    public GameObject zhongjitarget12_1;
    public GameObject zhongjitarget12_2;
    public GameObject zhongjitarget12_3;
    public GameObject zhongjitarget12_4;
    public GameObject zhongjitarget12_5;
    public GameObject zhongjitarget12_6;
    /// <summary>
    /// Dust prefabs, placed 0.2 above the character's origin and shifted along its forward axis.
    /// Most spawns give them the fixed world rotation (270, 0, 0); the die spawn instead adds 270
    /// of pitch to the facing.
    /// </summary>
    public GameObject chentugongji1_1;
    public GameObject chentugongji1_2;
    public GameObject chentugongji1_3;
    public GameObject zhouyintexiaocc;
    /// <summary>
    /// Spawned by attack3. The instance is kept in dazhaonewobj so that Update can destroy it once
    /// the character leaves the attack state.
    /// </summary>
    public GameObject dazhaonew;
    /// <summary>
    /// Ghost prefab. Start loads it from Resources when it is left unassigned, and ghostcc_dazhao
    /// holds the child instance that Start makes from it.
    /// </summary>
    public GameObject Ghost_dazhao;
    public GameObject ghostcc_dazhao;
    /// <summary>
    /// Spawned three times in attack3 at the character's own position. Each copy gets this
    /// GameObject in HouziQuantou.guai, so the prefab must carry HouziQuantou.
    /// </summary>
    public GameObject baofa_wumian;
    /// <summary>
    /// Flash prefab, pitched -90 from the facing, with some dodge flashes also turned 90 degrees of
    /// yaw. It is placed 1.8 above the root, or 0.18 above Bip01_Spine1 in attack5.
    /// </summary>
    public GameObject shunyi;
    /// <summary>
    /// Hidden at the first flash of a shunyi sequence and shown again at the second. Outside
    /// attacks they are shown on each frame while baohuopd is true and yinshenpd is false.
    /// </summary>
    public GameObject[] shunyiobj;
    /// <summary>
    /// Trail objects. The duoshan_*shunyi states switch them on, and they stay on until
    /// shanxiantuoweitime runs out.
    /// </summary>
    public GameObject[] shunyituowei;
    /// <summary>
    /// Footstep prefab. It is spawned 0.26 below zuojiao_target or youjiao_target and pushed ahead
    /// along the character's forward axis.
    /// </summary>
    public GameObject run_walk;
    public GameObject zuojiao_target;
    public GameObject youjiao_target;
    public int shifang = 0;
    /// <summary>
    /// Scratch rotation reused by every spawn. Each spawn assigns cc.eulerAngles first, so a value
    /// left over from an earlier spawn never carries into the next one.
    /// </summary>
    Quaternion cc;
    // Use this for initialization
    void Start()
    {
        // Falls back to the Resources asset at texiao/lh_Ghost only when nothing is assigned in
        // the inspector. If that load finds nothing, the Instantiate below receives null and
        // throws.
        if (Ghost_dazhao == null)
        {
            Ghost_dazhao = Resources.Load("texiao/lh_Ghost") as GameObject;
        }

        // One ghost instance is made per character, at this object's current position and
        // rotation.
        ghostcc_dazhao = GameObject.Instantiate(Ghost_dazhao, gameObject.transform.position,
                                                        gameObject.transform.rotation);
        // Parenting keeps the ghost moving with the character. attack3 later calls
        // HF_GhostController on this instance, so the instance must carry that component.
        ghostcc_dazhao.transform.parent = gameObject.transform;
    }
    /// <summary>
    /// Public entry that Start and Update here do not call. It switches on the main camera's
    /// CC_HueSaturationValue component and writes static fields: zhuangtai.shijianzanting_shadan to
    /// 0.25, zhuangtai.zantingtime_shadan to 7, MouseLookcc.layuan to true and MouseLookcc.layuanfx
    /// to -1. Nothing in this class sets them back.
    /// </summary>
    public void jiansu()
    {
        Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
        zhuangtai.shijianzanting_shadan = 0.25f;
        zhuangtai.zantingtime_shadan = 7;
        MouseLookcc.layuan = true;
        MouseLookcc.layuanfx = -1f;
    }
    /// <summary>
    /// Phase of the emission pulse. From 0 to 1 the colours ease toward the dim target, from 1 to 2
    /// toward the bright target, and on reaching 2 the phase wraps to 0. Both baohuopd branches
    /// share this counter, so switching modes keeps the current phase.
    /// </summary>
    float zifaguanghuxi = 0;
    /// <summary>
    /// Handle to the dazhaonew instance spawned by attack3. The non-attack stage destroys it
    /// through this handle.
    /// </summary>
    GameObject dazhaonewobj;
    /// <summary>
    /// Seconds left before the trail objects may be turned off. It counts down on every frame and
    /// is reset to 1.58 on each frame of a duoshan_*shunyi state. It starts at 0, so the first
    /// frame already counts as expired.
    /// </summary>
    float shanxiantuoweitime = 0;
    /// <summary>
    /// Spawned once early in the die clip, 0.58 up and one unit behind the character.
    /// </summary>
    public GameObject dietexiao;
    public GameObject dielizi;
    /// <summary>
    /// Runs four stages in a fixed order on each frame. First come the baohuopd visuals and the
    /// emission pulse, then afterimage and trail housekeeping, then the _Alpha of pofangcaizhi1
    /// outside attacks. The last stage picks one branch by WmAnimation.state, and inside attacks
    /// one case by WmAttack.state, and spawns that case's timed effects. The first three stages run
    /// in every state.
    /// </summary>
    void Update()
    {
        // With baohuopd on, the fire group is switched on once, the emission pulses at the faster
        // rate, and niuqu follows the attack state.
        if (gameObject.GetComponent<WmCaozuo>().baohuopd)
        {
            // The first element's activeSelf is the change detector, so the switching below runs
            // only on the frame where baohuopd has just turned true, not on every frame.
            if (!baohuofire[0].activeSelf)
            {
                for (int i = 0; i < baohuofire.Length; i++)
                {
                    baohuofire[i].SetActive(true);
                }
                maomao_fire.SetActive(true);
                maomao_nofire.SetActive(false);
                toufa_fire.SetActive(true);
                toufa_nofire.SetActive(false);
            }
            // The phase advances 2.58 units per second. Each half of the pulse lasts 1/2.58, about
            // 0.39 s, so a full dim-bright cycle takes about 0.78 s.
            zifaguanghuxi += Time.deltaTime * 2.58f;
            if (zifaguanghuxi < 1)
            {
                // Lerp with t = deltaTime × 3.58 closes a fixed share of the remaining gap on each
                // frame, about 6% at 60 fps. The colour approaches its target but seldom reaches
                // it before the phase changes.
                shentizifaguang.SetColor("_EmissionColor", Color.Lerp(shentizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(0.43200004f, 0.2808f, 0.63f), Time.deltaTime * 3.58f));
                wuqizifaguang.SetColor("_EmissionColor", Color.Lerp(wuqizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(0.73800004f, 0.61200005f, 0.90000004f), Time.deltaTime * 3.58f));
            }
            else if (zifaguanghuxi < 2)
            {
                // The bright targets in this branch are five times the dim ones above, for both
                // materials. The slower rate of 1.58 per second sets how far each frame moves
                // toward them.
                shentizifaguang.SetColor("_EmissionColor", Color.Lerp(shentizifaguang.GetColor("_EmissionColor"),
                                                                      new Color(2.16f, 1.4039999f, 3.1499999f), Time.deltaTime * 1.58f));
                wuqizifaguang.SetColor("_EmissionColor", Color.Lerp(wuqizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(3.6899998f, 3.06f,  4.5f), Time.deltaTime * 1.58f));
            }
            else
            {
                // The wrap frame writes no colour. The next frame restarts the dim phase from
                // whatever colour was reached.
                zifaguanghuxi = 0;
            }
            // Runs on every frame while baohuopd holds, not only when the value changes.
            if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack)
            {
                for (int i = 0; i < niuqu.Length; i++)
                {
                    niuqu[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < niuqu.Length; i++)
                {
                    niuqu[i].SetActive(true);
                }
            }
        }
        else
        {
            // Reverse of the switch above. It runs only on the frame where baohuopd has just
            // turned false, and restores the _nofire meshes.
            if (baohuofire[0].activeSelf)
            {
                for (int i = 0; i < baohuofire.Length; i++)
                {
                    baohuofire[i].SetActive(false);
                }
                maomao_fire.SetActive(false);
                maomao_nofire.SetActive(true);
                toufa_fire.SetActive(false);
                toufa_nofire.SetActive(true);
            }
            // Slower pulse: at 1.18 units per second each half lasts about 0.85 s and a full cycle
            // about 1.69 s.
            zifaguanghuxi += Time.deltaTime * 1.18f;
            if (zifaguanghuxi < 1)
            {
                // The dim targets here sit slightly below the baohuopd ones; for the body
                // material's red channel they are 0.42 against 0.432.
                shentizifaguang.SetColor("_EmissionColor", Color.Lerp(shentizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(0.42000002f, 0.27299997f, 0.6125f), Time.deltaTime * 3.58f));
                wuqizifaguang.SetColor("_EmissionColor", Color.Lerp(wuqizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(0.7175f, 0.595f, 0.875f), Time.deltaTime * 3.58f));
            }
            else if (zifaguanghuxi < 2)
            {
                // Here the bright targets are about 2.97 times the dim ones, against five times in
                // the baohuopd branch. Both the phase rate and this lerp rate are 1.18.
                shentizifaguang.SetColor("_EmissionColor", Color.Lerp(shentizifaguang.GetColor("_EmissionColor"),
                                                                        new Color(1.2456f, 0.80964f, 1.8165f), Time.deltaTime * 1.18f));
                wuqizifaguang.SetColor("_EmissionColor", Color.Lerp(wuqizifaguang.GetColor("_EmissionColor"),
                                                                        new Color( 2.1279f, 1.7646f,  2.595f), Time.deltaTime * 1.18f));
            }
            else
            {
                zifaguanghuxi = 0;
            }
        }

        // Counts down on every frame in any state. The value can run far below zero, which only
        // means the trail hold has expired.
        shanxiantuoweitime -= Time.deltaTime;
        // Outside attacks, this block clears attack-only objects, restores shunyiobj and removes
        // the attack3 effect.
        if (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack)
        {
            gongji6_3.SetActive(false);
            // Restores shunyiobj that an interrupted flash sequence may have left hidden. This
            // happens only while baohuopd holds and yinshenpd does not; otherwise the objects stay
            // as they are.
            if (gameObject.GetComponent<WmCaozuo>().baohuopd && !gameObject.GetComponent<WmCaozuo>().yinshenpd)
            {
                for (int i = 0; i < shunyiobj.Length; i++)
                {
                    shunyiobj[i].SetActive(true);
                }
            }
            // Trails go off once the 1.58 s hold has run out. They also go off at once while
            // yinshenpd is set, even if hold time remains.
            if (shanxiantuoweitime < 0 || gameObject.GetComponent<WmCaozuo>().yinshenpd)
            {
                for (int i = 0; i < shunyituowei.Length; i++)
                {
                    shunyituowei[i].SetActive(false);
                }
            }
            // UnityEngine.Object's boolean test is false both for null and for an already
            // destroyed object. The effect is therefore destroyed once, and later frames skip the
            // call.
            if (dazhaonewobj)
            {
                Destroy(dazhaonewobj);
            }
        }
        else
        {
            // During attacks other than attack6 the object is forced off here; attack6 decides its
            // state in its own case below.
            if (gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.attack6)
            {
                gongji6_3.SetActive(false);
            }
            // Any of the four duoshan_*shunyi states refills the trail hold to 1.58 s on every
            // frame and shows the trails. After the state ends, at 60 fps, the trails stay on for
            // about 95 more frames.
            if (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.duoshan_qianshunyi ||
                gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.duoshan_houshunyi ||
                gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.duoshan_zuoshunyi ||
                gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.duoshan_youshunyi)
            {
                shanxiantuoweitime = 1.58f;
                for (int i = 0; i < shunyituowei.Length; i++)
                {
                    shunyituowei[i].SetActive(true);
                }
            }
            else if (shanxiantuoweitime < 0)
            {
                // Any other attack turns the trails off only after the hold has expired, so a
                // dodge followed straight by another attack keeps its trail briefly.
                for (int i = 0; i < shunyituowei.Length; i++)
                {
                    shunyituowei[i].SetActive(false);
                }
            }
        }
        // Outside attacks, pofangcaizhi1 shows only in the runqian state. Every other non-attack
        // state hides it and zeroes _Alpha, including runqiankuai, runzuo and runyou.
        if (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.runqian)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
            }
            else
            {
                // When zhuangtai.shijianzanting is 1, _Alpha eases toward 0.2 with t = deltaTime ×
                // 2, about 3% of the gap per frame at 60 fps. With any other value it is held at 0
                // while the object stays active.
                if (zhuangtai.shijianzanting == 1)
                {
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                }
                else
                {
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                }
                pofangcaizhi1.SetActive(true);
            }
        }
        // Final stage. Each attack case reads its own clip's time in seconds and tests it against
        // windows in an else-if chain from top to bottom. Only the first matching window acts in a
        // frame.
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<WmAttack>().state)
            {
                // attack1 uses the gongji01 clip. It shows _Alpha until 3.28 s and spawns two
                // slashes, a ground hit, a shunyi flash pair when WmAttack.gongji1shunyi is set,
                // and a closing slash.
                case WmAttack.Hero_Attack.attack1:
                    // This pattern recurs in every attack case with its own cutoff. Before the
                    // cutoff the object is active; while zhuangtai.shijianzanting is 1, _Alpha
                    // jumps to 1 only from exactly 0, otherwise it drops to 0. A nonzero alpha
                    // left by the runqian fade is therefore kept, not raised to 1. After the
                    // cutoff the object is hidden and _Alpha cleared.
                    if (gameObject.GetComponent<Animation>()["gongji01"].time < 3.28f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    // From 0.66 to 0.8 s: the first slash at gongji1_1target, the chentugongji1_1
                    // dust, and the lighter camera shake (3.2, 5), which appears only here and in
                    // attack6.
                    if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.66f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        // The offset is added to the facing's Euler angles one component at a
                        // time; Unity reports each angle in 0–360, so the sum can exceed 360
                        // before it is assigned to cc.
                        euler3 = euler3 + new Vector3(210, -80, 10);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_1, gongji1_1target.transform.position, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_1_zise, gongji1_1target.transform.position, cc);
                        }
                        // The facing read here is overwritten on the next line, so the dust always
                        // gets world rotation (270, 0, 0) whatever the character's heading. Its
                        // position still follows the forward axis.
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        // The dust sits 0.2 above the character's origin and one unit ahead. At
                        // the origin facing +z it lands at (0, 0.2, 1).
                        GameObject.Instantiate(chentugongji1_1, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 5);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.15f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        // From 1.15 to 1.3 s: the second slash at gongji1_2target with offset (50,
                        // -80, -15), then the chentugongji1_2 dust. This window has no camera
                        // shake.
                        euler3 = euler3 + new Vector3(50, -80, -15);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_1, gongji1_2target.transform.position, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_1_zise, gongji1_2target.transform.position, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 30f, 0);
                        cc.eulerAngles = euler3;
                        // The gongji1_2suishi piece takes the facing plus 30 degrees of yaw and
                        // spawns at its own marker.
                        GameObject.Instantiate(gongji1_2suishi, gongji1_2suishitarget.transform.position, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.35f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 1.45f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji1shunyi)
                    {
                        // From 1.35 to 1.45 s, and only when gongji1shunyi is set. This branch
                        // does not set chufa, so it spawns a shunyi flash on every frame the time
                        // stays inside the window. It also hides shunyiobj.
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.65f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 1.75f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji1shunyi)
                    {
                        // From 1.65 to 1.75 s: the same unlatched flash, this time showing
                        // shunyiobj again after the hide in the previous window.
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.85f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 2.05f && !chufa)
                    {
                        // From 1.85 to 2.05 s: gongji1_3 is placed 3.88 ahead and 0.6 below the
                        // origin with the bare facing, since the zero offset leaves it unchanged,
                        // and the heavier shake (5.6, 9) follows.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(gongji1_3, transform.position + new Vector3(0, -0.6f, 0)
                                               + transform.forward * 3.88f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.88f
                        && gameObject.GetComponent<Animation>()["gongji01"].time < 3.08f && !chufa)
                    {
                        // From 2.88 to 3.08 s: the closing slash is turned -90 of yaw from the
                        // facing and placed 1.08 up, 1.38 ahead and 0.58 to the right. At the
                        // origin facing +z that is (0.58, 1.08, 1.38).
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, -90, 0);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_4, transform.position + new Vector3(0, 1.08f, 0)
                                                   + transform.forward * 1.38f + transform.right * 0.58f, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_4_zise, transform.position + new Vector3(0, 1.08f, 0)
                                                   + transform.forward * 1.38f + transform.right * 0.58f, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji01"].time < 0.66f) || (gameObject.GetComponent<Animation>()["gongji01"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.15f)
                        || (gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.35f)
                        || (gameObject.GetComponent<Animation>()["gongji01"].time > 1.45f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.65f)
                        || (gameObject.GetComponent<Animation>()["gongji01"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.85f)
                        || (gameObject.GetComponent<Animation>()["gongji01"].time > 2.05f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.88f)
                        || (gameObject.GetComponent<Animation>()["gongji01"].time > 3.08f))
                    {
                        // The reset runs only in the gaps between windows. A time exactly on a
                        // boundary, such as 0.66, matches neither a window nor a gap, so chufa
                        // keeps its value for that frame. The shunyi windows are not gaps either,
                        // so a latch set at 1.15–1.3 s lasts until 1.75 s when gongji1shunyi is
                        // off.
                        chufa = false;
                    }
                    break;
                // attack2 uses the gongji02 clip. It has one slash between 0.85 and 0.98 s, and
                // its alpha cutoff is 1.18 s.
                case WmAttack.Hero_Attack.attack2:
                    if (gameObject.GetComponent<Animation>()["gongji02"].time < 1.18f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.85f
                        && gameObject.GetComponent<Animation>()["gongji02"].time < 0.98f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        // The slash is rotated (-5, -90, -28.8) from the facing and placed 2.58
                        // up, 0.88 ahead and 0.058 to the right. The chentugongji1_2 dust and the
                        // heavy shake follow.
                        euler3 = euler3 + new Vector3(-5, -90, -28.8f);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_4, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_4_zise, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.85f
                        || gameObject.GetComponent<Animation>()["gongji02"].time > 0.98f)
                    {
                        // Any time outside the single window rearms the latch.
                        chufa = false;
                    }
                    break;
                // attack3 uses the gongji03 clip and has an alpha cutoff of 2.38 s. Two of its
                // windows set WmCaozuo.baohuopd true, so the fire group and the faster pulse start
                // on the frame after.
                case WmAttack.Hero_Attack.attack3:
                    if (gameObject.GetComponent<Animation>()["gongji03"].time < 2.38f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    // From 0.35 to 0.5 s: dazhaonew is placed 0.25 up and 0.88 ahead. The handle
                    // is kept in dazhaonewobj so that the non-attack housekeeping can destroy it.
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 0.35f
                        && gameObject.GetComponent<Animation>()["gongji03"].time < 0.5f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        dazhaonewobj = GameObject.Instantiate( dazhaonew, transform.position + new Vector3(0, 0.25f, 0)
                                               + transform.forward * 0.88f, cc);
                        // Setting baohuopd here takes effect in the next frame's first stage,
                        // because that stage has already run on this frame.
                        gameObject.GetComponent<WmCaozuo>().baohuopd = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.55f
                        && gameObject.GetComponent<Animation>()["gongji03"].time < 1.61f && !chufa)
                    {
                        // From 1.55 to 1.61 s: gongji1_3 only 0.88 ahead, then the ghost child is
                        // driven and the heavy shake follows.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(gongji1_3, transform.position + new Vector3(0, -0.6f, 0)
                                               + transform.forward * 0.88f, cc);
                        gameObject.GetComponent<WmCaozuo>().baohuopd = true;
                        // Ghost_DZ is called before wumianpd is set. ghostcc_dazhao comes from
                        // Start and must hold HF_GhostController.
                        ghostcc_dazhao.GetComponent<HF_GhostController>().Ghost_DZ("wumian");
                        ghostcc_dazhao.GetComponent<HF_GhostController>().wumianpd = true;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.64f
                        && gameObject.GetComponent<Animation>()["gongji03"].time < 1.67f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        // The windows 1.64–1.67, 1.73–1.76 and 1.99–2.15 s each spawn baofa_wumian
                        // at the character's own position and rotation. Each copy receives this
                        // GameObject as HouziQuantou.guai.
                        GameObject qqq = GameObject.Instantiate(baofa_wumian, transform.position + new Vector3(0, 0, 0), cc);
                        qqq.GetComponent<HouziQuantou>().guai = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.73f
                        && gameObject.GetComponent<Animation>()["gongji03"].time < 1.76f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject qqq = GameObject.Instantiate(baofa_wumian, transform.position + new Vector3(0, 0, 0), cc);
                        qqq.GetComponent<HouziQuantou>().guai = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.99f
                        && gameObject.GetComponent<Animation>()["gongji03"].time < 2.15f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject qqq = GameObject.Instantiate(baofa_wumian, transform.position + new Vector3(0, 0, 0), cc);
                        qqq.GetComponent<HouziQuantou>().guai = gameObject;
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji03"].time < 0.35f) || (gameObject.GetComponent<Animation>()["gongji03"].time > 0.5f
                             && gameObject.GetComponent<Animation>()["gongji03"].time < 1.55f)
                             || (gameObject.GetComponent<Animation>()["gongji03"].time > 1.61f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.64f)
                             || (gameObject.GetComponent<Animation>()["gongji03"].time > 1.67f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.73f)
                             || (gameObject.GetComponent<Animation>()["gongji03"].time > 1.76f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.99f)
                             || (gameObject.GetComponent<Animation>()["gongji03"].time > 2.15f))
                    {
                        // Six gaps rearm the latch around the five windows: before 0.35, 0.5–1.55,
                        // 1.61–1.64, 1.67–1.73, 1.76–1.99 and after 2.15 s.
                        chufa = false;
                    }
                    break;
                // attack4 uses the gongji04new clip. It has two slashes, each with chentugongji1_1
                // dust and the heavy shake, and an alpha cutoff of 2.25 s.
                case WmAttack.Hero_Attack.attack4:
                    if (gameObject.GetComponent<Animation>()["gongji04new"].time < 2.25f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji04new"].time > 0.9f
                        && gameObject.GetComponent<Animation>()["gongji04new"].time < 1.1f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        // From 0.9 to 1.1 s: the slash is offset (-148, -90, 15) from the facing
                        // and uses the same position formula as attack2's slash.
                        euler3 = euler3 + new Vector3(-148, -90, 15);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_4, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_4_zise, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_1, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji04new"].time > 1.8f
                        && gameObject.GetComponent<Animation>()["gongji04new"].time < 1.95f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        // From 1.8 to 1.95 s: the second slash uses pitch -22 and roll -15 with
                        // the same yaw and the same position.
                        euler3 = euler3 + new Vector3(-22, -90, -15);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_4, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_4_zise, transform.position + new Vector3(0, 2.58f, 0)
                                                   + transform.forward * 0.88f + transform.right * 0.058f, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_1, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji04new"].time < 0.9f) || (gameObject.GetComponent<Animation>()["gongji04new"].time > 1.1f
                             && gameObject.GetComponent<Animation>()["gongji04new"].time < 1.8f)
                             || (gameObject.GetComponent<Animation>()["gongji04new"].time > 1.95f))
                    {
                        chufa = false;
                    }
                    break;
                // attack5 uses the gongji05 clip. It has an optional unlatched shunyi pair when
                // gongji5shunyi is set, then one latched slash; its alpha cutoff is 2.5 s.
                case WmAttack.Hero_Attack.attack5:
                    if (gameObject.GetComponent<Animation>()["gongji05"].time < 2.5f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji05"].time > 1.5f
                        && gameObject.GetComponent<Animation>()["gongji05"].time < 1.6f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji5shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        // Here the flash is placed 0.18 above WmCaozuo.Bip01_Spine1's current
                        // position instead of 1.8 above the root.
                        GameObject.Instantiate(shunyi, gameObject.GetComponent<WmCaozuo>().Bip01_Spine1.position
                            + new Vector3(0, 0.18f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 1.7f
                        && gameObject.GetComponent<Animation>()["gongji05"].time < 1.8f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji5shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, gameObject.GetComponent<WmCaozuo>().Bip01_Spine1.position
                            + new Vector3(0, 0.18f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji05"].time > 1.99f
                        && gameObject.GetComponent<Animation>()["gongji05"].time < 2.15f && !chufa)
                    {
                        // From 1.99 to 2.15 s: the slash is turned to yaw -140 from the facing and
                        // placed 1.38 up, 1.58 ahead and 0.58 to the right, with chentugongji1_2
                        // dust.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-8, -140, -5);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_4, transform.position + new Vector3(0, 1.38f, 0)
                                                   + transform.forward * 1.58f + transform.right * 0.58f, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_4_zise, transform.position + new Vector3(0, 1.38f, 0)
                                                   + transform.forward * 1.58f + transform.right * 0.58f, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji05"].time < 1.5f) || (gameObject.GetComponent<Animation>()["gongji05"].time > 1.6f
                             && gameObject.GetComponent<Animation>()["gongji05"].time < 1.7f)
                             || (gameObject.GetComponent<Animation>()["gongji05"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji05"].time < 1.99f)
                             || (gameObject.GetComponent<Animation>()["gongji05"].time > 2.15f))
                    {
                        chufa = false;
                    }
                    break;
                // attack6 uses the gongji06 clip and has an alpha cutoff of 2.5 s. It reuses
                // attack1's first slash, adds a second slash at gongji6_2target and an optional
                // shunyi pair under gongji6shunyi, and ends with dust 3 units ahead.
                case WmAttack.Hero_Attack.attack6:
                    if (gameObject.GetComponent<Animation>()["gongji06"].time < 2.5f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    // gongji6_3 is set on every frame of this case, on only between 2 and 2.3 s,
                    // and chufa has no effect on it.
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 2f && gameObject.GetComponent<Animation>()["gongji06"].time < 2.3f)
                    {
                        gongji6_3.SetActive(true);
                    }
                    else
                    {
                        gongji6_3.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 0.68f
                        && gameObject.GetComponent<Animation>()["gongji06"].time < 0.88f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(210, -80, 10);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_1, gongji1_1target.transform.position, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_1_zise, gongji1_1target.transform.position, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_1, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 5);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.25f
                        && gameObject.GetComponent<Animation>()["gongji06"].time < 1.45f && !chufa)
                    {
                        // From 1.25 to 1.45 s: the second slash is offset (10, -40, -10) at
                        // gongji6_2target, with dust and no shake.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(10, -40, -10);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_1, gongji6_2target.transform.position, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_1_zise, gongji6_2target.transform.position, cc);
                        }
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.6f
                        && gameObject.GetComponent<Animation>()["gongji06"].time < 1.7f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji6shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.8f
                        && gameObject.GetComponent<Animation>()["gongji06"].time < 1.9f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji6shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time > 2f
                        && gameObject.GetComponent<Animation>()["gongji06"].time < 2.2f && !chufa)
                    {
                        // From 2 to 2.2 s: dust only, 3 ahead, with shake (5.2, 8).
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 3, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.2f, 8);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji06"].time < 0.68f) || (gameObject.GetComponent<Animation>()["gongji06"].time > 0.88f
                             && gameObject.GetComponent<Animation>()["gongji06"].time < 1.25f) || (gameObject.GetComponent<Animation>()["gongji06"].time > 1.45f
                                 && gameObject.GetComponent<Animation>()["gongji06"].time < 2f) || (gameObject.GetComponent<Animation>()["gongji06"].time > 2.2f))
                    {
                        // Unlike attack1, the gap from 1.45 to 2 s contains the shunyi windows.
                        // Those windows need chufa false, so the first frame after 1.45 s clears
                        // it here and the flashes can then run.
                        chufa = false;
                    }
                    break;
                // attack7 uses the gongji07 clip. It has a ground hit and then a gongji7_jianqi
                // burst whose count depends on baohuopd; its alpha cutoff is 2 s.
                case WmAttack.Hero_Attack.attack7:
                    if (gameObject.GetComponent<Animation>()["gongji07"].time < 2f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    // From 0.66 to 0.85 s: gongji1_3 3.88 ahead with the heavy shake, placed as in
                    // attack1.
                    if (gameObject.GetComponent<Animation>()["gongji07"].time > 0.66f
                        && gameObject.GetComponent<Animation>()["gongji07"].time < 0.85f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(gongji1_3, transform.position + new Vector3(0, -0.6f, 0)
                                               + transform.forward * 3.88f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji07"].time > 1.35f
                        && gameObject.GetComponent<Animation>()["gongji07"].time < 1.55f && !chufa)
                    {
                        // From 1.35 to 1.55 s: one gongji7_jianqi straight ahead, or three fanned
                        // out when baohuopd holds. Each copy sits 0.25 up and 2 ahead.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            euler3 = euler3 + new Vector3(0, 0, 0);
                            cc.eulerAngles = euler3;
                            GameObject qq = GameObject.Instantiate(gongji7_jianqi, transform.position + new Vector3(0, 0.25f, 0)
                                                   + transform.forward * 2f, cc);
                            // The spawned HouziQuantou's guai must already reference an object
                            // that itself carries HouziQuantou. That second component, not the
                            // spawned one, receives this GameObject.
                            qq.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else
                        {
                            // The fan adds +30 yaw, then -60 from there, then +30 back, giving
                            // facing+30, facing-30 and the facing itself. A facing yaw of 90
                            // yields 120, 60 and 90.
                            euler3 = euler3 + new Vector3(0, 30, 0);
                            cc.eulerAngles = euler3;
                            GameObject qq = GameObject.Instantiate(gongji7_jianqi, transform.position + new Vector3(0, 0.25f, 0)
                                                   + transform.forward * 2f, cc);
                            qq.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                            euler3 = euler3 + new Vector3(0, -60, 0);
                            cc.eulerAngles = euler3;
                            GameObject qq2 = GameObject.Instantiate(gongji7_jianqi, transform.position + new Vector3(0, 0.25f, 0)
                                                   + transform.forward * 2f, cc);
                            qq2.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                            euler3 = euler3 + new Vector3(0, 30, 0);
                            cc.eulerAngles = euler3;
                            GameObject qq3 = GameObject.Instantiate(gongji7_jianqi, transform.position + new Vector3(0, 0.25f, 0)
                                                   + transform.forward * 2f, cc);
                            qq3.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.5f, 8);
                        euler3 = transform.rotation.eulerAngles;
                        // An extra slash goes to gongji6_2target shifted one unit to the
                        // character's left, minus transform.right, rotated (55, -34.5, 102) from
                        // the facing.
                        euler3 = euler3 + new Vector3(55, -34.5f, 102);
                        cc.eulerAngles = euler3;
                        if (!gameObject.GetComponent<WmCaozuo>().baohuopd)
                        {
                            GameObject.Instantiate(gongji1_1, gongji6_2target.transform.position - transform.right, cc);
                        }
                        else
                        {
                            GameObject.Instantiate(gongji1_1_zise, gongji6_2target.transform.position - transform.right, cc);
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji07"].time < 0.66f) || ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.85f
                             && gameObject.GetComponent<Animation>()["gongji07"].time < 1.35f)) || (gameObject.GetComponent<Animation>()["gongji07"].time > 1.55f))
                    {
                        chufa = false;
                    }
                    break;
                // attack8 reads the gongji09 clip, the same clip name as attack9. It spawns
                // heidong at 0.2–0.4 s and dust at 1.58–1.8 s, and its alpha cutoff is 2 s.
                case WmAttack.Hero_Attack.attack8:
                    if (gameObject.GetComponent<Animation>()["gongji09"].time < 2f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.2f
                        && gameObject.GetComponent<Animation>()["gongji09"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        // heidong appears 0.58 up, 1 ahead and 0.38 to the right, with the bare
                        // facing.
                        GameObject heidong1 = GameObject.Instantiate(heidong, transform.position + new Vector3(0, 0.58f, 0)
                                               + transform.forward * 1f + transform.right * 0.38f, cc);
                        // The target reference is copied once at spawn time, so a later change to
                        // WmCaozuo.target does not reach this instance. The prefab must carry
                        // wm_xishou.
                        heidong1.GetComponent<wm_xishou>().target = gameObject.GetComponent<WmCaozuo>().target;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji09"].time > 1.58f
                        && gameObject.GetComponent<Animation>()["gongji09"].time < 1.8f && !chufa)
                    {
                        // Dust 0.5 ahead, latched, with no shake.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 0.5f, cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji09"].time < 0.2f) || (gameObject.GetComponent<Animation>()["gongji09"].time > 0.4f
                             && gameObject.GetComponent<Animation>()["gongji09"].time < 1.58f) || (gameObject.GetComponent<Animation>()["gongji09"].time > 1.8f))
                    {
                        chufa = false;
                    }
                    break;
                // attack9 uses the gongji09 clip. Its one window, 1.66–1.88 s, spawns dust, nuhou,
                // the camera shake (4.3, 6) and a shoubing_shake call.
                case WmAttack.Hero_Attack.attack9:
                    if (gameObject.GetComponent<Animation>()["gongji09"].time < 2f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji09"].time > 1.66f
                        && gameObject.GetComponent<Animation>()["gongji09"].time < 1.88f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 0.5f, cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        // nuhou takes nuhoutarget's position and the bare facing.
                        GameObject.Instantiate(nuhou, nuhoutarget.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.3f, 6);
                        // shoubing_shake.Shake is called statically with (gameObject, 4.5, 0.95);
                        // attack11 and attack12 make the same call.
                        shoubing_shake.Shake(gameObject,4.5f, 0.95f);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji09"].time < 1.66f) || (gameObject.GetComponent<Animation>()["gongji09"].time > 1.88f))
                    {
                        chufa = false;
                    }
                    break;
                // attack10 uses the gongji10 clip. It spawns three yunshishadow drops at 1.2–1.4,
                // 1.9–2.1 and 2.6–2.8 s, each aimed at wherever the target is on that frame; its
                // alpha cutoff is 2 s.
                case WmAttack.Hero_Attack.attack10:
                    if (gameObject.GetComponent<Animation>()["gongji10"].time < 2f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji10"].time > 1.2f
                        && gameObject.GetComponent<Animation>()["gongji10"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(90, 0, 0);
                        cc.eulerAngles = euler3;
                        // The drop point takes x and z from WmCaozuo.target and y from the
                        // character, then adds 3.58 up. A target at (10, 2, 5) with the character
                        // at y 0 gives (10, 3.58, 5). The rotation is the facing pitched +90. A
                        // non-null target is required.
                        GameObject ddd = GameObject.Instantiate(yunshishadow, new Vector3(gameObject.GetComponent<WmCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<WmCaozuo>().target.position.z)
                                                + new Vector3(0, 3.58f, 0), cc);
                        ddd.GetComponent<Wmyunshishadow>().fj = gameObject.GetComponent<WmCaozuo>().target.gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji10"].time > 1.9f
                        && gameObject.GetComponent<Animation>()["gongji10"].time < 2.1f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject ddd = GameObject.Instantiate(yunshishadow, new Vector3(gameObject.GetComponent<WmCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<WmCaozuo>().target.position.z)
                                                + new Vector3(0, 3.58f, 0), cc);
                        ddd.GetComponent<Wmyunshishadow>().fj = gameObject.GetComponent<WmCaozuo>().target.gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji10"].time > 2.6f
                        && gameObject.GetComponent<Animation>()["gongji10"].time < 2.8f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject ddd = GameObject.Instantiate(yunshishadow, new Vector3(gameObject.GetComponent<WmCaozuo>().target.position.x, gameObject.transform.position.y, gameObject.GetComponent<WmCaozuo>().target.position.z)
                                                + new Vector3(0, 3.58f, 0), cc);
                        ddd.GetComponent<Wmyunshishadow>().fj = gameObject.GetComponent<WmCaozuo>().target.gameObject;
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji10"].time < 1.2f) || (gameObject.GetComponent<Animation>()["gongji10"].time > 1.4f
                             && gameObject.GetComponent<Animation>()["gongji10"].time < 1.9f) || (gameObject.GetComponent<Animation>()["gongji10"].time > 2.1f
                                 && gameObject.GetComponent<Animation>()["gongji10"].time < 2.6f) || (gameObject.GetComponent<Animation>()["gongji10"].time > 2.8f))
                    {
                        chufa = false;
                    }
                    break;
                // attack11 uses the gongji11 clip. It has an optional unlatched shunyi pair under
                // gongji11shunyi, then six zhongji hits 0.1 s apart starting at 2.55 s; its alpha
                // cutoff is 3.1 s.
                case WmAttack.Hero_Attack.attack11:
                    if (gameObject.GetComponent<Animation>()["gongji11"].time < 3.1f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 1.58f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 1.78f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji11shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.18f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.38f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji11shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.55f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.62f && !chufa)
                    {
                        // From 2.55 to 2.62 s the sequence opens with chentugongji1_2 dust 0.5
                        // ahead, the camera shake and shoubing_shake, and the first zhongji at
                        // zhongjitarget1.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 0.5f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.2f, 8);
                        shoubing_shake.Shake(gameObject, 4.5f, 0.95f);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget1.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.65f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.72f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        // The hit windows are 0.07 s wide (0.1 s for the last) with 0.03 s gaps.
                        // Each gap is listed in the reset below so that the next window can fire.
                        GameObject.Instantiate(zhongji, zhongjitarget4.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.75f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.82f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget2.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.85f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.92f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget5.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.95f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 3.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget3.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 3.05f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 3.15f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget6.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji11"].time < 1.58f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 1.78f
                             && gameObject.GetComponent<Animation>()["gongji11"].time < 2.18f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.38f
                                 && gameObject.GetComponent<Animation>()["gongji11"].time < 2.55f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.62f
                                     && gameObject.GetComponent<Animation>()["gongji11"].time < 2.65f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.72f
                                         && gameObject.GetComponent<Animation>()["gongji11"].time < 2.75f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.82f
                                             && gameObject.GetComponent<Animation>()["gongji11"].time < 2.85f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.92f
                                                 && gameObject.GetComponent<Animation>()["gongji11"].time < 2.95f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 3.02f
                                                     && gameObject.GetComponent<Animation>()["gongji11"].time < 3.05f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 3.15f))
                    {
                        chufa = false;
                    }
                    break;
                // attack12 uses the gongji11 clip and the same timings as attack11. It has its own
                // shunyi flag, gongji12shunyi, uses markers zhongjitarget12_1 to 12_6 in order,
                // and gives each hit a random yaw.
                case WmAttack.Hero_Attack.attack12:
                    if (gameObject.GetComponent<Animation>()["gongji11"].time < 3.1f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 1.58f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 1.78f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji12shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.18f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.38f && !chufa
                        && gameObject.GetComponent<WmAttack>().gongji12shunyi)
                    {
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.55f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.62f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_2, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 0.5f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.2f, 8);
                        shoubing_shake.Shake(gameObject, 4.5f, 0.95f);
                        euler3 = transform.rotation.eulerAngles;
                        // Random.Range with int arguments excludes the upper bound, so the yaw
                        // offset is a whole number of degrees from 0 to 359.
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_1.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.65f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.72f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_2.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.75f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.82f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_3.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.85f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 2.92f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_4.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.95f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 3.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_5.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 3.05f
                        && gameObject.GetComponent<Animation>()["gongji11"].time < 3.15f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(zhongji, zhongjitarget12_6.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["gongji11"].time < 1.58f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 1.78f
                             && gameObject.GetComponent<Animation>()["gongji11"].time < 2.18f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.38f
                                 && gameObject.GetComponent<Animation>()["gongji11"].time < 2.55f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.62f
                                     && gameObject.GetComponent<Animation>()["gongji11"].time < 2.65f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.72f
                                         && gameObject.GetComponent<Animation>()["gongji11"].time < 2.75f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.82f
                                             && gameObject.GetComponent<Animation>()["gongji11"].time < 2.85f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 2.92f
                                                 && gameObject.GetComponent<Animation>()["gongji11"].time < 2.95f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 3.02f
                                                     && gameObject.GetComponent<Animation>()["gongji11"].time < 3.05f) || (gameObject.GetComponent<Animation>()["gongji11"].time > 3.15f))
                    {
                        chufa = false;
                    }
                    break;
                // fangfan1 has one ground hit at 1.12–1.32 s, gongji1_3 3.88 ahead with the heavy
                // shake, and an alpha cutoff of 1.88 s.
                case WmAttack.Hero_Attack.fangfan1:
                    if (gameObject.GetComponent<Animation>()["fangfan1"].time < 1.88f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["fangfan1"].time > 1.12f
                        && gameObject.GetComponent<Animation>()["fangfan1"].time < 1.32f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(0, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(gongji1_3, transform.position + new Vector3(0, -0.6f, 0)
                                               + transform.forward * 3.88f, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.6f, 9);
                    }
                    else if ((gameObject.GetComponent<Animation>()["fangfan1"].time < 1.12f) || (gameObject.GetComponent<Animation>()["fangfan1"].time > 1.32f))
                    {
                        chufa = false;
                    }
                    break;
                // fangfan2 only manages pofangcaizhi1, with a cutoff of 10.88 s. It spawns nothing
                // and leaves chufa unchanged throughout.
                case WmAttack.Hero_Attack.fangfan2:
                    if (gameObject.GetComponent<Animation>()["fangfan2"].time < 10.88f)
                    {
                        pofangcaizhi1.SetActive(true);
                        if (zhuangtai.shijianzanting == 1)
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
                            }
                        }
                        else
                        {
                            if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                            }
                        }
                    }
                    else
                    {
                        pofangcaizhi1.SetActive(false);
                        if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                    }
                    break;
                // The plain dodges duoshan_you, duoshan_zuo and duoshan_qian each drop one latched
                // dust 1 ahead between 0.1 and 0.25 s. duoshan_hou uses 0.15–0.3 s and places the
                // dust 3 behind.
                case WmAttack.Hero_Attack.duoshan_you:
                    if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.1f
                        && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.1f) || (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.25f))
                    {
                        chufa = false;
                    }
                    break;
                // Three overlapping rules run on the duoshan_you clip. shunyiobj are hidden on
                // every frame in 0.12–0.25 s. A latched burst at 0.05–0.25 s spawns dust plus two
                // flashes. A latched burst at 0.5–0.6 s repeats the flashes and shows shunyiobj
                // again.
                case WmAttack.Hero_Attack.duoshan_youshunyi:
                    // This hide sits outside the else-if chain and ignores chufa, so it repeats on
                    // each frame of its window.
                    if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.12f && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.25f)
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.05f
                        && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                              + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        euler3 = transform.rotation.eulerAngles;
                        // (-90, 90, 0) pitches this flash like the others and also turns it 90
                        // degrees of yaw from the facing. The second flash has no yaw offset.
                        euler3 = euler3 + new Vector3(-90, 90, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.5f
                        && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.6f && !chufa)
                    {
                        // From 0.5 to 0.6 s the flash pair repeats and shunyiobj reappear. The
                        // trails are handled separately by the shanxiantuoweitime hold above.
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 90, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.05f) || (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.25f
                             && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.5f) || (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.6f))
                    {
                        chufa = false;
                    }
                    break;
                // Same single dust window as duoshan_you, read from the duoshan_zuo clip.
                case WmAttack.Hero_Attack.duoshan_zuo:
                    if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.1f
                        && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.1f) || (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.25f))
                    {
                        chufa = false;
                    }
                    break;
                // Same three rules as duoshan_youshunyi, read from the duoshan_zuo clip.
                case WmAttack.Hero_Attack.duoshan_zuoshunyi:
                    if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.12f && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.25f)
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.05f
                        && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                               + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 90, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.5f
                        && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 90, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.05f) || (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.25f
                             && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.5f) || (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.6f))
                    {
                        chufa = false;
                    }
                    break;
                case WmAttack.Hero_Attack.duoshan_hou:
                    if (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.15f
                        && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        // Minus forward places the dust 3 units behind the character; at the
                        // origin facing +z it lands at (0, 0.2, -3).
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                              + new Vector3(0, 0.2f, 0) - transform.forward * 3, cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.15f) || (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.3f))
                    {
                        chufa = false;
                    }
                    break;
                // In the back shunyi dodge the latched window starts at 0.1 s, not 0.05, and
                // spawns only the straight flash. The second burst at 0.5–0.6 s is skipped while
                // yinshenpd is set, and shunyiobj then stay hidden.
                case WmAttack.Hero_Attack.duoshan_houshunyi:
                    if (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.12f && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.25f)
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.1f
                        && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                              + new Vector3(0, 0.2f, 0) - transform.forward * 3, cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.5f
                        && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.6f && !chufa && !gameObject.GetComponent<WmCaozuo>().yinshenpd)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.1f) || (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.3f
                             && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.5f) || (gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.6f))
                    {
                        chufa = false;
                    }
                    break;
                case WmAttack.Hero_Attack.duoshan_qian:
                    if (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.1f
                        && gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                              + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.1f) || (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.25f))
                    {
                        chufa = false;
                    }
                    break;
                // The front shunyi dodge works like the side ones but spawns one straight flash
                // per burst and has no yinshenpd check.
                case WmAttack.Hero_Attack.duoshan_qianshunyi:
                    if (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.12f && gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.25f)
                    {
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(false);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.05f
                        && gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.25f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = new Vector3(270, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(chentugongji1_3, transform.position
                                              + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.5f
                        && gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 euler3 = transform.rotation.eulerAngles;
                        euler3 = euler3 + new Vector3(-90, 0, 0);
                        cc.eulerAngles = euler3;
                        GameObject.Instantiate(shunyi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        for (int i = 0; i < shunyiobj.Length; i++)
                        {
                            shunyiobj[i].SetActive(true);
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.05f) || (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.25f
                             && gameObject.GetComponent<Animation>()["duoshan_qian"].time < 0.5f) || (gameObject.GetComponent<Animation>()["duoshan_qian"].time > 0.6f))
                    {
                        chufa = false;
                    }
                    break;
            }
        }
        else if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit)
        {
            // Only the die hit state spawns anything; other hit states leave chufa as it is.
            if (gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.die)
            {
                // From 0.06 to 0.2 s of the die clip: dietexiao and dust appear behind the
                // character, the shake (2.5, 6) runs, and baohuopd is cleared. On the next frame
                // the fire group switches off and the _nofire meshes return.
                if (gameObject.GetComponent<Animation>()["die"].time > 0.06f
                    && gameObject.GetComponent<Animation>()["die"].time < 0.2f && !chufa)
                {
                    chufa = true;
                    Vector3 euler3 = transform.rotation.eulerAngles;
                    euler3 = euler3 + new Vector3(0, 0, 0);
                    cc.eulerAngles = euler3;
                    // dietexiao sits 0.58 up and one unit behind, with the bare facing. The dust
                    // after it adds 270 of pitch to the facing instead of using the fixed world
                    // (270, 0, 0) used elsewhere.
                    GameObject.Instantiate(dietexiao, transform.position + new Vector3(0, 0.58f, 0) - transform.forward * 1f, cc);
                    euler3 = transform.rotation.eulerAngles;
                    euler3 = euler3 + new Vector3(270, 0, 0);
                    cc.eulerAngles = euler3;
                    GameObject.Instantiate(chentugongji1_3, transform.position
                                          + new Vector3(0, 0.18f, 0) - transform.forward * 1, cc);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    gameObject.GetComponent<WmCaozuo>().baohuopd = false;
                }
                else if ((gameObject.GetComponent<Animation>()["die"].time < 0.06f) || gameObject.GetComponent<Animation>()["die"].time > 0.2f )
                {
                    chufa = false;
                }
            }
        }
        else if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runqianman)
        {
            // runqianman steps on the zouqian clip: the right foot (youjiao_target) at 0.06–0.25 s
            // and the left foot at 0.7–0.85 s. Each step spawns 0.26 below its foot marker and
            // 0.18 ahead.
            if (gameObject.GetComponent<Animation>()["zouqian"].time > 0.06f
                && gameObject.GetComponent<Animation>()["zouqian"].time < 0.25f && !chufa)
            {
                chufa = true;
                Vector3 euler3 = transform.rotation.eulerAngles;
                euler3 = euler3 + new Vector3(0, 0, 0);
                cc.eulerAngles = euler3;
                GameObject.Instantiate(run_walk, youjiao_target.transform.position + new Vector3(0, -0.26f, 0)
                                      + transform.forward * 0.18f, cc);
            }
            else if (gameObject.GetComponent<Animation>()["zouqian"].time > 0.7f
                && gameObject.GetComponent<Animation>()["zouqian"].time < 0.85f && !chufa)
            {
                chufa = true;
                Vector3 euler3 = transform.rotation.eulerAngles;
                euler3 = euler3 + new Vector3(0, 0, 0);
                cc.eulerAngles = euler3;
                GameObject.Instantiate(run_walk, zuojiao_target.transform.position + new Vector3(0, -0.26f, 0)
                                      + transform.forward * 0.18f, cc);
            }
            else if (gameObject.GetComponent<Animation>()["zouqian"].time < 0.06f || (gameObject.GetComponent<Animation>()["zouqian"].time > 0.25f
                && gameObject.GetComponent<Animation>()["zouqian"].time < 0.7f) || gameObject.GetComponent<Animation>()["zouqian"].time > 0.85f)
            {
                chufa = false;
            }
        }
        else if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runqian
            || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runqiankuai
            || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runzuo
            || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runyou)
        {
            // The four run states all read the runqian clip: the left foot at 0.06–0.25 s and the
            // right foot at 0.45–0.6 s. These steps are pushed 0.58 ahead instead of 0.18.
            if (gameObject.GetComponent<Animation>()["runqian"].time > 0.06f
                && gameObject.GetComponent<Animation>()["runqian"].time < 0.25f && !chufa)
            {
                chufa = true;
                Vector3 euler3 = transform.rotation.eulerAngles;
                euler3 = euler3 + new Vector3(0, 0, 0);
                cc.eulerAngles = euler3;
                GameObject.Instantiate(run_walk, zuojiao_target.transform.position + new Vector3(0, -0.26f, 0)
                                      + transform.forward * 0.58f, cc);
            }
            else if (gameObject.GetComponent<Animation>()["runqian"].time > 0.45f
                && gameObject.GetComponent<Animation>()["runqian"].time < 0.6f && !chufa)
            {
                chufa = true;
                Vector3 euler3 = transform.rotation.eulerAngles;
                euler3 = euler3 + new Vector3(0, 0, 0);
                cc.eulerAngles = euler3;
                GameObject.Instantiate(run_walk, youjiao_target.transform.position + new Vector3(0, -0.26f, 0)
                                      + transform.forward * 0.58f, cc);
            }
            else if (gameObject.GetComponent<Animation>()["runqian"].time < 0.06f || (gameObject.GetComponent<Animation>()["runqian"].time > 0.25f
                && gameObject.GetComponent<Animation>()["runqian"].time < 0.45f) || gameObject.GetComponent<Animation>()["runqian"].time > 0.6f)
            {
                // The gaps below 0.06, from 0.25 to 0.45 and above 0.6 rearm the latch, so each
                // step spawns once per pass through its window.
                chufa = false;
            }
        }
    }
}
