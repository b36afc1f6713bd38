/*
 * Drives a treasure chest in a Unity scene. Start picks a sliding-puzzle level from the current
 * scene name, resolves the two player models and loads drop prefabs. OnGUI shows a button prompt
 * when the active model is close enough and reads the right trigger, and Update watches the
 * player's chest-opening animation to open the lid. Each of the four opening paths runs the same
 * sequence (lid swap, Broke, optional spawner, destroy of destoryobj, a short clip and shakes),
 * and tanchupd lets only one of them run. A locked chest opens a puzzle instead, and OnQuit clears
 * the lock on a win.
 */
using UnityEngine;
using ralretix;
using DG.Tweening;
using InControl;

public class kaibaoxiang : MonoBehaviour
{
    /// <summary>
    /// When true, the trigger never starts the plain opening: it either plays the animation (big
    /// chest with shipin12 nonzero) or opens the puzzle, and OnQuit clears it after a won puzzle.
    /// </summary>
    public bool shangsuo ;//上锁
    /// <summary>
    /// Big chests skip the plain trigger path: once unlocked, Update opens them by proximity alone,
    /// and Broke gives them music plus a second round of loot.
    /// </summary>
    public bool big; //是否大宝箱
    public Texture2D ui_jianqi;
    public Texture2D ui_jianqi_pc;

    /// <summary>
    /// Whichever of fj_obj and fl_obj is active, reselected every frame from zhuangtai.fjwuqi; the
    /// distance check, prompt, animation checks and loot homing all use it.
    /// </summary>
    GameObject target;//目标

    /// <summary>
    /// Resolved in Start from the object named "fj": if its PersonAttack_nan1 has fangli_model,
    /// "fj" is fj_obj; otherwise, if it has fangjin_model, "fj" is fl_obj and that model fills
    /// fj_obj.
    /// </summary>
    GameObject fj_obj;//方锦
    GameObject fl_obj;//方辽

    /// <summary>
    /// Reference point for the distance check, the prompt position and the Lerp that pulls the
    /// player in during the opening animation.
    /// </summary>
    public GameObject kaiqipos;//宝箱后点

    public GameObject xiangzigai_open;//箱子开
    public GameObject xiangzigai_close;//箱子关

    public bool diaoyouheng;
    /// <summary>
    /// Replaced in Start by a Resources prefab chosen by the assigned prefab's name; Broke spawns
    /// jinghua_num copies of it.
    /// </summary>
    public GameObject jinghua_obj;//精华预设物体
    GameObject youhengshi;//油熔
    /// <summary>
    /// Zero switches Broke to the general loot tables; Start overrides it to 16 or 18 for two
    /// prefab names.
    /// </summary>
    public int jinghua_num;//精华个数
    /// <summary>
    /// Scales the random spawn offset of every drop in Broke.
    /// </summary>
    public float jinghua_dis;//精华距离

    public GameObject shuaguai;//刷怪
    public GameObject destoryobj;//销毁物体
    public GameObject huarongdao;//华容道预制体
    public GameObject caiguanzi;//彩管子
    bool win;
    int score;
    /// <summary>
    /// Set when the short opening clip starts, so the stop checks in Update only cut that clip once
    /// it passes 5 s.
    /// </summary>
    bool yinxiaopd;//音效判断
    /// <summary>
    /// Rolled again in Start from the scene name, so an Inspector value is overwritten; it stays
    /// fixed afterwards, so a retried puzzle uses the same level.
    /// </summary>
    public  int huarongdao_guanqia = 1;//华容道关卡

    GameObject jiuobj;
    GameObject dituobj;

    AudioClip bigmuisc;//音效

    /// <summary>
    /// Squared distance, so thresholds are squares: 64 means 8 units, 1.44 means 1.2 and 12.25
    /// means 3.5.
    /// </summary>
    float julicc;//玩家与宝箱距离

    /// <summary>
    /// In a network game, setting this from outside opens the chest on the next Update with no
    /// distance or animation check.
    /// </summary>
    public bool net_open;

    /// <summary>
    /// Lets Broke start the big-chest music only once.
    /// </summary>
    private bool dabaoxiangkaipd;
    /// <summary>
    /// Set when the trigger starts an opening animation; enables the animation-time checks in
    /// Update.
    /// </summary>
    bool startpd;
    /// <summary>
    /// Set once the chest has opened; it blocks every later opening path and hides the prompt.
    /// </summary>
    bool tanchupd;

