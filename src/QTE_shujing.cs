/*
 * Runs a scripted cutscene with four timed input challenges, all timed by the playback position of
 * the fangjin_chenggong clip on nan1. Update plays six success clips together and opens input
 * windows at fixed clip times. It compares the keys collected in shujucc with the expected strings
 * shuju1 to shuju4, then advances qtenum on a match or raises one of shibai01 to shibai04. A
 * raised flag cross-fades to matching failure clips and then sets shibai, which rewinds every
 * success clip and counter so the run restarts at the first challenge. OnGUI reads the flags and
 * timers left by Update to draw the prompt, timer bar, success badge and a black fade, and Update
 * disables this object once that fade passes 1.2.
 */
using UnityEngine;

public class QTE_shujing : MonoBehaviour
{
    public AudioClip muisc_chenggong;
    public AudioClip muisc_shibai1;
    public AudioClip muisc_shibai2;
    public AudioClip muisc_shibai3;
    public AudioClip muisc_shibai4;
    public GameObject target;
    public GameObject caozuonan1;
    public GameObject caozuonan2;
    public GameObject caozuonv2;
    public GameObject dixing;
    public GameObject juqing;
    public GameObject xiangji;
    public GameObject boss;
    public GameObject nan1;
    public GameObject nan2;
    public GameObject nv2;
    public GameObject yunfeng;

    /// <summary>
    /// True while an input window is open. OnGUI draws the timer bar and key prompt for the current
    /// qtenum only while this is set, and every success, miss or full input buffer clears it.
    /// </summary>
    bool anniuxianshipd;

    /// <summary>
    /// Seconds left to show the success badge. It is set to 1.2 on each passed challenge and
    /// counted down in Update with scaled deltaTime, floored at 0.
    /// </summary>
    float chenggongtime;

    /// <summary>
    /// Keys entered in the current window as w/s/a/d letters. The whole string is compared against
    /// the expected one, and it is emptied in the gaps between windows and on restart.
    /// </summary>
    string shujucc=string.Empty;
    /// <summary>
    /// Expected inputs for the four challenges. Start overwrites all four: the first and third
    /// become one random letter, and the second and fourth become fixed runs of w, 8 and 10 long.
    /// </summary>
    string shuju1="w";
    string shuju2="w";
    string shuju3="w";
    string shuju4="w";

    /// <summary>
    /// Set when the matching challenge is missed. The failure block acts on one at a time, checking
    /// 01 to 04 in order, and the success timeline is skipped while any of them is set.
    /// </summary>
    bool shibai01;
    bool shibai02;
    bool shibai03;
    bool shibai04;

    public GameObject pingjia;          
    public Texture2D hei;
    /// <summary>
    /// Alpha of the full-screen black overlay, 0 until the end fade starts. Any nonzero value keeps
    /// growing each frame, and past 1.2 the sequence hands over and disables itself.
    /// </summary>
    float heitouming;
    public GameObject tck;

    /// <summary>
    /// One-frame trigger raised when a failure clip ends; the restart block in Update consumes it
    /// on the same frame.
    /// </summary>
    bool shibai;

    /// <summary>
    /// Number of the challenge currently expected, 1 to 4, and 5 once all are passed. It gates the
    /// failure checks and decides which prompt OnGUI draws.
    /// </summary>
    int qtenum=1;

    public GameObject shitou;

    public GameObject zadi1;
    public GameObject zadi1target;
    public GameObject zadi1target_chenggong;
    public GameObject zadi2target;
    /// <summary>
    /// One-shot latches: each is set to 1 when its effect spawns so the spawn happens once per
    /// window, and cleared afterwards or on restart so a later window can reuse it.
    /// </summary>
    int zadi1num;

    public GameObject fangyu;
    public GameObject fangyu1target;
    public GameObject duikang;
    int fangyu1num;
    int duikangnum;

    public GameObject xueji;
    public GameObject dajitexiao1;
    public GameObject dajitexiao2;
    public GameObject xueji1target;
    public GameObject chazi;
    int xue1num;

    public GameObject quantou;
    public GameObject quantoutarget;
    int quantounum;

    public GameObject firetexiao1;
    public GameObject firetexiao2;
    public GameObject firetexiao3;

    bool lingmu;

    /// <summary>
    /// Scratch rotation shared by every Instantiate call; each spawn first rewrites its eulerAngles
    /// from this object's rotation.
    /// </summary>
    Quaternion cc;

    public Texture2D w;
    public Texture2D s;
    public Texture2D a;
    public Texture2D d;
    public Texture2D tu_timedi;
    public Texture2D tu_time;
    public Texture2D chenggong;

