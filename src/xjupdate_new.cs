/*
 * Sets up the MouseLookcc camera on xjtarget when an object named fj enters this trigger. On entry
 * it saves the camera's current position point, rotation point and mode, applies this trigger's
 * settings, and shows, hides or destroys the listed objects. With guaiwuchuchang set, entry also
 * starts a timed sequence: the camera follows guaiwutarget and Update holds fj idle while timegaga
 * counts down. At 2 or below, Update restores the saved camera settings and control, then destroys
 * or deactivates this object. It may also show a replay prompt, end-of-sequence UI and drops.
 * Start must resolve fj, fj_obj, fl_obj and xjtarget before any of this runs.
 */
using UnityEngine;
using DG.Tweening;

public class xjupdate_new : MonoBehaviour
{
    /// <summary>
    /// Copied into the static MouseLookcc.lookcc on entry, unless that is already 3.
    /// </summary>
    public int lookcc = 1;//镜头跟随的模式
    public float xiangjibili = 2f;//相机跟随比例倍率
    public GameObject xjtarget;//镜头跟随目标
    /// <summary>
    /// Update counts this down only while st is true. At 2 or below the sequence ends, so the
    /// default of 8 holds the camera for about 6 seconds.
    /// </summary>
    public float timegaga = 8f;//镜头时间计算
    /// <summary>
    /// Captured from timegaga in Start, so a notone trigger can reset its countdown for another
    /// run.
    /// </summary>
    float timegagaold = 8f;//初始时间的大小
    /// <summary>
    /// Saved on entry and restored when the sequence ends, except that a saved 2 comes back as 1.
    /// </summary>
    int lookcc_old = 1;//进入前的镜头模式
    public bool looknpcpd = false;//是否是看NPC的镜头
    public GameObject boss;//镜头朝向的boss
    public GameObject xiangjipos;//镜头的位置点
    public GameObject xiangjirot;//镜头的旋转点
    public float moveguodu;//镜头移动过度时间
    public float roteguodu;//镜头旋转过度时间
    public GameObject fj;//镜头跟随的主角
    /// <summary>
    /// Set in Start. Update and OnTriggerEnter point fj at fl_obj when zhuangtai.fjwuqi is 4, and
    /// at fj_obj otherwise.
    /// </summary>
    GameObject fj_obj;//主角的主模型
    GameObject fl_obj;//主角的防御模型
    /// <summary>
    /// When true, entry starts the timed sequence in Update; otherwise entry only applies the
    /// camera settings and object changes.
    /// </summary>
    public bool guaiwuchuchang;
    public GameObject guaiwutarget;//怪物出场时镜头跟随的目标
    /// <summary>
    /// Only overwritten when MouseLookcc holds a non-null xiangjipos1, so a null never replaces an
    /// earlier saved pair.
    /// </summary>
    GameObject xiangjipos1_old;//镜头跟随的位置，old变量是记录一下以前的状态，返回初始状态
    GameObject xiangjirot1_old;//镜头跟随的旋转，old变量是记录一下以前的状态，返回初始状态
    /// <summary>
    /// Set only by a guaiwuchuchang entry and cleared only on the notone path.
    /// </summary>
    bool st = false;//是否触发了常规机关
    public bool tanchucaidan = false;//结束后弹出重新体验的菜单
    public bool tanchucaidan_xuegong = false;
    public bool tanchucaidan_leitai = false;
    public GameObject shengcheng_over;//该机关可能会对应的UI
    public GameObject destory_over;//该机关可能会对应的UI
    public GameObject shengcheng;
    public GameObject[] wupinshuzu;//竹林掉落物
    public GameObject[] activtrue;
    public GameObject[] activfalse;
    public GameObject[] destoryobj;
    public GameObject yanjiang;
    /// <summary>
    /// When false, the object is destroyed when the sequence ends; when true, it is reset and
    /// deactivated instead.
    /// </summary>
    public bool notone = false;