    /// <summary>
    /// True while a puzzle is open; blocks a second one and is reset only by a lost puzzle.
    /// </summary>
    bool huarongdao_start;

    /// <summary>
    /// When set, Broke activates it and returns, so no loot spawns and zhuangtai.fjjiansu is left
    /// as it was.
    /// </summary>
    public GameObject baoxiangguai; //宝箱怪

    private void Start()
    {
        // UnityEngine.Random.Range with ints excludes the maximum, so the scene groups give levels
        // 2–9, 8–17, 18–29, 2–29 for sence_zhulindaroubo and 2–14 for any other scene.
        if (zhuangtai.cjname == "sence_shiwan_roguelike" || zhuangtai.cjname == "sence_shiwan_roguelikefan" ||
            zhuangtai.cjname == "sence_shiwandilao2_roguelike" || zhuangtai.cjname == "sence_shiwandilao2_roguelikefan" ||
            zhuangtai.cjname == "sence_shiwanjiguan_roguelike" || zhuangtai.cjname == "sence_diyu1" ||
            zhuangtai.cjname == "sence_diyu2" || zhuangtai.cjname == "sence_diyu3")
        {
            huarongdao_guanqia = UnityEngine.Random.Range(2, 10);
        }
        else if (zhuangtai.cjname == "sence_shangu_roguelike" || zhuangtai.cjname == "sence_shangu_roguelikefan" ||
                 zhuangtai.cjname == "sence_shangucunzi_roguelike" || zhuangtai.cjname == "sence_shangucunzi_roguelikefan" ||
                 zhuangtai.cjname == "sence_diyu4" || zhuangtai.cjname == "sence_diyu5")
        {
            huarongdao_guanqia = UnityEngine.Random.Range(8, 18);
        }
        else if (zhuangtai.cjname == "sence_fenjidi1" || zhuangtai.cjname == "sence_fenjidi2" ||
                 zhuangtai.cjname == "sence_fenjidi3" || zhuangtai.cjname == "sence_fenjidi4" ||
                 zhuangtai.cjname == "sence_fenjidi5" || zhuangtai.cjname == "sence_chengzhen1" ||
                 zhuangtai.cjname == "sence_chengzhen2" || zhuangtai.cjname == "sence_chengzhen3")
        {
            huarongdao_guanqia = UnityEngine.Random.Range(18, 30);
        }
        else if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            huarongdao_guanqia = UnityEngine.Random.Range(2, 30);
        }
        else
        {
            huarongdao_guanqia = UnityEngine.Random.Range(2, 15);
        }