    /// <summary>
    /// Fade-in alpha and scale factor for the success badge. Every closed window resets them to
    /// -0.2 and 3, so the next badge starts transparent and three times its size.
    /// </summary>
    float touming=-0.2f;
    float pingjiadaxiao=3f;

    /// <summary>
    /// Gamepad direction flags, set when an axis reads exactly ±1 and cleared only when both axes
    /// are back at exactly 0. shoubing_antime turns nonzero once a push is used, so one push enters
    /// one key.
    /// </summary>
    bool shoubing_xia;
    bool shoubing_shang;
    bool shoubing_zuo;
    bool shoubing_you;
    float shoubing_antime;

    /// <summary>
    /// Timer bar fill, going from 1 down to 0. OnGUI drains it, and it is refilled to 1 whenever a
    /// window closes.
    /// </summary>
    float tu_timejian=1f;
    /// <summary>
    /// Blink phase for the W prompt in the multi-press challenges.
    /// </summary>
    float timemengan;

    void Start()
    {
        // Random.Range with int bounds excludes the upper bound, so the value is 1 to 4 and every
        // branch is reachable. This local a hides the texture field of the same name only inside
        // Start.
        int a = Random.Range(1,5);
        if (a == 1)
        {
            shuju1 = "w";
        }
        else if (a == 2)
        {
            shuju1 = "s";
        }
        else if (a == 3)
        {
            shuju1 = "a";
        }
        else if (a == 4)
        {
            shuju1 = "d";
        }
        // The second challenge always expects eight presses of W or gamepad up.
        shuju2 = "wwwwwwww";
        int b = Random.Range(1, 5);
        if (b == 1)
        {
            shuju3 = "w";
        }
        else if (b == 2)
        {
            shuju3 = "s";
        }
        else if (b == 3)
        {
            shuju3 = "a";
        }
        else if (b == 4)
        {
            shuju3 = "d";
        }
        // The fourth challenge expects ten.
        shuju4 = "wwwwwwwwww";

        // Hidden at start. Of these, only caozuonv2 is enabled again in this class, at the
        // hand-over when the end fade completes.
        caozuonan1.SetActive(false);
        caozuonan2.SetActive(false);
        caozuonv2.SetActive(false);

        dixing.SetActive(false);

        shitou.SetActive(false);

        // Starts the audio one second in; the restart after a failure seeks to the same point.
        this.gameObject.GetComponent<AudioSource>().time = 1f;
    }

