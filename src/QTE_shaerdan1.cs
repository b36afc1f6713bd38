/*
 * Runs a two-stage quick-time event over a cutscene whose camera, boss and four character clips
 * play in step, timing each input window by the fangjin_chenggong clip on nan1. Update collects
 * keyboard or fully pushed stick directions into shujucc and judges them against shuju1 and
 * shuju2. On a miss it plays the matching failure clip with music and blood effects, then rewinds
 * every clip so the cutscene replays from the start. Near the cutscene's end it fades to black
 * through heitouming, hands control to the character named by MouseLookcc.person, activates
 * nextboss and disables itself. OnGUI only draws the state Update leaves, and both methods stop
 * while zhuangtai.ui is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 沙尔丹技能QTE 第一套
/// </summary>
public class QTE_shaerdan1 : MonoBehaviour
{
    /*修改部分*/
    //成功QTE
    public AudioClip muisc_chenggong;
    //失败QTE 格式1
    public AudioClip muisc_shibai1;
    //失败QTE 格式2
    public AudioClip muisc_shibai2;

    public GameObject targetcc;

    public GameObject target;

    public GameObject lh;

    public GameObject fj;

    public GameObject qy;

    public GameObject welnetro;

    public GameObject nextboss;

    public GameObject xiangji;

    public GameObject boss;

    public GameObject nan1;

    public GameObject nan2;

    public GameObject nv2;

    public GameObject nv1;

    /// <summary>
    /// Keys pressed in the current window, one letter per press from w, s, a, d; compared as a
    /// whole string with shuju1 or shuju2, and emptied between windows and on every restart.
    /// </summary>
    private string shujucc = string.Empty;

    private string shuju1 = "w";//设置的按键

    private string shuju2 = "w";//设置的按键  1 为反击 2 为趁他病要他命

    /// <summary>
    /// Set while a window is open and cleared when the window is judged; OnGUI draws the prompt
    /// only while it is true and qtenum matches that window's stage.
    /// </summary>
    private bool anniuxianshipd = false; //要不要显示判定按钮

    /// <summary>
    /// Seconds left to show the success icon; each success sets it to 1.2 and Update counts it down
    /// by Time.deltaTime.
    /// </summary>
    private float chenggongtime = 0f; //成功播放时间

    /// <summary>
    /// While shibai01 or shibai02 is true the cutscene branch is skipped and the matching failure
    /// clip plays until its end raises shibai.
    /// </summary>
    private bool shibai01 = false;//失败按键使用 成功结束

    private bool shibai02 = false;

    public GameObject pingjia;//评价

    public Texture2D hei;//黑的 用于防止切入切出摄像头

    /// <summary>
    /// Zero means the cutscene is still running; the first nonzero value starts the fade, and every
    /// heitouming == 0 check then stops the QTE and failure logic.
    /// </summary>
    private float heitouming = 0f;//黑色透明度

    public GameObject tck;

    /// <summary>
    /// One-frame flag raised when a failure clip finishes; the block near the end of Update uses it
    /// to rewind everything and clears it.
    /// </summary>
    private bool shibai = false;

    /// <summary>
    /// Stage counter: 1 until the first key matches, 2 until the second window is judged a match, 3
    /// afterwards.
    /// </summary>
    private int qtenum = 1;//判断QTE次数

    //设备判断

    private bool lingmu = false;

    /// <summary>
    /// Zero means a held stick direction may add a key; a press makes it nonzero, and it returns to
    /// 0 only when both axes are centered, so holding the stick adds one key.
    /// </summary>
    private float shoubing_antime = 0f;//成功开启距离

    private bool shoubing_xia = false;

    private bool shoubing_shang = false;

    private bool shoubing_zuo = false;

    private bool shoubing_you = false;

    //反应图片

    public Texture2D w;
    public Texture2D s;
    public Texture2D a;
    public Texture2D d;

    public Texture2D tu_timedi;

    public Texture2D tu_time;

    public Texture2D chenggong;

    /// <summary>
    /// touming, pingjiadaxiao and tu_timejian drive the success icon's alpha, the icon's scale and
    /// the timer bar's fill; every judgment resets them to -0.2, 3 and 1 so the next display starts
    /// from the same point.
    /// </summary>
    private float touming = -0.2f;

    private float pingjiadaxiao = 3f;

    private float timemengan;

    private float tu_timejian = 1f;

    // Use this for initialization
    void Start()
    {
        int suijishu = UnityEngine.Random.Range(1, 5);
        if (suijishu == 1)
            shuju1 = "w";
        else if (suijishu == 2)
            shuju1 = "s";
        else if (suijishu == 3)
            shuju1 = "a";
        else if (suijishu == 4)
            shuju1 = "d";

        /*修改部分*/
        shuju1 = "a";

        // Window two collects up to shuju2.Length keys before judging, so a longer string needs
        // that many presses in order.
        shuju2 = "w";

        // These four objects stay inactive for the whole cutscene and are enabled together only
        // when the fade-out completes.
        lh.SetActive(false);
        fj.SetActive(false);
        qy.SetActive(false);
        welnetro.SetActive(false);

        /*修改部分*/
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Pinned to the origin every frame while the cutscene runs; the fade-out end sets another
        // offset just before this object disables itself, so that value is the one left behind.
        target.transform.localPosition = new Vector3(0f, 0f, 0f);

        // Set every frame, so a field of view changed elsewhere lasts at most until the next
        // Update.
        Camera.main.gameObject.GetComponent<Camera>().fieldOfView = 32;

        // While zhuangtai.ui is set the music pauses and nothing else in Update runs, so animation
        // times, input and flags keep their values.
        if (zhuangtai.ui)
        {
            gameObject.GetComponent<AudioSource>().Pause();
            return;
        }
        else if (nv2.GetComponent<Animation>()["qingyue_chenggong"].time > 2 && !gameObject.GetComponent<AudioSource>().isPlaying)
        {
            // Resumes the music after a pause once qingyue_chenggong is past 2 s, since a paused
            // source reports isPlaying as false.
            gameObject.GetComponent<AudioSource>().Play();
        }

        //显示评分
        if (chenggongtime > 0)
        {
            chenggongtime -= Time.deltaTime;
        }
        else
        {
            chenggongtime = 0f;
        }

        //FadeOut场景
        if (heitouming != 0)
        {
            // Once the end of the cutscene makes heitouming nonzero, it grows by zhuangtai.time_ui
            // * 1.5 per frame; OnGUI uses it as the black overlay's alpha.
            heitouming += zhuangtai.time_ui * 1.5f;
        }

        //显示控制部分
        if (heitouming > 0.98f)
        {
            // Past 0.98 the screen is nearly black, so the switch to gameplay happens behind the
            // overlay.
            lh.SetActive(true);
            fj.SetActive(true);
            qy.SetActive(true);
            welnetro.SetActive(true);
            targetcc.GetComponent<MouseLookcc>().enabled = true;
            targetcc.GetComponent<MouseLookcc1>().enabled = true;
            // Only the object whose name matches MouseLookcc.person gets its control component
            // enabled and both attack states reset to attack0; the checks compare exact names.
            if (targetcc.GetComponent<MouseLookcc>().person.name == "lh")
            {
                lh.GetComponent<caozuo_nan2>().enabled = true;
                lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack0;
                lh.GetComponent<PersonAttack_nan2>().state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;
            }
            if (targetcc.GetComponent<MouseLookcc>().person.name == "fj")
            {
                fj.GetComponent<caozuo_nan1>().enabled = true;
                fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            }
            if (targetcc.GetComponent<MouseLookcc>().person.name == "qy")
            {
                qy.GetComponent<caozuo_nv2>().enabled = true;
                qy.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack0;
                qy.GetComponent<PersonAttack_nv2>().state_yushe = PersonAttack_nv2.Hero_Attack_yushe.attack0;
            }
            if (targetcc.GetComponent<MouseLookcc>().person.name == "welnetro")
            {
                welnetro.GetComponent<caozuo_nv1>().enabled = true;
                welnetro.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack0;
                welnetro.GetComponent<PersonAttack_nv1>().state_yushe = PersonAttack_nv1.Hero_Attack_yushe.attack0;
            }

            nextboss.SetActive(true);
            target.transform.localPosition = new Vector3(0.246f, 0.569f, -5.48f);
            // Disabling this object stops its Update and OnGUI, so this hand-off runs once.
            gameObject.SetActive(false);
        }

        //技能结束判定
        else if (!shibai01 && !shibai02 && heitouming == 0)
        {
            /*修改部分*/
            if (nv2.GetComponent<Animation>()["qingyue_chenggong"].time > nv2.GetComponent<Animation>()["qingyue_chenggong"].length - 1.25f - fps.ccyanchi)
            {
                // The cutscene ends at the clip length minus 1.25 s minus fps.ccyanchi; for a 20 s
                // clip with ccyanchi 0 that is 18.75 s. All six clips freeze at speed 0, and
                // return skips the failure and stick code for this frame.
                heitouming += Time.deltaTime;
                xiangji.GetComponent<Animation>()["Camera01_chenggong"].speed = 0f;
                boss.GetComponent<Animation>()["shaerdan_chenggong"].speed = 0f;
                nan1.GetComponent<Animation>()["fangjin_chenggong"].speed = 0f;
                nan2.GetComponent<Animation>()["huangfu_chenggong"].speed = 0f;
                nv2.GetComponent<Animation>()["qingyue_chenggong"].speed = 0f;
                nv1.GetComponent<Animation>()["yeningyi_chenggong"].speed = 0f;
                return;
            }
            else
            {
                //第二次战斗
                xiangji.GetComponent<Animation>().Play("Camera01_chenggong");
                // Play is issued every frame; after the rewind at the end of a failure sets the
                // clip times to 0, these calls replay the cutscene from the start.
                boss.GetComponent<Animation>().Play("shaerdan_chenggong");
                nan1.GetComponent<Animation>().Play("fangjin_chenggong");
                nan2.GetComponent<Animation>().Play("huangfu_chenggong");
                nv2.GetComponent<Animation>().Play("qingyue_chenggong");
                nv1.GetComponent<Animation>().Play("yeningyi_chenggong");
                // Music starts only once fangjin_chenggong is past 0.3 s.
                if (!gameObject.GetComponent<AudioSource>().isPlaying
                    && nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 0.3f)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }

                //QTE1反应命令
                if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 3.5f
                    && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 4.5f)
                {

                    /*修改部分*/
                    //减速效果
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 4.1f)
                    {
                        // Window one runs from 3.5 s to 4.5 s of fangjin_chenggong, and its last
                        // 0.4 s run at 0.3 time scale, which stretches them to about 1.33 s of
                        // real time.
                        Time.timeScale = 0.3f;
                    }
                    else
                    {
                        Time.timeScale = 1f;
                    }

                    anniuxianshipd = true;//显示反应信息
                    // Window one accepts a single key: after any press the string has length 1 and
                    // further input is ignored, so a wrong key cannot be replaced.
                    if (shujucc.Length < 1)
                    {
                        //按键失误问题处理
                        //按键判定
                        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
                        {
                            // Letter keys and arrow keys give the same letters; within one frame
                            // only the first in w, s, a, d order counts.
                            shujucc += "w";
                        }
                        else if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
                        {
                            shujucc += "s";
                        }
                        else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            shujucc += "a";
                        }
                        else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            shujucc += "d";
                        }

                        //手柄判定
                        if (shoubing_shang && shoubing_antime == 0)
                        {
                            // Stick flags come from the end of the previous Update; making
                            // shoubing_antime nonzero stops the same held direction from adding
                            // again.
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "d";
                        }
                    }

                    //按键判定分析
                    if (shuju1 == shujucc)
                    {
                        // A match moves to stage 2 and restores normal speed; the branch keeps
                        // running until 4.5 s with the match still true, so these values are set
                        // again on each frame until the window closes.
                        chenggongtime = 1.2f;
                        qtenum = 2;
                        anniuxianshipd = false;

                        //反应参数调整
                        touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;

                        /*修改部分*/
                        Time.timeScale = 1f;
                    }
                    else if (shujucc.Length > 0)
                    {
                        //按键判定结束，分析
                        if (shuju1.Length == 1)
                        {
                            /*修改部分*/
                            Time.timeScale = 1f;

                            // A wrong key only hides the prompt and restores speed; qtenum stays
                            // 1, so the miss is settled when the window ends at 4.5 s.
                            anniuxianshipd = false;
                            //应对技能结束本来没中
                            //反应参数调整
                            touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }
                        else if (shuju1.Length > shujucc.Length)
                        {
                            //应对技能进行中的按键输入错误
                            if (shujucc[0] != shuju1[0])
                            {
                                /*修改部分*/
                                Time.timeScale = 1f;

                                anniuxianshipd = false;

                                //反应参数调整
                                touming = -0.2f;
                                pingjiadaxiao = 3f;
                                tu_timejian = 1f;
                            }
                        }
                        else
                        {
                            /*修改部分*/
                            Time.timeScale = 1f;

                            //出现判定以外情况
                            anniuxianshipd = false;

                            //反应参数调整
                            touming = -0.2f;
                            pingjiadaxiao = 3f;
                            tu_timejian = 1f;
                        }
                    }
                }

                //判定1QTE结束，如果没中
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 4.5f
                    && qtenum == 1)
                {

                    /*修改部分*/
                    Time.timeScale = 1f;

                    // Reaching 4.5 s still at stage 1, after a wrong key or none, starts failure
                    // one.
                    shibai01 = true;
                    anniuxianshipd = false;
                    //反应参数调整
                    touming = -0.2f;
                    pingjiadaxiao = 3f;

                    tu_timejian = 1f;


                }

                //应对上一个判定超时或者按键错误状况，判定按键清空
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 4f
                    && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 7)
                {
                    // Times up to 4.5 s are caught by the window branch above, so this clears the
                    // stored key between 4.5 and 7 s and window two starts from an empty string.
                    shujucc = string.Empty;
                }

                //反应图标展示
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 9.6f
                    && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 11f
                    && qtenum == 2)
                {

                    /*修改部分*/
                    //减速效果
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 10.7f)
                    {
                        // Window two runs from 9.6 s to 11 s at stage 2, slowed to 0.3 after 10.7
                        // s.
                        Time.timeScale = 0.3f;
                    }
                    else
                    {
                        Time.timeScale = 1f;
                    }

                    anniuxianshipd = true;//显示反应信息
                    // Keys are stored without checking each one; once shuju2.Length keys are in,
                    // the prompt hides and the result waits for 11 s.
                    if (shujucc.Length < shuju2.Length)
                    {
                        //按键失误问题处理
                        //按键判定
                        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
                        {
                            shujucc += "w";
                        }
                        else if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
                        {
                            shujucc += "s";
                        }
                        else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            shujucc += "a";
                        }
                        else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            shujucc += "d";
                        }

                        //手柄判定
                        if (shoubing_shang && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "d";
                        }
                    }
                    else
                    {
                        anniuxianshipd = false;
                    }
                }

                // 判定2QTE结束，如果没中
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 11f
                    && qtenum == 2)
                {

                    // Window two is judged once 11 s is reached: a match moves to stage 3, and any
                    // other string, including an empty one, starts failure two.
                    if (shuju2 == shujucc)
                    {
                        chenggongtime = 1.2f;
                        qtenum = 3;
                        anniuxianshipd = false;

                        //反应参数调整
                        touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;

                        /*修改部分*/
                        Time.timeScale = 1f;

                    }
                    else
                    {
                        /*修改部分*/
                        Time.timeScale = 1f;

                        shibai02 = true;
                        anniuxianshipd = false;

                        //反应参数调整
                        touming = -0.2f;
                        pingjiadaxiao = 3f;
                        tu_timejian = 1f;
                    }
                }

                //应对上一个判定超时或者按键错误状况，判定按键清空
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 11f
                    && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 12f)
                {
                    // At stage 3 the judging branch above no longer matches, so between 11 and 12
                    // s the string is cleared.
                    shujucc = string.Empty;
                }
            }
        }

        // Failure handling also stops once the fade has started.
        if (heitouming == 0)
        {

            //角色镜头和bgm修改
            if (shibai01)
            {
                // After the first switch the clip is no longer muisc_chenggong, so this runs once
                // per failure; failure one's music starts 5 s into muisc_shibai1.
                if (gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    gameObject.GetComponent<AudioSource>().clip = muisc_shibai1;
                    gameObject.GetComponent<AudioSource>().time = 5f;
                    gameObject.GetComponent<AudioSource>().Play();
                }

                // The camera, nan1 and boss blend into shibai_130 over 0.2 s; the calls repeat on
                // each frame while shibai01 holds.
                xiangji.GetComponent<Animation>().CrossFade("shibai_130", 0.2f);
                nan1.GetComponent<Animation>().CrossFade("shibai_130", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shibai_130", 0.2f);
                // Past 2 s into shibai_130 the game runs at 0.7 time scale until the clip's end
                // resets it to 1.
                if (xiangji.GetComponent<Animation>()["shibai_130"].time > 2f)
                {
                    Time.timeScale = 0.7f;
                }
                if (xiangji.GetComponent<Animation>()["shibai_130"].time > 1f
                    && xiangji.GetComponent<Animation>()["shibai_130"].time < 2.6f)
                {
                    // Clip time and deltaTime both follow the time scale, so from 1 s to 2.6 s
                    // this adds about 1.6 × 1.5 = 2.4 to BloodAmount.
                    BleedBehavior.BloodAmount += 1.5f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;
                }
                // Failure one finishes 0.2 s before the end of shibai_130, less fps.ccyanchi:
                // speed and blood are reset, music stops, and shibai triggers the rewind below.
                if (xiangji.GetComponent<Animation>()["shibai_130"].time >
                    xiangji.GetComponent<Animation>()["shibai_130"].length - 0.2f - fps.ccyanchi)
                {
                    shibai01 = false;
                    shibai = true;
                    Time.timeScale = 1f;
                    BleedBehavior.BloodAmount = 0f;
                    gameObject.GetComponent<AudioSource>().Stop();
                }
            }
            else if (shibai02)
            {
                if (gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    gameObject.GetComponent<AudioSource>().clip = muisc_shibai1;
                    gameObject.GetComponent<AudioSource>().time = 10f;
                    gameObject.GetComponent<AudioSource>().Play();
                }

                // Failure two follows the same pattern with shibai_325 on the camera, nan2 and
                // boss, music from 10 s and a 0.2 time scale after 2.7 s.
                xiangji.GetComponent<Animation>().CrossFade("shibai_325", 0.2f);
                nan2.GetComponent<Animation>().CrossFade("shibai_325", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shibai_325", 0.2f);
                if (xiangji.GetComponent<Animation>()["shibai_325"].time > 2.7f)
                {
                    Time.timeScale = 0.2f;
                }
                if (xiangji.GetComponent<Animation>()["shibai_325"].time > 0.5f
                    && xiangji.GetComponent<Animation>()["shibai_325"].time < 2.6f)
                {
                    // From 0.5 s to 2.6 s this adds about 2.1 × 3.6 ≈ 7.6 to BloodAmount.
                    BleedBehavior.BloodAmount += 3.6f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;
                }

                // Failure two finishes 0.1 s before the end of shibai_325, less fps.ccyanchi, with
                // the same resets as failure one.
                if (xiangji.GetComponent<Animation>()["shibai_325"].time >
                    xiangji.GetComponent<Animation>()["shibai_325"].length - 0.1f - fps.ccyanchi)
                {
                    shibai02 = false;
                    shibai = true;
                    Time.timeScale = 1f;
                    BleedBehavior.BloodAmount = 0f;
                    gameObject.GetComponent<AudioSource>().Stop();
                }
            }
        }

        //恢复音乐
        if (shibai)
        {
            // The music clip goes back to muisc_chenggong at 0 without playing; the checks near
            // the top of Update start it again.
            gameObject.GetComponent<AudioSource>().clip = muisc_chenggong;
            gameObject.GetComponent<AudioSource>().time = 0;
            shibai = false;
            tu_timejian = 1f;
            shujucc = string.Empty;
            // All six clips and the stage return to their starting values, so the next frame
            // replays the cutscene and window one from the start.
            xiangji.GetComponent<Animation>()["Camera01_chenggong"].time = 0f;
            boss.GetComponent<Animation>()["shaerdan_chenggong"].time = 0f;
            nan1.GetComponent<Animation>()["fangjin_chenggong"].time = 0f;
            nan2.GetComponent<Animation>()["huangfu_chenggong"].time = 0f;
            nv2.GetComponent<Animation>()["qingyue_chenggong"].time = 0f;
            nv1.GetComponent<Animation>()["yeningyi_chenggong"].time = 0f;
            anniuxianshipd = false;
            qtenum = 1;
        }
        /***************** QTE执行动作判定 ******************/
        //设备判断
        if (Input.GetAxis("Vertical") == -1.0f)
        {
            // A stick flag is set only when an axis reads exactly -1 or 1; the windows read these
            // flags on the next frame.
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1.0f)
        {
            shoubing_shang = true;
        }
        if (Input.GetAxis("Horizontal") == -1.0f)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1.0f)
        {
            shoubing_you = true;
        }
        // Flags and shoubing_antime clear only when both axes read exactly 0, so moving straight
        // from one direction to another without centering adds no new key.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }
    }

    /// <summary>
    /// Draws the prompt and timer bar for the open window, the success icon while chenggongtime is
    /// positive, and the black overlay last; it draws nothing while paused.
    /// </summary>
    void OnGUI()
    {
        //暂停
        if (zhuangtai.ui)
        {
            return;
        }

        //分辨率自适应
        float resolution_big = Screen.width * 1.000f / 1920 * 1f;
        //反应时间显示
        if (anniuxianshipd && qtenum == 1)
        {
            // Sizes scale by Screen.width / 1920, for example 0.667 at 1280 pixels wide. In window
            // one the fill drops from 1 at 0.5 per second.
            if (tu_timejian < 0)
            {
                tu_timejian = 0;
            }
            else
            {
                tu_timejian -= Time.deltaTime * 0.5f;
            }
            // The background bar is drawn at full width; the fill is multiplied by tu_timejian and
            // re-centered, so it shrinks toward the middle.
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * resolution_big - 10 * resolution_big, 32 * resolution_big, tu_timedi.width * resolution_big * 1.5f, tu_timedi.height * resolution_big * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * resolution_big - 10 * resolution_big, 30 * resolution_big, tu_time.width * resolution_big * 1.5f * tu_timejian, tu_time.height * resolution_big * 1.15f), tu_time);
            if (shuju1 == "w")
            {
                // The icon drawn is the one matching shuju1; any other string draws no icon.
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), w);
            }
            else if (shuju1 == "s")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), s);
            }
            else if (shuju1 == "a")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), a);
            }
            else if (shuju1 == "d")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), d);
            }
        }

        //第2波QTE部分
        if (anniuxianshipd && qtenum == 2)
        {
            if (tu_timejian < 0)
            {
                tu_timejian = 0;
            }
            else
            {
                // Window two's fill drops at 0.34 per second, so a full bar lasts about 2.9 s.
                tu_timejian -= Time.deltaTime * 0.34f;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * resolution_big - 10 * resolution_big, 32 * resolution_big, tu_timedi.width * resolution_big * 1.5f, tu_timedi.height * resolution_big * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * resolution_big - 10 * resolution_big, 30 * resolution_big, tu_time.width * resolution_big * 1.5f * tu_timejian, tu_time.height * resolution_big * 1.15f), tu_time);
            if (shuju2 == "w")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), w);
            }
            else if (shuju2 == "s")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), s);
            }
            else if (shuju2 == "a")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), a);
            }
            else if (shuju2 == "d")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2, 70 * resolution_big, w.width * resolution_big * 0.16f, w.height * resolution_big * 0.16f), d);
            }
        }

        //反应结果图标
        if (chenggongtime > 0)
        {
            // The icon fades in from alpha -0.2 at 1.7 × time_ui and shrinks from three times its
            // size at 4.7 × time_ui until it is held at 1.
            GUI.color = new Color(1, 1, 1, touming);
            touming += zhuangtai.time_ui * 1.7f;
            if (pingjiadaxiao > 1)
            {
                pingjiadaxiao -= zhuangtai.time_ui * 4.7f;
            }
            else
            {
                pingjiadaxiao = 1f;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - chenggong.width / 2 + 30 * resolution_big, 100 * resolution_big, chenggong.width * resolution_big * pingjiadaxiao, chenggong.height * resolution_big * pingjiadaxiao), chenggong);
        }

        //黑色部分
        GUI.depth = 10;
        // heitouming is the overlay's alpha, so at 0 the full-screen hei texture is invisible;
        // GUI.depth 10 and this colour are set before the overlay is drawn.
        GUI.color = new Color(1, 1, 1, heitouming);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hei);
    }
}