        // If neither model field on PersonAttack_nan1 is set, fj_obj and fl_obj both stay null.
        target = GameObject.Find("fj");
        if (target.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = target;
            fl_obj = target.GetComponent<PersonAttack_nan1>().fangli_model;

        }
        else if (target.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = target;
            fj_obj = target.GetComponent<PersonAttack_nan1>().fangjin_model;

        }
        // The Inspector prefab serves as a key here: its name picks which Resources drop prefab
        // replaces it, and any other name keeps the assigned prefab.
        if (jinghua_obj.name == "projectile02") //精元
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
        }
        else if (jinghua_obj.name == "projectile02_lv")//精核
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
            jinghua_num = 16;
        }
        else if (jinghua_obj.name == "projectile03_nuqi")//怒气
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_nuqi") as GameObject;
            jinghua_num = 18;
        }

        youhengshi = Resources.Load("diaoluo/diaoluo_youhengshi") as GameObject;

        // Both prompt textures are reloaded here, overriding any Inspector values.
        ui_jianqi = Resources.Load("uinew/R2") as Texture2D;
        ui_jianqi_pc = Resources.Load("uinew/e") as Texture2D;
        if (big)
        {
            // Only big chests load this clip; Broke plays it on the lid object.
            bigmuisc = Resources.Load("muisc/kaibaoxiang") as AudioClip;

        }

        // Point lights under destoryobj get range 2.3; destoryobj itself is destroyed when the
        // chest opens.
        if (destoryobj)
        {
            foreach (Transform aa in destoryobj.GetComponentsInChildren<Transform>())
            {
                if (aa.name == "Point light")
                {
                    aa.GetComponent<Light>().range = 2.3f;
                }
            }

        }
        jiuobj = Resources.Load("diaoluo/diaoluo_jiu") as GameObject;

        // Creates a marker parented to this chest whose gensui_new gets this object as ren; Broke
        // destroys the marker on opening.
        dituobj = Instantiate(Resources.Load("ditunew/ditu_baoxiang")) as GameObject;
        dituobj.transform.parent = gameObject.transform;
        dituobj.GetComponent<gensui_new>().ren = gameObject;
    }


    void Update()
    {
        // Network path: net_open opens the chest directly, ignoring distance and animation, and
        // tanchupd keeps it to one run.
        if (NetMgr.isNetGame && net_open && !tanchupd)
        {
            tanchupd = true;
            //打开箱子盖           
            xiangzigai_open.SetActive(true);
            xiangzigai_close.SetActive(false);
            //咔嚓
            Broke();
            if (shuaguai)
            {
                shuaguai.SetActive(true);
            }
            if (destoryobj)
            {
                Destroy(destoryobj);
            }
            // The clip starts at 3.98 s and the stop checks cut it past 5 s, so about one second
            // plays; if the source is already playing it is left alone and yinxiaopd is not set.
            if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().time = 3.98f;
                gameObject.GetComponent<AudioSource>().Play();
                yinxiaopd = true;

            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);    //震屏

            shoubing_shake.Shake(gameObject, 1.9f, 0.98f);

        }

        // The active model is picked every frame before any distance check, so switching models
        // mid-approach moves the prompt and checks to the new model.
        if (zhuangtai.fjwuqi == 4)
        {
            if (target != fl_obj)
            {
                target = fl_obj;
            }
        }
        else
        {
            if (target != fj_obj)
            {
                target = fj_obj;
            }
        }



        // Ends the big-chest music once it passes 14 s (it starts at 1.5 s, so about 12.5 s play),
        // then disables this component, which stops both Update and OnGUI for good.
        if (xiangzigai_open.GetComponent<AudioSource>() && xiangzigai_open.GetComponent<AudioSource>().time > 14)
        {
            xiangzigai_open.GetComponent<AudioSource>().Stop();
            xiangzigai_open.GetComponent<AudioSource>().enabled = false;
            enabled = false;
        }




        // When maincc.gamenum is 4, no distance, animation or auto-open logic runs; OnGUI makes
        // the same check.
        if (maincc.gamenum == 4)
        {
            return;
        }

        // Beyond 8 units everything below is skipped, though the opening clip is still cut after 5
        // s if it started.
        julicc = Vector3.SqrMagnitude(target.transform.position - kaiqipos.transform.position);
        if (julicc > 64f)
        {
            if (yinxiaopd && gameObject.GetComponent<AudioSource>().time > 5)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }
            return;
        }

        if (startpd)
        {
            // With shipin17 at 0, during the first 0.8 s of "kaixiangzi" a player within 1.2 units
            // is pulled toward kaiqipos; at 60 fps each frame closes about 15% of the gap (9 ×
            // 0.0167).
            if (zhuangtai.shipin17 == 0) //正常打开
            {
                if (target.GetComponent<Animation>()["kaixiangzi"].time < 0.8f &&
                    target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kaixiangzi &&
                    julicc < 1.44f)
                {
                    target.transform.position =
                        Vector3.Lerp(target.transform.position, kaiqipos.transform.position, Time.deltaTime * 9f);
                }

                // The 0.25–0.35 s window of the same animation triggers a light shoubing_shake.
                if (target.GetComponent<Animation>()["kaixiangzi"].time > 0.25f &&
                    target.GetComponent<Animation>()["kaixiangzi"].time < 0.35f &&
                    target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kaixiangzi &&
                    julicc < 1.44f)
                {
                    shoubing_shake.Shake(gameObject, 2f, 0.3f);
                }
            }


            // The lid opens once "kaixiangzi" passes 1.05 s or "zhouyin_zhanting" passes 1.5 s;
            // with fjwuqi at 4 it waits for "zhouyin_xueyong" to pass 0.8 s instead. These read
            // clip times by name, so those clips must exist on the target's Animation.
            if (zhuangtai.fjwuqi != 4)
            {
                if (target.GetComponent<Animation>()["kaixiangzi"].time > 1.05f || target.GetComponent<Animation>()["zhouyin_zhanting"].time > 1.5f)
                {
                    if (!tanchupd)
                    {
                        tanchupd = true;
                        //打开箱子盖           
                        xiangzigai_open.SetActive(true);
                        xiangzigai_close.SetActive(false);
                        //咔嚓
                        Broke();
                        if (shuaguai)
                        {
                            shuaguai.SetActive(true);
                        }
                        if (destoryobj)
                        {
                            Destroy(destoryobj);
                        }
                        if (!gameObject.GetComponent<AudioSource>().isPlaying)
                        {
                            gameObject.GetComponent<AudioSource>().time = 3.98f;
                            gameObject.GetComponent<AudioSource>().Play();
                            yinxiaopd = true;

                        }
                        Camera.main.GetComponent<CameraShake>()
                            .Shake(gameObject, 2f, 5f); //震屏

                        shoubing_shake.Shake(gameObject, 1.9f, 0.98f);
                    }

                }

            }
            else if(target.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.8f && !tanchupd) //翻转开宝箱
            {
                tanchupd = true;
                //打开箱子盖           
                xiangzigai_open.SetActive(true);
                xiangzigai_close.SetActive(false);
                //咔嚓
                Broke();
                if (shuaguai)
                {
                    shuaguai.SetActive(true);
                }
                if (destoryobj)
                {
                    Destroy(destoryobj);
                }
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().time = 3.98f;
                    gameObject.GetComponent<AudioSource>().Play();
                    yinxiaopd = true;

                }
                Camera.main.GetComponent<CameraShake>()
                    .Shake(gameObject, 2f, 5f); //震屏

                shoubing_shake.Shake(gameObject, 1.9f, 0.98f);
            }


            if (yinxiaopd && gameObject.GetComponent<AudioSource>().time > 5)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }
        }


        // Auto-open for big unlocked chests, reached only within 8 units and only while
        // Time.timeScale is exactly 1; after a won puzzle, OnQuit restores timeScale and this
        // branch opens the chest.
        if (Time.timeScale == 1f && big && !shangsuo)
        {

            if (!tanchupd)
            {
                tanchupd = true;
                //打开箱子盖           
                xiangzigai_open.SetActive(true);
                xiangzigai_close.SetActive(false);
                //咔嚓
                Broke();
                if (shuaguai)
                {
                    shuaguai.SetActive(true);
                }
                if (destoryobj)
                {
                    Destroy(destoryobj);
                }
                if (!gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    gameObject.GetComponent<AudioSource>().time = 3.98f;
                    gameObject.GetComponent<AudioSource>().Play();
                    yinxiaopd = true;

                }
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);    //震屏

                shoubing_shake.Shake(gameObject, 1.9f, 0.98f);

            }


            if (yinxiaopd && gameObject.GetComponent<AudioSource>().time > 5)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }





        }


    }


    void OnGUI()
    {
        // Each early return hides the prompt and ignores the trigger: game mode 4, duihuapd,
        // QTEpd, an already opened chest, zhuangtai.ui (which the puzzle itself sets), or any of
        // biangou, biandagou and qiboss.
        if (maincc.gamenum == 4)
        {
            return;
        }

        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }

        if (tanchupd)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }


        if (zhuangtai.biangou || zhuangtai.biandagou || zhuangtai.qiboss)
        {
            return;
        }

        // && binds tighter than ||, so the prompt shows when the player is within 1.2 units and
        // faces more than 60° off the chest's forward, or, with shipin17 at 1, anywhere within 3.5
        // units; julicc is the value from the last Update.
        if (julicc < 1.44f && Vector3.Angle(target.transform.forward, gameObject.transform.forward) > 60f ||
            (zhuangtai.shipin17 == 1 && julicc < 12.25f))
        {

            // Y is flipped because WorldToScreenPoint counts from the bottom while GUI counts from
            // the top; the anchor sits 0.6 above kaiqipos.
            Vector2 sign = Camera.main.WorldToScreenPoint(kaiqipos.transform.position + new Vector3(0, 0.6f, 0));
            sign = new Vector2(sign.x, (Screen.height - sign.y));
            // Scale follows a 1920-wide layout, so 1280 wide gives 0.667; the two ultrawide sizes
            // get fixed values, 1 instead of 1.333 and 1.35 instead of about 1.79.
            float biliuiall = Screen.width * 1.0f / 1920.0f * 1.0f;

            if (Screen.width == 2560 && Screen.height == 1080)
            {
                biliuiall = 1;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                biliuiall = 1.35f;
            }

            // The rect is centred on sign.x with its top at sign.y; one branch draws ui_jianqi at
            // 0.9 scale and 75% alpha, the other ui_jianqi_pc at 1.2 scale and 95% alpha, both
            // sized from ui_jianqi.
            if (DataMgr.LastInputIsJoystickOrKeyboard)
            {
                GUI.color = new Color(1, 1, 1, 0.75f);
                GUI.DrawTexture(
                    new Rect(sign.x - ui_jianqi.width * 0.5f * biliuiall * 0.9f, sign.y,
                        ui_jianqi.width * biliuiall * 0.9f, ui_jianqi.height * biliuiall * 0.9f), ui_jianqi);
            }
            else
            {
                GUI.color = new Color(1, 1, 1, 0.95f);
                GUI.DrawTexture(
                    new Rect(sign.x - ui_jianqi.width * 0.5f * biliuiall * 1.2f, sign.y,
                        ui_jianqi.width * biliuiall * 1.2f, ui_jianqi.height * biliuiall * 1.2f), ui_jianqi_pc);
            }




            // A missing JoyStickMapping instance counts as no press.
            if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_WasPressed : false)
            {
                // Plain opening needs a grounded, non-hit player and an unlocked, small chest; the
                // attack state is chosen from fjwuqi and shipin17, and startpd then lets Update
                // watch the animation times.
                if (target.GetComponent<CharacterController>().isGrounded && !shangsuo && !big && target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                {
                    target.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;

                    if (zhuangtai.fjwuqi != 4)
                    {
                        if (zhuangtai.shipin17 == 0)
                        {
                            target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzi;
                        }
                        else
                        {
                            target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzinb;
                        }

                    }
                    else
                    {
                        target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzifl;
                    }


                    target.transform.LookAt(gameObject.transform.position);
                    startpd = true;


                }

                // Locked chest: with shipin12 nonzero only a big chest responds, by starting the
                // same animation while still locked; otherwise the puzzle opens whatever the
                // chest's size.
                if (target.GetComponent<CharacterController>().isGrounded && shangsuo && !huarongdao_start)
                {
                    if (zhuangtai.shipin12 != 0) //开机关动画
                    {

                        if (big)
                            if (shangsuo && target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                            {
                                target.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;

                                if (zhuangtai.fjwuqi != 4)
                                {
                                    if (zhuangtai.shipin17 == 0)
                                    {
                                        target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzi;
                                    }
                                    else
                                    {
                                        target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzinb;
                                    }
                                }
                                else
                                {
                                    target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.kaixiangzifl;
                                }


                                target.transform.LookAt(gameObject.transform.position);
                                startpd = true;


                            }


                    }
                    else //打开华容道
                    {

                        // The puzzle gets the level fixed in Start and OnQuit as its callback;
                        // zhuangtai.ui hides this prompt, and outside network games time stays
                        // frozen until OnQuit.
                        GameObject wrj = Instantiate(huarongdao);
                        var canvas = wrj.GetComponentInChildren<HuaRongDao>(true);
                        var level = huarongdao_guanqia;
                        canvas.StartGame(level, OnQuit);
                        huarongdao_start = true;
                        zhuangtai.ui = true;
                        if (zhuangtai.cjname == "sence_zhulindaroubo")
                        {
                            zhuangtai.Zantingpd = true;
                        }

                        if (!NetMgr.isNetGame)
                        {
                            Time.timeScale = 0;
                        }

                    }


                }
            }


        }
    }

    /// <summary>
    /// Callback handed to the puzzle, receiving the result and step count; it undoes the pause
    /// state set when the puzzle opened.
    /// </summary>
    void OnQuit(bool isWin, int step)
    {
        Debug.Log(isWin + "步数:" + step);
        zhuangtai.ui = false;
        if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            zhuangtai.Zantingpd = false;
        }
        // Sets timeScale to 1 even in network games, where opening the puzzle never changed it.
        Time.timeScale = 1;

        // Resets the lower dead zone of the active InControl device's right stick to 0.
        InControl.InputManager.ActiveDevice.RightStick.LowerDeadZone = 0;

        // A win only clears the lock; the chest then opens through Update for a big chest or
        // through another trigger press for a small one. A loss clears huarongdao_start so the
        // puzzle can be opened again.
        if (isWin)
        {
            shangsuo = false;
        }
        else
        {
            huarongdao_start = false;
        }
    }


    /// <summary>
    /// Each opening path sets tanchupd before calling this. Every drop gets a random offset scaled
    /// by jinghua_dis, a random rotation and, where it has jinghua_move, the current target.
    /// </summary>
    public void Broke()  //宝箱炸裂函数
    {

        // The marker is removed even when baoxiangguai replaces the loot.
        if (dituobj)
        {
            Destroy(dituobj);
        }

        if (baoxiangguai)
        {
            baoxiangguai.SetActive(true);
            return;
        }


        // A nonzero jinghua_num spawns only these copies; the general loot block below runs only
        // when it is 0.
        for (int i = 0, a = jinghua_num; i < a; i++)
        {
            GameObject jinghuaqishou = Instantiate(jinghua_obj, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
            jinghuaqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
            if (jinghuaqishou.GetComponent<jinghua_move>())
            {
                jinghuaqishou.GetComponent<jinghua_move>().target = target.gameObject.transform;
            }
        }

        zhuangtai.fjjiansu = 1;

        // General loot: achievement 10006 counts small chests and 10007 big ones, then each prefab
        // in zhuangtai.suijiziyuan spawns 8 to 14 times.
        if (jinghua_num == 0)
        {
            if (!big)
            {
                Achievement.IncreaseCurrent(10006, 1, true);
            }
            else
            {
                Achievement.IncreaseCurrent(10007, 1, true);
            }

            for (int i = 0; i < zhuangtai.suijiziyuan.Length; i++)
            {
                int a = UnityEngine.Random.Range(8, 15);
                for (int ai = 0; ai < a; ai++)
                {
                    GameObject nuqi = Instantiate(zhuangtai.suijiziyuan[i], gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                    nuqi.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                    if (nuqi.GetComponent<jinghua_move>())
                    {
                        nuqi.GetComponent<jinghua_move>().target = target.gameObject.transform;
                    }
                }
            }
            // Equipment: ten rolls, each hitting on 59–99 (41 of 100 values). Single player starts
            // the counter at 1, so the first hit ends it; network games start at 0 and allow a
            // second hit, unless hard is 6, whose extra increment leaves one. A -1 from
            // RandomEquip_DropDown spawns nothing but still uses up the slot.
            int zhuangbeics = 1;
            if (NetMgr.isNetGame)
            {
                zhuangbeics = 0;
            }
            for (int i = 0; i < 10; i++)
            {
                int a = UnityEngine.Random.Range(0, 100);
                if (a > 58 && zhuangbeics <= 1)
                {
                    zhuangbeics++;
                    if (zhuangtai.hard == 6)
                    {
                        zhuangbeics += 1;
                    }
                    int ids = RandomMgr.RandomEquip_DropDown(3, 15, 32);
                    if (ids != -1)
                    {
                        GameObject zhuangbeiqishou = Instantiate(zhuangtai.suijizhuangbei, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                        zhuangbeiqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                        if (zhuangbeiqishou.GetComponent<wupindiaoluo>())
                        {
                            zhuangbeiqishou.GetComponent<wupindiaoluo>().zhuangbei_id = ids;
                        }
                    }
                }
            }


            // Single player only: at most one skill-book prefab, each entry hitting at 14%
            // (86–99), skipped in sence_zhulindaroubo; then one 44% roll for jiuobj that needs
            // fewer than 5 of item 10014.
            if (!NetMgr.isNetGame)
            {
                if (zhuangtai.cjname != "sence_zhulindaroubo")
                {
                    int jinenghaocs = 1;
                    for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
                    {
                        int a = UnityEngine.Random.Range(0, 100);
                        if (a > 85 && jinenghaocs <= 1)
                        {
                            jinenghaocs++;
                            GameObject jinenghaoqishou = Instantiate(zhuangtai.suijijinengshu[i], gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                            jinenghaoqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                            if (jinenghaoqishou.GetComponent<jinghua_move>())
                            {
                                jinenghaoqishou.GetComponent<jinghua_move>().target = target.gameObject.transform;
                            }
                        }
                    }
                    
                }

                int jiucs = 1;
                int a1 = UnityEngine.Random.Range(0, 100);
                if (a1 > 55 && jiucs <= 2 && Item.GetItemCount(10014) < 5)
                {
                    jiucs++;
                    GameObject jiuqishou = Instantiate(jiuobj, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                    jiuqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                    if (jiuqishou.GetComponent<jinghua_move>())
                    {
                        jiuqishou.GetComponent<jinghua_move>().target = target.gameObject.transform;
                    }

                }
            }

            // Big chests start their music once and then roll the whole general loot again, giving
            // two resource waves and two equipment rounds.
            if (big)//大宝箱
            {
                if (!dabaoxiangkaipd)
                {

                    if (xiangzigai_open.GetComponent<AudioSource>() == null)
                    {
                        xiangzigai_open.AddComponent<AudioSource>();
                    }
                    // Plays, then seeks to 1.5 s; Update stops the clip past 14 s.
                    xiangzigai_open.GetComponent<AudioSource>().clip = bigmuisc;
                    xiangzigai_open.GetComponent<AudioSource>().Play();
                    xiangzigai_open.GetComponent<AudioSource>().time = 1.5f;

                    dabaoxiangkaipd = true;

                }

                for (int i = 0; i < zhuangtai.suijiziyuan.Length; i++)
                {
                    int a = UnityEngine.Random.Range(8, 15);
                    for (int ai = 0; ai < a; ai++)
                    {
                        GameObject nuqi = Instantiate(zhuangtai.suijiziyuan[i], gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                        nuqi.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                        if (nuqi.GetComponent<jinghua_move>())
                        {
                            nuqi.GetComponent<jinghua_move>().target = target.gameObject.transform;
                        }
                    }
                }
                zhuangbeics = 1;
                if (NetMgr.isNetGame)
                {
                    zhuangbeics = 0;
                }
                for (int i = 0; i < 10; i++)
                {
                    int a = UnityEngine.Random.Range(0, 100);
                    if (a > 58 && zhuangbeics <=1)
                    {
                        zhuangbeics++;
                        if (zhuangtai.hard == 6)
                        {
                            zhuangbeics += 1;
                        }
                        int ids = RandomMgr.RandomEquip_DropDown(3, 15, 32);
                        if (ids != -1)
                        {
                            GameObject zhuangbeiqishou = Instantiate(zhuangtai.suijizhuangbei, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                            zhuangbeiqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                            if (zhuangbeiqishou.GetComponent<wupindiaoluo>())
                            {
                                zhuangbeiqishou.GetComponent<wupindiaoluo>().zhuangbei_id = ids;
                            }
                        }
                    }
                }

                if (!NetMgr.isNetGame)
                {
                    // This pass starts the counter at 0, so up to two skill books can drop, each
                    // entry hitting at 29% (71–99), and no scene is excluded.
                    int jinenghaocs = 0;
                    for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
                    {
                        int a = UnityEngine.Random.Range(0, 100);
                        if (a > 70 && jinenghaocs <= 1)
                        {
                            jinenghaocs++;
                            GameObject jinenghaoqishou = Instantiate(zhuangtai.suijijinengshu[i], gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                            jinenghaoqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                            if (jinenghaoqishou.GetComponent<jinghua_move>())
                            {
                                jinenghaoqishou.GetComponent<jinghua_move>().target = target.gameObject.transform;
                            }
                        }
                    }

                    int jiucs = 1;
                    int a1 = UnityEngine.Random.Range(0, 100);
                    if (a1 > 55 && jiucs <= 2 && Item.GetItemCount(10014) < 5)
                    {
                        jiucs++;
                        GameObject jiuqishou = Instantiate(jiuobj, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(2, 7) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                        jiuqishou.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                        if (jiuqishou.GetComponent<jinghua_move>())
                        {
                            jiuqishou.GetComponent<jinghua_move>().target = target.gameObject.transform;
                        }

                    }
                }


            }
        }
    }






}