    // Start is called before the first frame update
    void Start()
    {
        // Fields set in the Inspector take precedence over the name lookups here.
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        //找到角色的主模型和防御模型，主要用来镜头跟随，再就是判断镜头跟随时的主角
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model == true)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model == true)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        if (xjtarget == null)
        {
            xjtarget = GameObject.Find("target");
        }

        timegagaold = timegaga;
    }

    // Update is called once per frame
    void Update()
    {
        //判断吸镜头跟随的主角
        if (zhuangtai.fjwuqi == 4)
        {
            // Keeps fj on the model that matches the current fjwuqi every frame, so the hold and
            // restore steps below act on the model in use.
            if (fj != fl_obj)
            {
                //主角切换
                fj = fl_obj;
            }
        }
        else
        {
            //主角切换
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }

        //常规机关
        if (st == true)
        {
            // With st false, Update does nothing beyond the swap above.
            timegaga -= Time.deltaTime;//镜头跟随相机计时
            // If fj is hit, other than in the tuijiguan, tuijiguanxunhuan, tuimen or default hit
            // states, the countdown is cut to 2. The else branch below then ends the sequence in
            // this same frame.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.tuijiguan && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.tuijiguanxunhuan && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.tuimen && fj.GetComponent<PersonHit_nan1>().state != default(PersonHit_nan1.Hero_Hit) && timegaga > 2)
            {
                timegaga = 2;//如果主角挨打，镜头跟随相机时间快进
            }
            // While the countdown is above 2, fj is held: forward movement is zeroed, and outside
            // the hit state it is forced to idle on the ground or to jumpdaiji in the air.
            if (timegaga > 2)
            {
                //主角状态
                fj.GetComponent<PersonAnimation_nan1>().movez = 0;
                if (fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                {
                    if (fj.GetComponent<CharacterController>().isGrounded)
                    {
                        // Every frame while grounded, attacking is stopped and the idle state and
                        // clip are reapplied, which overrides any state set by input.
                        fj.GetComponent<PersonAttack_nan1>().stop = true;
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                        if (zhuangtai.fjwuqi ==1)
                        {
                            // If all the listed shipin flags are zero, the first idle clip plays.
                            // If only the 30, 31 and 32 groups are all zero, the mm clip plays. If
                            // any of those groups is set, the looping clip below plays.
                            if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                            {

                                fj.GetComponent<Animation>().CrossFade("jian_daiji");
                            }
                            else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("jian_daijimm");
                            }
                            else
                            {
                                // The clip is kept cycling by hand. A time past the length is
                                // pulled back by one length: with a length of 3, a time of 3.4
                                // becomes 0.4. A time between 1.85 and 2 jumps to 2, which skips
                                // that stretch.
                                fj.GetComponent<Animation>().CrossFade("jian_daijinvjisi", 0.2f);
                                if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > fj.GetComponent<Animation>()["jian_daijinvjisi"].length)
                                {
                                    fj.GetComponent<Animation>()["jian_daijinvjisi"].time -= fj.GetComponent<Animation>()["jian_daijinvjisi"].length;
                                }
                                if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["jian_daijinvjisi"].time < 2)
                                {
                                    fj.GetComponent<Animation>()["jian_daijinvjisi"].time = 2;
                                }
                            }
                        }
                        else if (zhuangtai.fjwuqi ==4)
                        {
                            // fjwuqi 4 uses a single idle clip with no flag checks.
                            fj.GetComponent<Animation>().CrossFade("daiji");
                        }
                        else 
                        { 
                            // Same three-way flag selection as the fjwuqi 1 branch, using the
                            // beiwuqi clips.
                            if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daiji");
                            }
                            else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daijimm");
                            }
                            else
                            {
                                // Wrapped and skipped the same way as jian_daijinvjisi above.
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi", 0.2f);
                                if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length)
                                {
                                    fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time -= fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length;
                                }
                                if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time < 2)
                                {
                                    fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time = 2;
                                }
                            }
                        }
                    }
                    else if (fj.GetComponent<PersonAnimation_nan1>().state != default(PersonAnimation_nan1.Hero_State))
                    {
                        // In the air, only a non-default state is replaced with jumpdaiji.
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                    }
                }
            }
            else if (timegaga <= 2)
            {
                // The sequence ends here. The camera follows fj again with this trigger's
                // transition times and ratio, plus the saved position and rotation points if any
                // were recorded.
                xjtarget.GetComponent<MouseLookcc>().person = fj;
                if (xiangjipos1_old != null) { xjtarget.GetComponent<MouseLookcc>().xiangjipos1 = xiangjipos1_old; xjtarget.GetComponent<MouseLookcc>().xiangjirot1 = xiangjirot1_old; }
                xjtarget.GetComponent<MouseLookcc>().moveguodu = moveguodu;
                xjtarget.GetComponent<MouseLookcc>().roteguodu = roteguodu;
                xjtarget.GetComponent<MouseLookcc>().xiangjibili = xiangjibili;
                // A saved 2 becomes 1; any other saved mode, including 3, is restored as it was.
                if (lookcc_old != 2)
                {
                    MouseLookcc.lookcc = lookcc_old;
                }
                else
                {
                    MouseLookcc.lookcc = 1;
                }
                // Turns control back on and clears both dialog flags, whichever of the two was set
                // on entry.
                fj.GetComponent<caozuo_nan1>().enabled = true;
                fj.GetComponent<PersonAnimation_nan1>().enabled = true;
                fj.GetComponent<PersonAttack_nan1>().stop = false;
                zhuangtai.duihuapd = false;
                zhuangtai.duihuapd_net = false;
                // Destroy takes effect at the end of the frame, so the rest of this block still
                // runs.
                if (notone == false)
                {
                    Destroy(gameObject);//相机
                }
                else
                {
                    // Resetting the countdown and st means that if this object is active again, a
                    // new entry starts a fresh sequence.
                    timegaga = timegagaold;
                    st = false;
                    gameObject.SetActive(false);//相机
                }
                // Each replay prompt sets ui and QTEpd while it is shown. Its callback touches
                // only static state and scene loading, so it does not depend on this component
                // still existing. Button 1 resets values and loads a scene; button 2 only clears
                // the two flags.
                if (tanchucaidan == true)
                {
                    zhuangtai.ui = true;
                    zhuangtai.QTEpd = true;
                    ralretix.MsgBoxMgr.ShowMsg_1or2Btn("是否重新体验《嗜血印》？", false, (int n) =>
                    {
                        if (n == 1)
                        {
                            zhuangtai.ui = false;
                            zhuangtai.QTEpd = false;
                            // The main replay also resets the save-related values and calls
                            // SaveGameProgress(0) before loading its scene.
                            cundang_deng.cundangpd = false;
                            cundang_deng.cundang_cishu = 1;
                            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                            zhuangtai.hejiucishu = 0;
                            zhuangtai.pingjia_siwang = 0;
                            zhuangtai.dudangpd = true;
                            ralretix.HeroProperty.SaveGameProgress(0);
                            UnityEngine.SceneManagement.SceneManager.LoadScene("load_xu");
                        }
                        else if (n == 2)
                        {
                            zhuangtai.ui = false; zhuangtai.QTEpd = false;
                        }
                    });
                }
                // Same prompt pattern, but button 1 only refills life_nan1 before loading.
                if (tanchucaidan_xuegong == true)
                {
                    zhuangtai.ui = true;
                    zhuangtai.QTEpd = true;
                    ralretix.MsgBoxMgr.ShowMsg_1or2Btn("是否重新体验血宫模式？", false, (int n) =>
                    {
                        if (n == 1)
                        {
                            zhuangtai.ui = false;
                            zhuangtai.QTEpd = false;
                            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                            UnityEngine.SceneManagement.SceneManager.LoadScene("load_xuegong1");
                        }
                        else if (n == 2)
                        {
                            zhuangtai.ui = false; zhuangtai.QTEpd = false;
                        }
                    });
                }
                // Same pattern as the prompt above, with a different scene.
                if (tanchucaidan_leitai == true)
                {
                    zhuangtai.ui = true;
                    zhuangtai.QTEpd = true;
                    ralretix.MsgBoxMgr.ShowMsg_1or2Btn("是否重新体验踢馆模式？", false, (int n) =>
                    {
                        if (n == 1)
                        {
                            zhuangtai.ui = false;
                            zhuangtai.QTEpd = false;
                            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                            UnityEngine.SceneManagement.SceneManager.LoadScene("load_leitai");
                        }
                        else if (n == 2)
                        {
                            zhuangtai.ui = false; zhuangtai.QTEpd = false;
                        }
                    });
                }
                // Optional end-of-sequence UI: shengcheng_over is shown and destory_over is
                // destroyed, each only if assigned.
                if (shengcheng_over != null)
                { shengcheng_over.SetActive(true); }//提示UI界面
                if (destory_over != null)
                { Destroy(destory_over); }//提示UI界面
                // Each zhulin_zhanji threshold that is reached spawns one random wupinshuzu
                // element at its own offset above this object. For example, a value of 16 reaches
                // 5 and 15 and spawns two drops, plus one more if it also reaches
                // zhulinroubo_luoji.shouweizhanji.
                if (wupinshuzu != null)
                {
                    if (zhuangtai.zhulin_zhanji >= 5 && wupinshuzu.Length!=0)
                    {
                        // With int arguments, Random.Range excludes the upper bound, so any index
                        // from 0 to Length - 1 can be chosen.
                        Instantiate(wupinshuzu[Random.Range(0, wupinshuzu.Length)], gameObject.transform.position + new Vector3(0.25f, 1.15f, 0.15f), gameObject.transform.rotation);
                    }
                    if (zhuangtai.zhulin_zhanji >= 15 && wupinshuzu.Length != 0)
                    {
                        Instantiate(wupinshuzu[Random.Range(0, wupinshuzu.Length)], gameObject.transform.position + new Vector3(0.25f, 1.15f, -0.15f), gameObject.transform.rotation);
                    }
                    if (zhuangtai.zhulin_zhanji >= 22 && wupinshuzu.Length != 0)
                    { 
                        Instantiate(wupinshuzu[Random.Range(0, wupinshuzu.Length)], gameObject.transform.position + new Vector3(-0.25f, 1.15f, 0.15f), gameObject.transform.rotation);
                    }
                    if (zhuangtai.zhulin_zhanji >= 30 && wupinshuzu.Length != 0)
                    { 
                        Instantiate(wupinshuzu[Random.Range(0, wupinshuzu.Length)], gameObject.transform.position + new Vector3(0f, 1.05f, 0f), gameObject.transform.rotation); 
                    }
                    // The non-zero check stops a value of 0 from spawning a drop here when
                    // shouweizhanji is 0 or below.
                    if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji != 0 && wupinshuzu.Length != 0)
                    { 
                        Instantiate(wupinshuzu[Random.Range(0, wupinshuzu.Length)], gameObject.transform.position + new Vector3(-0.25f, 0.915f, -0.15f), gameObject.transform.rotation);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs every physics step while fj is inside, reapplying the activtrue and activfalse changes
    /// for as long as it stays.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")//男主
        {
            if (activtrue.Length != 0)
            {
                for (int i = 0; i < activtrue.Length; i++)
                {
                    if (activtrue[i] != null)
                    {
                        // Terrain is shown or hidden through its draw flags rather than SetActive,
                        // so its GameObject stays active.
                        if (activtrue[i].GetComponent<Terrain>() != null)
                        {
                            activtrue[i].GetComponent<Terrain>().drawHeightmap = true;
                            activtrue[i].GetComponent<Terrain>().drawTreesAndFoliage = true;
                        }
                        else
                        {
                            // Checking activeSelf first means SetActive is only called when the
                            // state actually changes.
                            if (activtrue[i].activeSelf == false)
                            {
                                activtrue[i].SetActive(true);
                            }
                        }
                    }
                }
            }
            if (activfalse.Length != 0)
            {
                for (int i = 0; i < activfalse.Length; i++)
                {
                    if (activfalse[i] != null)
                    {
                        if (activfalse[i].GetComponent<Terrain>() != null)
                        {
                            activfalse[i].GetComponent<Terrain>().drawHeightmap = false;
                            activfalse[i].GetComponent<Terrain>().drawTreesAndFoliage = false;
                        }
                        else
                        {
                            if (activfalse[i].activeSelf == true)
                            {
                                activfalse[i].SetActive(false);
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")//男主
        {
            // Physics callbacks run before Update within a frame, so this swap makes sure fj
            // matches fjwuqi before it is handed to the camera.
            if (zhuangtai.fjwuqi == 4)
            {
                if (fj != fl_obj)
                {
                    //主角切换
                    fj = fl_obj;
                }
            }
            else
            {
                //主角切换
                if (fj != fj_obj)
                {
                    fj = fj_obj;
                }
            }
            // Saves the camera's current points and mode so Update can restore them when the
            // sequence ends.
            if (xjtarget.GetComponent<MouseLookcc>().xiangjipos1 != null) { xiangjipos1_old = xjtarget.GetComponent<MouseLookcc>().xiangjipos1; xiangjirot1_old = xjtarget.GetComponent<MouseLookcc>().xiangjirot1; }
            lookcc_old = MouseLookcc.lookcc;
            // A current mode of 3 is kept, although lookcc_old still records it; any other mode is
            // replaced by this trigger's lookcc.
            if (MouseLookcc.lookcc != 3)
            {
                //样式转换
                MouseLookcc.lookcc = lookcc;
            }

            // bossrot is only overwritten when boss is assigned; otherwise the previous target
            // stays.
            if (boss != null)
            {
                xjtarget.GetComponent<MouseLookcc>().bossrot = boss;
            }
            xjtarget.GetComponent<MouseLookcc>().xiangjipos1 = xiangjipos;
            xjtarget.GetComponent<MouseLookcc>().xiangjirot1 = xiangjirot;
            xjtarget.GetComponent<MouseLookcc>().looknpcpd = looknpcpd;
            xjtarget.GetComponent<MouseLookcc>().moveguodu = moveguodu;
            xjtarget.GetComponent<MouseLookcc>().roteguodu = roteguodu;
            xjtarget.GetComponent<MouseLookcc>().xiangjibili = xiangjibili;
            // Control is turned on here. With guaiwuchuchang, the hold in Update then overrides
            // movement and state each frame.
            fj.GetComponent<caozuo_nan1>().enabled = true;
            fj.GetComponent<PersonAttack_nan1>().enabled = true;
            fj.GetComponent<PersonAttack_nan1>().stop = false;
            xjtarget.GetComponent<MouseLookcc>().person = fj;//相机
            // Starts the sequence. st turns on the countdown in Update, and the camera follows
            // guaiwutarget at speed 1.1 instead of 10. fj's weapon collider is switched off, and
            // the dialog flag for a networked or local game is set.
            if (guaiwuchuchang == true)
            {
                st = true;
                xjtarget.GetComponent<MouseLookcc>().person = guaiwutarget;//相机
                xjtarget.GetComponent<MouseLookcc>().movespeed = 1.1f;
                fj.GetComponent<PersonAnimation_nan1>().movez = 0;
                fj.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().enabled = false;
                if (ralretix.NetMgr.isNetGame == false)
                {
                    zhuangtai.duihuapd = true;
                }
                if (ralretix.NetMgr.isNetGame == true)
                {
                    zhuangtai.duihuapd_net = true;
                }
            }
            else
            { xjtarget.GetComponent<MouseLookcc>().movespeed = 10; }
            // shengcheng is activated on entry, while shengcheng_over waits for the end of the
            // sequence.
            if (shengcheng != null)
            {
                if (shengcheng.activeSelf==false)
                {
                    shengcheng.SetActive(true);
                }
            }
            if (activtrue.Length != 0)
            {
                for (int i = 0; i < activtrue.Length; i++)
                {
                    if (activtrue[i] != null)
                    {
                        if (activtrue[i].GetComponent<Terrain>() != null)
                        {
                            activtrue[i].GetComponent<Terrain>().drawHeightmap = true;
                            activtrue[i].GetComponent<Terrain>().drawTreesAndFoliage = true;
                        }
                        else
                        {
                            if (activtrue[i].activeSelf == false)
                            {
                                activtrue[i].SetActive(true);
                            }
                        }
                    }
                }
            }
            if (activfalse.Length != 0)
            {
                for (int i = 0; i < activfalse.Length; i++)
                {
                    if (activfalse[i] != null)
                    {
                        if (activfalse[i].GetComponent<Terrain>()!=null)
                        {
                            activfalse[i].GetComponent<Terrain>().drawHeightmap = false;
                            activfalse[i].GetComponent<Terrain>().drawTreesAndFoliage = false;
                        }
                        else
                        {
                            if (activfalse[i].activeSelf == true)
                            {
                                activfalse[i].SetActive(false);
                            }
                        }
                    }
                }
            }
            // Null entries, including objects already destroyed, which Unity compares equal to
            // null, are skipped.
            if (destoryobj.Length != 0)
            {
                for (int i = 0; i < destoryobj.Length; i++)
                {
                    if (destoryobj[i] != null)
                    {
                        Destroy(destoryobj[i]);
                    }
                }
            }
            // Sets jiangluo on the assigned jiguan_yanjiang component.
            if (yanjiang != null)
            {
                yanjiang.GetComponent<jiguan_yanjiang>().jiangluo = true;
            }
        }
    }
}