    void Update()
    {
        // Forced every frame, so any other change to target's local position or the main camera's
        // field of view is overridden.
        target.transform.localPosition = new Vector3(0,0,0);
        Camera.main.gameObject.GetComponent<Camera>().fieldOfView = 32f;

        // While zhuangtai.ui is set, the rest of the update is skipped after pausing the audio, so
        // timers, input and fades all hold their values.
        if (zhuangtai.ui)
        {
            this.gameObject.GetComponent<AudioSource>().Pause();
            return;
        }

        // Starts the audio again whenever it is silent while huangfu_chenggong has advanced past
        // zero.
        if (nan2.GetComponent<Animation>()["huangfu_chenggong"].time > 0f && !this.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            this.gameObject.GetComponent<AudioSource>().Play();
        }

        if (chenggongtime > 0f)
        {
            chenggongtime -= Time.deltaTime;
        }
        else
        {
            chenggongtime = 0f;
        }

        // Once started, heitouming grows by zhuangtai.time_ui × 1.5 each frame. It is kick-started
        // from 0 further down, because this check ignores exact zero.
        if (heitouming != 0f)
        {
            heitouming += zhuangtai.time_ui * 1.5f;
        }

        // Hand-over point: if time_ui is 0.02 each frame, heitouming rises 0.03 per frame and
        // passes 1.2 about 40 frames after the fade starts.
        if (heitouming > 1.2f)
        {
            caozuonv2.SetActive(true);
            juqing.SetActive(true);
            this.gameObject.SetActive(false);
        }

        // The success timeline only advances while no failure is being played out.
        if (!shibai01 && !shibai02 && !shibai03 && !shibai04)
        {
            // Skipped once the end fade has begun, which leaves the scene frozen under the
            // overlay.
            if (heitouming == 0f)
            {
                // End of the run: once qingyue_chenggong is within 2.25 s plus fps.ccyanchi of its
                // length, the fade starts. It takes one deltaTime step, making heitouming nonzero,
                // and all six success clips are frozen by setting their speed to 0.
                if (nv2.GetComponent<Animation>()["qingyue_chenggong"].time > nv2.GetComponent<Animation>()["qingyue_chenggong"].length - 2.25f - fps.ccyanchi)
                {
                    heitouming += Time.deltaTime;

                    xiangji.GetComponent<Animation>()["Camera01_chenggong"].speed=0f;
                    boss.GetComponent<Animation>()["shujing_chenggong"].speed = 0f;
                    nan1.GetComponent<Animation>()["fangjin_chenggong"].speed = 0f;
                    nan2.GetComponent<Animation>()["huangfu_chenggong"].speed = 0f;
                    nv2.GetComponent<Animation>()["qingyue_chenggong"].speed = 0f;
                    yunfeng.GetComponent<Animation>()["yunfeng_chenggong"].speed = 0f;

                    return;
                }
                // Play is issued every frame. After a restart has rewound the clip times to 0,
                // these calls set the six clips running again together.
                xiangji.GetComponent<Animation>().Play("Camera01_chenggong");
                boss.GetComponent<Animation>().Play("shujing_chenggong");
                nan1.GetComponent<Animation>().Play("fangjin_chenggong");
                nan2.GetComponent<Animation>().Play("huangfu_chenggong");
                nv2.GetComponent<Animation>().Play("qingyue_chenggong");
                yunfeng.GetComponent<Animation>().Play("yunfeng_chenggong");
                // The audio is started once the timeline is 0.3 s in.
                if (!this.gameObject.GetComponent<AudioSource>().isPlaying && nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 0.3f)
                {
                    this.gameObject.GetComponent<AudioSource>().Play();
                }

                // First challenge, open from 1.9 to 2.9 s of clip time. Past 2.5 s the game slows
                // to 0.3 speed, but any entered key sets it back to 1 later in the same frame. The
                // else-if chain picks one branch per frame, so each failure check runs only after
                // its window's branch stops matching.
                if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 1.9000001f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 2.9f)
                {
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 2.5f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    else
                    {
                        Time.timeScale = 1f;
                    }

                    anniuxianshipd = true;
                    // Only one key is taken; once shujucc holds it, further presses in this window
                    // are ignored.
                    if (shujucc.Length < 1)
                    {
                        // Keyboard letters and arrow keys map to the same w/s/a/d codes that the
                        // expected strings use.
                        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
                        {
                            shujucc += "w";
                        }
                        else if(Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
                        {
                            shujucc += "s";
                        }
                        else if(Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
                        {
                            shujucc += "a";
                        }
                        else if(Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
                        {
                            shujucc += "d";
                        }

                        // These gamepad flags were set at the end of the previous Update.
                        // shoubing_antime == 0 means the current push has not been used yet, and
                        // adding time_ui marks it used until the stick returns to center.
                        if (shoubing_shang && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "d";
                        }
                    }
                    // A match closes the window: chenggongtime shows the badge, qtenum moves to 2,
                    // and the prompt, badge animation and timer bar are reset. Since shujucc keeps
                    // its letter until the next gap, this branch repeats every frame until 2.9 s,
                    // restarting the badge fade each time.
                    if (shuju1 == shujucc)
                    {
                        chenggongtime = 1.2f;

                        qtenum = 2;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;

                        Time.timeScale = 1f;
                    }
                    else if (shujucc.Length > 0)
                    {
                        // A wrong key hides the prompt but leaves qtenum at 1, so the miss is only
                        // declared when the window ends at 2.9 s. With a one-letter target this
                        // first branch always applies; the prefix check below only acts on longer
                        // targets.
                        if (shuju1.Length == 1)
                        {
                            Time.timeScale = 1f;

                            anniuxianshipd = false;
                            touming = -0.2f;
                            pingjiadaxiao = 3f;

                            tu_timejian = 1f;
                        }
                        else if (shuju1.Length > shujucc.Length)
                        {
                            if (shujucc[0] != shuju1[0])
                            {
                                Time.timeScale = 1f;

                                anniuxianshipd = false;
                                touming = -0.2f;
                                pingjiadaxiao = 3f;

                                tu_timejian = 1f;
                            }
                        }
                        else
                        {
                            Time.timeScale = 1f;

                            anniuxianshipd = false;
                            touming = -0.2f;
                            pingjiadaxiao = 3f;

                            tu_timejian = 1f;
                        }
                    }
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 2.9f && qtenum == 1)
                {
                    // Missed first challenge, from no key or a wrong one: normal speed is restored
                    // and shibai01 is raised, which the failure block acts on later in this same
                    // frame.
                    Time.timeScale = 1f;
                    shibai01 = true;

                    anniuxianshipd = false;
                    touming = -0.2f;
                    pingjiadaxiao = 3f;

                    tu_timejian = 1f;
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 3f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 7f)
                {
                    // Gap after the first challenge, reached only once qtenum has left 1; emptying
                    // shujucc lets the next window start clean.
                    shujucc = string.Empty;

                    // Between 3 and 4 s, zadi1 spawns once at zadi1target_chenggong, 0.6 below it.
                    // Clearing the latch after 4 s lets the spawn at 22.2 s use it again.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 3f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 4f && zadi1num == 0)
                    {
                        zadi1num = 1;

                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(0, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(zadi1, zadi1target_chenggong.transform.position + new Vector3(0, -0.6f, 0f), cc);
                    }
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 4f)
                    {
                        zadi1num = 0;
                    }

                    // fangyu spawns once after 5.75 s, tilted 90° about X from this object's
                    // rotation; its latch is cleared in the next window.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 5.75 && fangyu1num == 0)
                    {
                        fangyu1num = 1;

                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(90, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(fangyu, fangyu1target.transform.position + new Vector3(0, 0, 0f), cc);
                    }
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 7f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 9f && qtenum == 2)
                {
                    // Second challenge, from 7 to 9 s, collecting up to eight keys
                    // (shuju2.Length). Any direction is accepted here, and correctness is judged
                    // only when the window closes.
                    fangyu1num = 0;

                    // duikang spawns once after 7.2 s at fangyu1target, with the same 90° tilt.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 7.2f && duikangnum == 0)
                    {
                        duikangnum = 1;

                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(90, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(duikang, fangyu1target.transform.position + new Vector3(0, 0, 0f), cc);
                    }

                    anniuxianshipd = true;
                    // Once eight keys are in, the prompt is hidden, but the verdict still waits
                    // for 9 s.
                    if (shujucc.Length < shuju2.Length)
                    {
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

                        if (shoubing_shang && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0f)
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
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 9f && qtenum == 2)
                {
                    // Verdict on the first frame at or after 9 s: eight W presses pass and set
                    // qtenum to 3, and anything else raises shibai02. For example, seven W presses
                    // give "wwwwwww", which is not equal to "wwwwwwww". Either outcome changes
                    // qtenum or the flag, so this runs once.
                    duikangnum = 0;

                    if (shuju2 == shujucc)
                    {
                        chenggongtime = 1.2f;

                        qtenum = 3;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;

                        Time.timeScale = 1f;
                    }
                    else
                    {
                        Time.timeScale = 1f;
                        shibai02 = true;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;
                    }
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 9f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 11f)
                {
                    // Gap before the third challenge, reached once qtenum is no longer 2.
                    shujucc = string.Empty;
                }

                // A new if rather than else-if, so this chain is evaluated in the same frame as
                // the one above. It runs the third challenge: one key between 11 and 12.5 s,
                // judged like the first against the random shuju3, with qtenum moving to 4 on a
                // match.
                if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 11f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 12.5f)
                {
                    anniuxianshipd = true;
                    if (shujucc.Length < 1)
                    {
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

                        if (shoubing_shang && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "d";
                        }
                    }
                    if (shuju3 == shujucc)
                    {
                        chenggongtime = 1.2f;

                        qtenum = 4;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;

                        Time.timeScale = 1f;
                    }
                    else if (shujucc.Length > 0)
                    {
                        if (shuju3.Length == 1)
                        {
                            Time.timeScale = 1f;

                            anniuxianshipd = false;
                            touming = -0.2f;
                            pingjiadaxiao = 3f;

                            tu_timejian = 1f;
                        }
                        else if (shuju3.Length > shujucc.Length)
                        {
                            if (shujucc[0] != shuju3[0])
                            {
                                Time.timeScale = 1f;

                                anniuxianshipd = false;
                                touming = -0.2f;
                                pingjiadaxiao = 3f;

                                tu_timejian = 1f;
                            }
                        }
                        else
                        {
                            Time.timeScale = 1f;

                            anniuxianshipd = false;
                            touming = -0.2f;
                            pingjiadaxiao = 3f;

                            tu_timejian = 1f;
                        }
                    }
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 12.5f && qtenum == 3)
                {
                    // Missed third challenge: nothing matched before 12.5 s.
                    Time.timeScale = 1f;
                    shibai03 = true;

                    anniuxianshipd = false;
                    touming = -0.2f;
                    pingjiadaxiao = 3f;

                    tu_timejian = 1f;
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 13f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 25f)
                {
                    // Long gap from 13 to 25 s; it empties shujucc and fires the timed effects of
                    // this stretch.
                    shujucc = string.Empty;

                    // Between 14 and 16 s, xueji and dajitexiao1 spawn once at xueji1target.
                    // dajitexiao1 gets a further 120° about Z on top of the shared rotation.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 14f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 16f && xue1num == 0)
                    {
                        xue1num = 1;

                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(0, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(xueji, xueji1target.transform.position + new Vector3(0, 0, 0f), cc);

                        eulerAngles = eulerAngles + new Vector3(0, 0, 120);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(dajitexiao1, xueji1target.transform.position + new Vector3(0, 0, 0f), cc);
                    }
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 16f)
                    {
                        xue1num = 0;
                    }
                    // chazi is hidden from 18.9 s onward and shown again only by the restart
                    // block.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 18.9f)
                    {
                        chazi.SetActive(false);
                    }

                    // Second zadi1 spawn, at zadi2target between 22.2 and 23 s, using the latch
                    // that was cleared after 4 s.
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 22.2f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 23f && zadi1num == 0)
                    {
                        zadi1num = 1;

                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(0, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(zadi1, zadi2target.transform.position + new Vector3(0, -0.6f, 0f), cc);

                    }
                    if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 23f)
                    {
                        zadi1num = 0;
                    }
                }
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 29f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 31f && qtenum == 4)
                {
                    // Fourth challenge, from 29 to 31 s, taking up to ten keys that are judged at
                    // 32 s. Between 31 and 32 s no branch matches, so shujucc is kept for the
                    // verdict.
                    anniuxianshipd = true;
                    if (shujucc.Length < shuju4.Length)
                    {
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

                        if (shoubing_shang && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "w";
                        }
                        else if (shoubing_xia && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "s";
                        }
                        else if (shoubing_zuo && shoubing_antime == 0f)
                        {
                            shoubing_antime += zhuangtai.time_ui;
                            shujucc += "a";
                        }
                        else if (shoubing_you && shoubing_antime == 0f)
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
                else if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 32f && qtenum == 4)
                {
                    // Verdict: ten W presses pass and set qtenum to 5, after which no later
                    // failure check can fire. Anything else raises shibai04.
                    if (shuju4 == shujucc)
                    {
                        chenggongtime = 1.2f;

                        qtenum = 5;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;

                        Time.timeScale = 1f;
                    }
                    else
                    {
                        Time.timeScale = 1f;
                        shibai04 = true;

                        anniuxianshipd = false;
                        touming = -0.2f;
                        pingjiadaxiao = 3f;

                        tu_timejian = 1f;
                    }
                }
                // Independent of qtenum, each W press from 29 to 31 s spawns quantou and xueji at
                // quantoutarget, 0.1 below it, so presses beyond the ten counted still spawn
                // effects. The second check repeats this for gamepad up under the shoubing_antime
                // == 0 condition.
                if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 29f && nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 31f)
                {
                    if (Input.GetKeyDown(KeyCode.W))
                    {
                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(0, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(quantou, quantoutarget.transform.position + new Vector3(0, -0.1f, 0f), cc);
                        Instantiate(xueji, quantoutarget.transform.position + new Vector3(0, -0.1f, 0f), cc);
                    }

                    if (shoubing_shang && shoubing_antime == 0f)
                    {
                        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                        eulerAngles = eulerAngles + new Vector3(0, 0, 0);
                        cc.eulerAngles = eulerAngles;
                        Instantiate(quantou, quantoutarget.transform.position + new Vector3(0, -0.1f, 0f), cc);
                        Instantiate(xueji, quantoutarget.transform.position + new Vector3(0, -0.1f, 0f), cc);
                    }
                }
                // From 39 s on, the three fire effects are told to stop every frame.
                if (nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 39f)
                {
                    firetexiao1.GetComponent<ParticleSystem>().Stop();
                    firetexiao2.GetComponent<ParticleSystem>().Stop();
                    firetexiao3.GetComponent<ParticleSystem>().Stop();
                }
            }
        }

        // Failure playback, checked only before the end fade. Each branch swaps in its failure
        // music once and cross-fades to its failure clips. It then slows time, raises
        // BleedBehavior.BloodAmount over a clip window, and raises shibai at the clip's end.
        if (heitouming == 0f)
        {
            if (shibai01)
            {
                // Comparing against the success clip makes the swap happen once, since the clip no
                // longer matches afterwards. The audio is then seeked to 3.7 s of muisc_shibai1.
                if (this.gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    this.gameObject.GetComponent<AudioSource>().clip = muisc_shibai1;
                    this.gameObject.GetComponent<AudioSource>().time = 3.7f;
                    this.gameObject.GetComponent<AudioSource>().Play();
                }

                // Called every frame while shibai01 holds. The Camera01_shibai1 time on the camera
                // then drives every step of this branch.
                xiangji.GetComponent<Animation>().CrossFade("Camera01_shibai1", 0.2f);
                nv2.GetComponent<Animation>().CrossFade("qingyue_shibai1", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shujing_shibai1", 0.2f);

                if (xiangji.GetComponent<Animation>()["Camera01_shibai1"].time > 2f)
                {
                    Time.timeScale = 0.7f;
                }
                // zadi1 spawns once at zadi1target, turned 90° about Y, just after the failure
                // starts; the latch is cleared when this failure ends.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai1"].time > 0.15f && zadi1num == 0)
                {
                    zadi1num = 1;

                    Vector3 eulerAngles = this.transform.rotation.eulerAngles;
                    eulerAngles = eulerAngles + new Vector3(0, 90, 0);
                    cc.eulerAngles = eulerAngles;
                    Instantiate(zadi1, zadi1target.transform.position + new Vector3(0, -0.6f, 0f), cc);
                }
                // BloodAmount rises at 1.5 per second of scaled time while the clip is between 1
                // and 2.6 s. The clip and deltaTime slow together, so the total is about 1.5 × 1.6
                // = 2.4 whatever the 0.7 slow-down.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai1"].time > 1f && xiangji.GetComponent<Animation>()["Camera01_shibai1"].time < 2.6f)
                {
                    BleedBehavior.BloodAmount += 1.5f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;
                }
                // Ending 0.2 s plus fps.ccyanchi before the clip's length hands over to the
                // restart: normal speed, blood cleared and audio stopped.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai1"].time > xiangji.GetComponent<Animation>()["Camera01_shibai1"].length-0.2f- fps.ccyanchi)
                {
                    zadi1num = 0;

                    shibai01 = false;
                    shibai = true;

                    Time.timeScale = 1f;

                    BleedBehavior.BloodAmount = 0f;

                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
            }
            else if (shibai02)
            {
                // Same one-time swap, this time to muisc_shibai2 at 9.6 s.
                if (this.gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    this.gameObject.GetComponent<AudioSource>().clip = muisc_shibai2;
                    this.gameObject.GetComponent<AudioSource>().time = 9.6f;
                    this.gameObject.GetComponent<AudioSource>().Play();
                }

                xiangji.GetComponent<Animation>().CrossFade("Camera01_shibai2", 0.2f);
                nv2.GetComponent<Animation>().CrossFade("qingyue_shibai2", 0.2f);
                nan2.GetComponent<Animation>().CrossFade("huangfu_shibai2", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shujing_shibai2", 0.2f);

                // Time drops to 0.2 after 0.7 s of clip time, and BloodAmount gains about 3.6 ×
                // 2.1 ≈ 7.6 between 0.5 and 2.6 s.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai2"].time > 0.7f)
                {
                    Time.timeScale = 0.2f;
                }
                if (xiangji.GetComponent<Animation>()["Camera01_shibai2"].time > 0.5f && xiangji.GetComponent<Animation>()["Camera01_shibai2"].time < 2.6f)
                {
                    BleedBehavior.BloodAmount += 3.6f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;
                }
                // This branch ends 0.1 s plus fps.ccyanchi before the clip's length.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai2"].time > xiangji.GetComponent<Animation>()["Camera01_shibai2"].length-0.1f- fps.ccyanchi)
                {
                    shibai02 = false;
                    shibai = true;

                    Time.timeScale = 1f;

                    BleedBehavior.BloodAmount = 0f;

                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
            }
            else if (shibai03)
            {
                // One-time swap to muisc_shibai3 at 13 s.
                if (this.gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    this.gameObject.GetComponent<AudioSource>().clip = muisc_shibai3;
                    this.gameObject.GetComponent<AudioSource>().time = 13;
                    this.gameObject.GetComponent<AudioSource>().Play();
                }

                xiangji.GetComponent<Animation>().CrossFade("Camera01_shibai3", 0.2f);
                nv2.GetComponent<Animation>().CrossFade("qingyue_shibai3", 0.2f);
                nan2.GetComponent<Animation>().CrossFade("huangfu_shibai3", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shujing_shibai3", 0.2f);

                // Time slows to 0.6 after 0.2 s, and blood gains about 3.6 × 1.8 ≈ 6.5 between 0.8
                // and 2.6 s.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai3"].time > 0.2f)
                {
                    Time.timeScale = 0.6f;
                }
                if (xiangji.GetComponent<Animation>()["Camera01_shibai3"].time > 0.8f && xiangji.GetComponent<Animation>()["Camera01_shibai3"].time < 2.6f)
                {
                    BleedBehavior.BloodAmount += 3.6f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;                    
                }
                if (xiangji.GetComponent<Animation>()["Camera01_shibai3"].time > xiangji.GetComponent<Animation>()["Camera01_shibai3"].length-0.1f- fps.ccyanchi)
                {
                    shibai03 = false;
                    shibai = true;

                    Time.timeScale = 1f;

                    BleedBehavior.BloodAmount = 0f;

                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
            }
            else if (shibai04)
            {
                // One-time swap to muisc_shibai4 at 32.5 s; this branch cross-fades yunfeng where
                // the others use nv2.
                if (this.gameObject.GetComponent<AudioSource>().clip == muisc_chenggong)
                {
                    this.gameObject.GetComponent<AudioSource>().clip = muisc_shibai4;
                    this.gameObject.GetComponent<AudioSource>().time = 32.5f;
                    this.gameObject.GetComponent<AudioSource>().Play();
                }

                xiangji.GetComponent<Animation>().CrossFade("Camera01_shibai4", 0.2f);
                nan2.GetComponent<Animation>().CrossFade("huangfu_shibai4", 0.2f);
                boss.GetComponent<Animation>().CrossFade("shujing_shibai4", 0.2f);
                yunfeng.GetComponent<Animation>().CrossFade("yunfeng_shibai4", 0.2f);

                // Time slows to 0.8 after 0.3 s, and blood gains about 3 × 1.2 = 3.6 between 1.8
                // and 3 s. The branch ends 0.2 s plus fps.ccyanchi before the clip's length.
                if (xiangji.GetComponent<Animation>()["Camera01_shibai4"].time > 0.3f)
                {
                    Time.timeScale = 0.8f;
                }
                if (xiangji.GetComponent<Animation>()["Camera01_shibai4"].time > 1.8f && xiangji.GetComponent<Animation>()["Camera01_shibai4"].time < 3f)
                {
                    BleedBehavior.BloodAmount += 3f * Time.deltaTime;
                    BleedBehavior.minBloodAmount = 0;
                }
                if (xiangji.GetComponent<Animation>()["Camera01_shibai4"].time > xiangji.GetComponent<Animation>()["Camera01_shibai4"].length-0.2f- fps.ccyanchi)
                {
                    shibai04 = false;
                    shibai = true;

                    Time.timeScale = 1f;

                    BleedBehavior.BloodAmount = 0f;

                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
            }
        }

        // Restart: puts the success music back one second in, as Start does, rewinds all six
        // success clips and clears every counter and latch. shuju1 and shuju3 keep the letters
        // Start chose.
        if (shibai)
        {
            this.gameObject.GetComponent<AudioSource>().clip = muisc_chenggong;
            this.gameObject.GetComponent<AudioSource>().time = 1f;

            shibai = false;
            tu_timejian = 1f;
            shujucc = string.Empty;
            // With their times at 0, the Play calls in the success timeline run these clips from
            // the beginning on the next frame.
            xiangji.GetComponent<Animation>()["Camera01_chenggong"].time = 0f;
            boss.GetComponent<Animation>()["shujing_chenggong"].time = 0f;
            nan1.GetComponent<Animation>()["fangjin_chenggong"].time = 0f;
            nan2.GetComponent<Animation>()["huangfu_chenggong"].time = 0f;
            nv2.GetComponent<Animation>()["qingyue_chenggong"].time = 0f;
            yunfeng.GetComponent<Animation>()["yunfeng_chenggong"].time = 0f;

            anniuxianshipd = false;

            qtenum = 1;
            zadi1num = 0;
            xue1num = 0;
            fangyu1num = 0;
            duikangnum = 0;

            // Shows chazi again after it was hidden at 18.9 s.
            chazi.SetActive(true);
        }

        // Gamepad flags for the next frame's input checks. Only an exact ±1 sets a flag, so a
        // partial tilt does nothing, and a flag stays set until the stick centers.
        if (Input.GetAxis("Vertical") == -1f)
        {
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1f)
        {
            shoubing_shang = true;
        }
        if (Input.GetAxis("Horizontal") == -1f)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1f)
        {
            shoubing_you = true;
        }

        // Centering both axes clears all flags and resets shoubing_antime, so the next push
        // counts.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0f;
        }
    }

    void OnGUI()
    {
        // Nothing is drawn while zhuangtai.ui is set, matching the early exit in Update.
        if (zhuangtai.ui)
        {
            return;
        }

        // Scale from a 1920-wide layout to the current screen. For example, a 1280-wide screen
        // gives 1280 / 1920 ≈ 0.667, which is applied to the sizes and offsets below.
        float huatu = Screen.width * 1f / 1920f * 1f;

        // Prompt and timer bar for the challenge in qtenum, drawn only while a window is open.
        if (anniuxianshipd == true && qtenum == 1)
        {
            // The bar drains by deltaTime × 0.5 on each OnGUI call and snaps to 0 once negative,
            // so it can read slightly below 0 for one call. The four challenges use drain factors
            // of 0.5, 0.25, 0.35 and 0.2.
            if (tu_timejian < 0f)
            {
                tu_timejian = 0f;
            }
            else
            {
                tu_timejian -= Time.deltaTime * 0.5f;
            }
            // The backing bar is drawn at full width. The fill on top is scaled by tu_timejian and
            // centered by subtracting half its width, so at 0.5 it is half its full width and
            // shrinks toward the middle.
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * huatu - 10f * huatu, 32f * huatu, tu_timedi.width * huatu * 1.5f, tu_timedi.height * huatu * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * huatu - 10f * huatu, 30 * huatu, tu_time.width * huatu * 1.5f * tu_timejian, tu_time.height * huatu * 1.15f), tu_time);

            // Shows the texture for the letter shuju1 holds; the rectangle takes its size from w
            // for all four letters.
            if (shuju1 == "w")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), w);
            }
            else if (shuju1 == "s")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), s);
            }
            else if (shuju1 == "a")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), a);
            }
            else if (shuju1 == "d")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), d);
            }
        }
        else if (anniuxianshipd == true && qtenum == 2)
        {
            if (tu_timejian < 0f)
            {
                tu_timejian = 0f;
            }
            else
            {
                tu_timejian -= Time.deltaTime * 0.25f;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * huatu - 10f * huatu, 32f * huatu, tu_timedi.width * huatu * 1.5f, tu_timedi.height * huatu * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * huatu - 10f * huatu, 30 * huatu, tu_time.width * huatu * 1.5f * tu_timejian, tu_time.height * huatu * 1.15f), tu_time);

            // Blinking W for the mash challenge. timemengan gains deltaTime × 12 per call, and the
            // icon shows below 1, hides from 1 to 2, and restarts at 0 past 2. At deltaTime 0.01,
            // one cycle is about 17 calls.
            timemengan += Time.deltaTime * 12f;
            if (timemengan < 1f)
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), w);
            }
            else if (timemengan > 2f)
            {
                timemengan = 0f;
            }
        }
        else if (anniuxianshipd == true && qtenum == 3)
        {
            if (tu_timejian < 0f)
            {
                tu_timejian = 0f;
            }
            else
            {
                tu_timejian -= Time.deltaTime * 0.35f;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * huatu - 10f * huatu, 32f * huatu, tu_timedi.width * huatu * 1.5f, tu_timedi.height * huatu * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * huatu - 10f * huatu, 30 * huatu, tu_time.width * huatu * 1.5f * tu_timejian, tu_time.height * huatu * 1.15f), tu_time);

            if (shuju3 == "w")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), w);
            }
            else if (shuju3 == "s")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), s);
            }
            else if (shuju3 == "a")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), a);
            }
            else if (shuju3 == "d")
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), d);
            }
        }
        else if (anniuxianshipd == true && qtenum == 4)
        {
            if (tu_timejian < 0f)
            {
                tu_timejian = 0f;
            }
            else
            {
                tu_timejian -= Time.deltaTime * 0.2f;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2 * huatu - 10f * huatu, 32f * huatu, tu_timedi.width * huatu * 1.5f, tu_timedi.height * huatu * 1.15f), tu_timedi);
            GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * tu_timejian / 2 * huatu - 10f * huatu, 30 * huatu, tu_time.width * huatu * 1.5f * tu_timejian, tu_time.height * huatu * 1.15f), tu_time);

            timemengan += Time.deltaTime * 12f;
            if (timemengan < 1f)
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - w.width * 0.16f / 2 , 70f * huatu, w.width * huatu * 0.16f, w.height * huatu * 0.16f), w);
            }
            else if (timemengan > 2f)
            {
                timemengan = 0f;
            }
        }

        // Success badge, shown while chenggongtime is positive. Alpha climbs from -0.2 by time_ui
        // × 1.7, and scale falls from 3 by time_ui × 4.7 until clamped at 1. With time_ui at 0.02
        // per call, scale reaches 1 after about 22 calls and alpha reaches 1 after about 36.
        if (chenggongtime > 0f)
        {         
            GUI.color = new Color(1f , 1f , 1f , touming);

            touming += zhuangtai.time_ui * 1.7f;

            if (pingjiadaxiao > 1f)
            {
                pingjiadaxiao -= zhuangtai.time_ui * 4.7f;
            }
            else
            {
                pingjiadaxiao = 1f;
            }

            // Only the left edge is offset, so the badge grows and shrinks to the right and down
            // from a fixed corner as pingjiadaxiao changes.
            GUI.DrawTexture(new Rect(Screen.width / 2 - chenggong.width / 2 + 30f * huatu, 100 * huatu, chenggong.width * huatu * pingjiadaxiao, chenggong.height * huatu * pingjiadaxiao), chenggong);
        }

        // The black overlay is drawn on every call with alpha heitouming, invisible at 0 and
        // opaque as the end fade runs. Setting GUI.color here replaces the badge alpha set above.
        GUI.depth = 10;
        GUI.color = new Color(1, 1, 1, heitouming);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hei);
    }
}
