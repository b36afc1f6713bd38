/*
 * Runs the combat input of one playable character on each physics step, using two enum fields:
 * state is the move now playing and state_yushe is a queued move. FixedUpdate first handles death,
 * hit and landing interruptions and turns off weapon hitboxes the current state doesn't use. Then,
 * unless attackLockjn is set, it promotes the queued move into state and clears the queue. Input
 * is read after that and mostly writes only state_yushe, so a move queued in one step becomes
 * current at the earliest in the next step; defence, the ultimate, the charge attacks and the
 * dodge write state directly. The step ends with AttackUpdate, and the ultimate raises texiaopd,
 * which texiaokai clears when its overlay finishes.
 */
using UnityEngine;
//基本攻击算法：
//1=第一下，2=第二下，3=第三下，4=第四下（暂定 ...）
//单按攻击。保存单按攻击为1，然后待会攻击状态1时候，遇到planduan1，判断为最后1下就下一个状态为0，不是最后1下下一个状态为2。
//planduan2和planduan3机制同理

//防御算法：防1完的时候，状态改为0。
//                          ||
//                        判断是否再按，再按就状态改为防2，不在按就改为0



public partial class PersonAttack_nv1 : MonoBehaviour
{
    /// <summary>
    /// Reset to attack0 on every step in which the PersonAnimation_nv1 component is not in its
    /// attack state.
    /// </summary>
    public Hero_Attack state;//主状态
    /// <summary>
    /// Copied into state and set back to attack0 by the promotion step whenever attackLockjn is
    /// false.
    /// </summary>
    public Hero_Attack_yushe state_yushe;//预设状态

    public bool attackLock;//攻击锁。控制是否可以激活技能
    /// <summary>
    /// When true, FixedUpdate leaves state_yushe queued instead of promoting it into state.
    /// </summary>
    public bool attackLockjn;//攻击锁2。控制是否可以激活技能2（状态是否跟新）

    public GameObject wuqi;
    public GameObject wuqi_tui;
    public GameObject wuqi_model;


    public bool PKboss; //pk boss使用

    float dazhongtime;//重击计数



    //动画
    AnimationClip zhongjie1_dh;


    public GameObject dazhaoxj;//大招小球
    public GameObject tck;


    //大招
    bool duoshanpd;//躲闪判断，躲闪状态不在接收这个指令
    Texture juese, jinengming, zuoshang1, zuoshang2, youxia1, youxia2;
    bool texiaopd;//特效判断

    /// <summary>
    /// Grows by time_ui*1.6 on each texiaokai call; once it passes 2 the overlay starts to fade.
    /// </summary>
    float timexiaoshi;//整个消失的时间计时
    float xiaoshi_a = 1.0f;//整体透明度
    /// <summary>
    /// Start positions of the ultimate overlay pieces. texiaokai lerps them toward on-screen
    /// targets and writes these same values back when the fade ends, so both places must change
    /// together.
    /// </summary>
    float zuoshang2x = 390.0f;//左上角的字移动位置
    float zuoshang2y = -550.0f;
    float youxia2x = 234.0f;//右下角的字移动位置
    float youxia2y = 2143.0f;
    float jinengx = -1088.0f;//技能名字的移动位置
    float jinengy = 67.0f;
    float juesex = 3243.0f;//角色图片的移动位置
    float juesey = 269.0f;
    /// <summary>
    /// Rises by 3*time_ui per texiaokai call toward 1 while the overlay shows, then falls with
    /// xiaoshi_a during the fade.
    /// </summary>
    float toumingzuoshang1;//7线的透明渐变速度




    public Texture2D yinchangdi_huo;
    public Texture2D yinchangtiao_huo;
    public Texture2D yinchangdi_bing;
    public Texture2D yinchangtiao_bing;

    public Texture2D huo1ui;
    public Texture2D huo2ui;
    public Texture2D huo3ui;
    public Texture2D bing1ui;
    public Texture2D bing2ui;
    public Texture2D bing3ui;

    /// <summary>
    /// Read by the ground attack input: bands split at 0.33, 0.66 and 0.99 pick a charge attack,
    /// and the ice value is checked before the fire value.
    /// </summary>
    float fashujindu_bing;//法术进度ui
    float fashujindu_huo;//法术进度ui


    bool dazhaopd;//大招在使用的判断

    /// <summary>
    /// Counts Left Shift presses made in the first 0.2s of the shanxian clip; above 2 a repeated
    /// dodge uses a narrower rewind window. Reset to 0 once misstimecc passes 0.22s.
    /// </summary>
    int nummiss;//躲闪次数
    /// <summary>
    /// Time since the last counted dodge press, reset to 0 on each counted press.
    /// </summary>
    float misstimecc;//躲闪次数计时

    public Texture[] bingxuli;//额外的冰叙利序列帧贴图
    public Texture[] bingxunhuan;//额外的冰叙利序列帧贴图
    int bingxunhuannum;//冰序列帧num
    int bingxulinum;//冰序列帧num
    float uitime;//ui序列帧时间
    public Texture[] huoxuli;//额外的火叙利序列帧贴图
    public Texture[] huoxunhuan;//额外的火叙利序列帧贴图
    int huoxunhuannum;//火序列帧num
    int huoxulinum;//火序列帧num



    //bingdong
    public GameObject fazhu;
    public GameObject[] body;
    public GameObject toushi;

    float huo3num;//火叙利计数

    float qishoupd;//起手判断
    public static int qishoupdccc;//起手判断-小霉王配合用的

    public GameObject bingwu;//冰武器


    bool dazhao_huo;//大招火状态
    int dazhao1num;//大招1个数



    //bingdong
    public GameObject bingdongbody;

   
      
    bool pddmzhongji;//打木头物体重击动画修正判断


    float shoubing_antime;//手柄震动时间
    bool shoubing_xia;
    bool shoubing_shang;
    bool shoubing_zuo;
    bool shoubing_you;

    /// <summary>
    /// FixedUpdate copies these and clears them at its start, so each latched press is acted on in
    /// one physics step only.
    /// </summary>
    bool attackPressedLatch;//攻击按下（帧输入）
    bool dodgePressedLatch;//躲闪按下（帧输入）


 
    // Use this for initialization
    void Start()
    {
        state = Hero_Attack.attack0;  //默认状态

        gameObject.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        juese = Resources.Load("dazhao_welnetro/juese") as Texture;
        jinengming = Resources.Load("dazhao_welnetro/jinengming") as Texture;
        zuoshang1 = Resources.Load("dazhao_welnetro/zuoshangchendi") as Texture;
        zuoshang2 = Resources.Load("dazhao_welnetro/zuoshangmoji") as Texture;
        youxia1 = Resources.Load("dazhao_welnetro/youxiachendi") as Texture;
        youxia2 = Resources.Load("dazhao_welnetro/youxiamoji") as Texture;
        // The grounded finisher clip is taken from a prefab's Animation component and registered
        // under the name zhongjieji_dimian. The zhongjie preset rewinds it by that name, so this
        // registration must come first.
        zhongjie1_dh = Resources.Load<GameObject>("xinjineng/welnetro@zhongjieji_dimian").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "zhongjieji_dimian");

    }




    #region 专用UI  大招

  
    /// <summary>
    /// Advances the ultimate overlay by one call. Pieces slide in while timexiaoshi is at most 2,
    /// then everything fades, and at zero alpha all values are restored for the next ultimate. The
    /// camera switch is reapplied on each call.
    /// </summary>
    void texiaokai()//特效伤害
    {

        zhuangtai.dazhaoui = true;

        //逐渐进入
        zuoshang2x = Mathf.Lerp(zuoshang2x, -170, zhuangtai.time_ui * 12);
        // Each call moves a piece a fixed fraction of its remaining distance, with t equal to
        // time_ui times the factor, clamped to 1 by Mathf.Lerp. Example: with time_ui 0.02 the
        // top-left x moves 0.24 of the gap from 390 toward -170, reaching 255.6 on the first call.
        zuoshang2y = Mathf.Lerp(zuoshang2y, -170, zhuangtai.time_ui * 12);

        youxia2x = Mathf.Lerp(youxia2x, 1124, zhuangtai.time_ui * 10);
        youxia2y = Mathf.Lerp(youxia2y, 184, zhuangtai.time_ui * 10);

        jinengx = Mathf.Lerp(jinengx, 90, zhuangtai.time_ui * 7);
        jinengy = Mathf.Lerp(jinengy, 55, zhuangtai.time_ui * 7);

        juesex = Mathf.Lerp(juesex, 964, zhuangtai.time_ui * 7);
        juesey = Mathf.Lerp(juesey, 225, zhuangtai.time_ui * 7);


        // With time_ui 0.02 this adds 0.032 per call, so the slide-in phase lasts about 63 calls.
        timexiaoshi += zhuangtai.time_ui * 1.6f;



        // Keeps the camera on the ren layer for as long as the overlay runs.
        dazhao();

        if (timexiaoshi > 2)
        {
            if (xiaoshi_a > 0)
            {
                // With time_ui 0.02, xiaoshi_a drops by 0.04 per call and reaches zero after 25
                // calls.
                xiaoshi_a -= zhuangtai.time_ui * 2;
                toumingzuoshang1 -= zhuangtai.time_ui * 2;
            }
            else
            {
                // Once fully faded, positions, alpha and timer return to their start values so the
                // next ultimate replays the same slide-in. Clearing texiaopd and
                // zhuangtai.dazhaoui ends the overlay.
                xiaoshi_a = 0;
                toumingzuoshang1 = 0;
                toumingzuoshang1 = 0;

                zuoshang2x = 390.0f;
                zuoshang2y = -550.0f;
                youxia2x = 234.0f;
                youxia2y = 2143.0f;
                jinengx = -1088.0f;
                jinengy = 67.0f;
                juesex = 3243.0f;
                juesey = 269.0f;

                xiaoshi_a = 1.0f;


                timexiaoshi = 0;
                texiaopd = false;

                zhuangtai.dazhaoui = false;
            }
        }
        else
        {
            if (toumingzuoshang1 < 1)
            {
                toumingzuoshang1 += zhuangtai.time_ui * 3;
            }

        }


    }
    #endregion






    /// <summary>
    /// The order matters. Dodge counting runs first, then the death exit, state cleanup, hitbox
    /// resets, the landing and hit exits, preset promotion, input, dodge input, and finally
    /// AttackUpdate.
    /// </summary>
    void FixedUpdate()
    {
        // Read and clear in the same step, so a latched press is never handled twice.
        bool attackPressed = attackPressedLatch;
        attackPressedLatch = false;
        bool dodgePressed = dodgePressedLatch;
        dodgePressedLatch = false;

        // A press counts toward nummiss only near the start of the shanxian clip and only once per
        // hold; duoshanpd blocks repeats until the key is released.
        if (Input.GetKeyDown(KeyCode.LeftShift) && gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f && !duoshanpd)
        {
            duoshanpd = true;
            nummiss += 1;
            misstimecc = 0;

        }
        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            duoshanpd = false;
        }
        // The dodge count decays. misstimecc grows while the character is not attacking, or is
        // attacking in any state other than miss, and nummiss falls to 0 after 0.22s without a new
        // counted press.
        if (gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
        {
            misstimecc += Time.deltaTime;
            if (misstimecc > 0.22f)
            {
                nummiss = 0;
            }

        }
        else
        {
            if (state != Hero_Attack.miss)
            {
                misstimecc += Time.deltaTime;
                if (misstimecc > 0.22f)
                {
                    nummiss = 0;
                }

            }

        }





        // When dead, the weapon hitbox is turned off and the rest of the step is skipped,
        // including AttackUpdate.
        if (zhuangtai.life_nv1 <= 0) //死了没有指令
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            return;
        }



        // If the animation component reports attack while no move is current, it is forced back to
        // idle; a queued huo2 is exempt.
        if (state == Hero_Attack.attack0 && gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && state_yushe != Hero_Attack_yushe.huo2)
        {
            //如果状态 防御0状态的话，动画状态立刻改为闲置
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }

        // Outside the attack animation state no move stays current. Inside it, a fresh WASD press
        // cancels any queued move, so movement wins over a pending attack.
        if (gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
        {
            state = Hero_Attack.attack0;
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
            {
                state_yushe = Hero_Attack_yushe.attack0;
            }


        }



        // The body is hidden during miss and fangyu1. Once the state is neither of these, the
        // parts are shown again, the toushi material alpha is set back to 1 and the frozen body is
        // turned off with its bingnum cleared. The frozen body is kept only in fangyu1.
        if (!body[0].activeSelf)
        {
            //如果没打开显示身体
            if (state != Hero_Attack.miss && state != Hero_Attack.fangyu1)
            {
                for (int i = 0; i < body.Length; i++)
                {
                    body[i].SetActive(true);
                }

                toushi.GetComponent<Renderer>().material.color = new Color(toushi.GetComponent<Renderer>().material.color.r, toushi.GetComponent<Renderer>().material.color.g,
        toushi.GetComponent<Renderer>().material.color.b, 1);

                bingdongbody.GetComponent<nv1bingdun>().bingnum = 0;
                bingdongbody.SetActive(false);
            }

            if (state != Hero_Attack.fangyu1)
            {
                bingdongbody.GetComponent<nv1bingdun>().bingnum = 0;
                bingdongbody.SetActive(false);
            }



        }



        if (zhuangtai.life_nv1 <= 0)
        {
            bingdongbody.SetActive(false);
        }



        // Hitboxes are switched off by default on each step and stay on only in the states that
        // use them: the ice weapon in qishou2 and zhongjie, the main weapon in huo3_2.
        if (state != Hero_Attack.qishou2 && state != Hero_Attack.zhongjie)
        {
            bingwu.GetComponent<BoxCollider>().enabled = false;//冰雷武器
        }


        if (state != Hero_Attack.huo3_2)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;//武器
        }

        // During the first 0.2s of a landing the rest of the step is skipped, so no move can start
        // mid-landing.
        if(gameObject.GetComponent<PersonAnimation_nv1>().state== PersonAnimation_nv1.Hero_State.jumpluodi && gameObject.GetComponent<Animation>()["jumpluodi"].time<0.2f)
        { 
            return;
        }

        // Being hit clears the current and queued moves, turns off both hitboxes and skips input
        // and AttackUpdate for this step.
        if (gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {

            wuqi.GetComponent<BoxCollider>().enabled = false;//武器
            bingwu.GetComponent<BoxCollider>().enabled = false;//武器
            state = Hero_Attack.attack0;
            state_yushe = Hero_Attack_yushe.attack0;

            return;
        }




            #region 角色状态跟新



            // Promotion runs before input is read, so a move queued further down becomes current
            // on the next step at the earliest. attack0, fangyu2 and fangyu3 are left queued as
            // they are.
            if (!attackLockjn)
        {

            switch (state_yushe)
            {
                case Hero_Attack_yushe.attack0:
                    break;
                case Hero_Attack_yushe.fangyu2:
                    break;
                case Hero_Attack_yushe.fangyu3:
                    break;
                case Hero_Attack_yushe.attack1:
                    state = Hero_Attack.attack1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.attack2:
                    state = Hero_Attack.attack2;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.attack3:
                    state = Hero_Attack.attack3;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.attack4:
                    state = Hero_Attack.attack4;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.attack5:
                    state = Hero_Attack.attack5;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.huo2:
                    state = Hero_Attack.huo2;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.kongyuancheng1:
                    state = Hero_Attack.kongyuancheng1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.bing1:
                    state = Hero_Attack.bing1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;



                case Hero_Attack_yushe.bing2:
                    state = Hero_Attack.bing2;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.dmzhongji:
                    state = Hero_Attack.dmzhongji;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;



                case Hero_Attack_yushe.kongxiapi:
                    state = Hero_Attack.kongxiapi;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.huoxiyinchang1:
                    // The fire channel can't restart during its third stage. The request then
                    // stays queued until state leaves huoxiyinchang3.
                    if (state != Hero_Attack.huoxiyinchang3)
                    {
                        state = Hero_Attack.huoxiyinchang1;
                        state_yushe = Hero_Attack_yushe.attack0;
                    }
                    break;

                case Hero_Attack_yushe.bingxiyinchang1:
                    // The same hold applies to the ice channel during bingxiyinchang3.
                    if (state != Hero_Attack.bingxiyinchang3)
                    {
                        state = Hero_Attack.bingxiyinchang1;
                        state_yushe = Hero_Attack_yushe.attack0;
                    }
                    break;

                // Start-up moves begin part way into their clips (0.36s, 0.1s, 0.5s) and skip the
                // lead-in frames.
                case Hero_Attack_yushe.qishou1:
                    gameObject.GetComponent<Animation>()["kangjuhuohuan"].time = 0.36f;
                    state = Hero_Attack.qishou1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;
                case Hero_Attack_yushe.qishou2:
                    gameObject.GetComponent<Animation>()["bingwu"].time = 0.1f;


                    state = Hero_Attack.qishou2;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.zhongjie:
                    // This clip exists under this name only because Start added it.
                    gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.5f;

                    state = Hero_Attack.zhongjie;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.fangyu1:
                    state = Hero_Attack.fangyu1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.bing3:
                    state = Hero_Attack.bing3;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.kongattack1:
                    state = Hero_Attack.kongattack1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.kongattack2:
                    state = Hero_Attack.kongattack2;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.kongattack3:
                    state = Hero_Attack.kongattack3;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;


                case Hero_Attack_yushe.konghuali1:
                    state = Hero_Attack.konghuali1;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

                case Hero_Attack_yushe.kongshangtiao:
                    state = Hero_Attack.kongshangtiao;
                    state_yushe = Hero_Attack_yushe.attack0;
                    break;

            }
        }

        #endregion




        // All attack and skill input below depends on the caozuo_nv1 component being enabled.
        if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {

            #region 攻击输入
            if (attackPressed)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {



                    gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1


                    // The charge bands use strict bounds. Example: fashujindu_bing at 0.5 gives
                    // bing1, but exactly 0.66 matches neither ice band and falls through to the
                    // fire checks. A charge attack sets state directly and skips the queue.
                    if (fashujindu_bing > 0.33f && fashujindu_bing < 0.66f)//冰雪挂冰
                    {
                        state = Hero_Attack.bing1;
                    }
                    else if (fashujindu_bing > 0.66f && fashujindu_bing < 0.99f)//冰雪挂雪
                    {
                        state = Hero_Attack.bing2;
                        gameObject.GetComponent<Animation>()["bing2"].time = 0.2f;

                    }
                    else if (fashujindu_bing > 0.99f)//冰雪核心技能
                    {
                        state = Hero_Attack.bing3;
                        gameObject.GetComponent<Animation>()["bing3"].time = 0.3f;
                    }
                    else if (fashujindu_huo > 0.33f && fashujindu_huo < 0.66f)//火焰持续灼烧伤害
                    {
                        state = Hero_Attack.huo1;
                        gameObject.GetComponent<Animation>()["huo1"].time = 0.2f;

                    }
                    else if (fashujindu_huo > 0.66f && fashujindu_huo < 0.99f) //获得火伤减免
                    {
                        state = Hero_Attack.huo2;
                        gameObject.GetComponent<Animation>()["huo2"].time = 0.5f;

                    }
                    else if (fashujindu_huo > 0.99f) //火元程切换
                    {

                      



                        state = Hero_Attack.huo3_1;

                    }

                    else
                    {

                        // Attacking during the early part of a dodge (shanxian time between 0 and
                        // 0.8s) queues the dash start-up qishou1 instead of a combo hit.
                        if (gameObject.GetComponent<Animation>()["shanxian"].time > 0 && gameObject.GetComponent<Animation>()["shanxian"].time < 0.8f )//闪现状态
                        {
                            state_yushe = Hero_Attack_yushe.qishou1;
                            //状态改为预设 起手攻击

                        }

                        else if (!(gameObject.GetComponent<Animation>()["bing1"].time < 0.6f && state == Hero_Attack.bing1
                            || gameObject.GetComponent<Animation>()["bing2"].time < 0.6f && state == Hero_Attack.bing2
                            || gameObject.GetComponent<Animation>()["bing3"].time < 0.6f && state == Hero_Attack.bing3
    || gameObject.GetComponent<Animation>()["huo1"].time < 0.6f && state == Hero_Attack.huo1
                            || gameObject.GetComponent<Animation>()["huo2"].time < 0.6f && state == Hero_Attack.huo2))
                        {


                            // This combo block is skipped during the first 0.6s of a charge
                            // attack's clip, so those attacks can't be cut short. Pressing more
                            // than 0.2s into a basic hit queues a different basic hit, chosen
                            // 50/50 by Random.Range(0, 10) < 5 over the integers 0 to 9.
                            if (state == Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.2f)
                            {

                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    state_yushe = Hero_Attack_yushe.attack1;
                                }
                                else
                                {
                                    state_yushe = Hero_Attack_yushe.attack3;
                                }
                            }
                            else if (state == Hero_Attack.attack1 && gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.2f)
                            {
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    state_yushe = Hero_Attack_yushe.attack2;
                                }
                                else
                                {
                                    state_yushe = Hero_Attack_yushe.attack3;
                                }
                            }

                            else if (state == Hero_Attack.attack3 && gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.2f)
                            {
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    state_yushe = Hero_Attack_yushe.attack2;
                                }
                                else
                                {
                                    state_yushe = Hero_Attack_yushe.attack1;
                                }
                            }
                            else
                            {
                                // Any other case, including a press within the first 0.2s of a
                                // basic hit, queues attack1. Coming from bing1, putonggongji1 is
                                // first set to 0.2s.
                                if (state == Hero_Attack.bing1)
                                {
                                    gameObject.GetComponent<Animation>()["putonggongji1"].time = 0.2f;
                                }
                                //状态改为预设攻击1
                                state_yushe = Hero_Attack_yushe.attack1;
                            }

                        }
                    }











                }
                else
                {
                    // In the air an attack press always queues the first air attack.
                    gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;//动画的状态改为1

                    state_yushe = Hero_Attack_yushe.kongattack1;

                }

            }

            else if (Input.GetMouseButtonDown(1) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false))
            {


                // The secondary attack sets the attack animation state on the ground, but it only
                // queues a move, qishou2, inside the 0 to 0.8s dodge window.
                if (GetComponent<CharacterController>().isGrounded)
                {

                    gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1



                    if (gameObject.GetComponent<Animation>()["shanxian"].time > 0 && gameObject.GetComponent<Animation>()["shanxian"].time < 0.8f)//闪现状态
                    {
                        state_yushe = Hero_Attack_yushe.qishou2;
                        //状态改为预设 起手攻击

                    }

                }

            }





            // Ground skills are checked in a fixed priority: E or positive trigger, Q or negative
            // trigger, F, Left Alt, then R. Only the first matching branch runs. Most of them read
            // held keys, so they fire again on every step while held.
            if (GetComponent<CharacterController>().isGrounded)
            {
                // The fire channel is blocked during fire charge attacks. If huoxiyinchang2 is
                // already running, holding the key clears the queue instead of restarting the
                // channel.
                if (Input.GetKey(KeyCode.E) && state != Hero_Attack.huo1 && state != Hero_Attack.huo2 && state != Hero_Attack.huo3_1 && state != Hero_Attack.huo3_1 || Input.GetAxis("LTRT") > 0 && state != Hero_Attack.huo1 && state != Hero_Attack.huo2 && state != Hero_Attack.huo3_1 && state != Hero_Attack.huo3_1)
                {



                    if (state != Hero_Attack.huoxiyinchang2)
                    {
                        gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1
                        state_yushe = Hero_Attack_yushe.huoxiyinchang1;

                    }
                    else
                    {
                        state_yushe = Hero_Attack_yushe.attack0;
                    }

                }
                else if (Input.GetKey(KeyCode.Q) && state != Hero_Attack.bing1 && state != Hero_Attack.bing2 && state != Hero_Attack.bing3 || Input.GetAxis("LTRT") < 0 && state != Hero_Attack.bing1 && state != Hero_Attack.bing2 && state != Hero_Attack.bing3)
                {
                    // The ice channel follows the same rule: it is blocked during ice charge
                    // attacks, and in bingxiyinchang2 the queue is cleared instead.
                    if (state != Hero_Attack.bingxiyinchang2)
                    {
                        gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1
                        state_yushe = Hero_Attack_yushe.bingxiyinchang1;

                    }
                    else
                    {
                        state_yushe = Hero_Attack_yushe.attack0;
                    }
                }

                else if (Input.GetKey(KeyCode.F) && state != Hero_Attack.zhongjie && state_yushe != Hero_Attack_yushe.zhongjie || Input.GetKey(KeyCode.JoystickButton1) && state != Hero_Attack.zhongjie && state_yushe != Hero_Attack_yushe.zhongjie)
                {

                    // The finisher needs more than 25 rage and only queues within the first 0.7s
                    // of the dodge clip. With enough rage outside that window nothing is spent.
                    // The state and preset checks above stop a held key from paying twice while
                    // the finisher is pending. Example: 30 rage leaves 5.
                    if(zhuangtai.nuqi_nv1>25)
                    {

                        if (gameObject.GetComponent<Animation>()["shanxian"].time > 0 && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f)//闪现状态
                        {
                            state_yushe = Hero_Attack_yushe.zhongjie;
                            zhuangtai.nuqi_nv1 -= 25;
                        }
                    }
                    else
                    {
                        // With 25 or less, the popup is reopened on every step the key stays held.
                        tck.GetComponent<tanchukuang>().tanchukuang_open();
                        tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                    }
        

                

                }


                else if (Input.GetKey(KeyCode.LeftAlt) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.LeftBumper_WasPressed : false))
                {
                    // Defence needs more than 20 rage and sets state directly, skipping the queue;
                    // no rage is taken here.
                    if(zhuangtai.nuqi_nv1>20)
                    {
                        gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1
                        state = Hero_Attack.fangyu1;

                    }
                

                    // The popup is not shown while defence is already running.
                    if (zhuangtai.nuqi_nv1 <=20 && state != Hero_Attack.fangyu1)
                    {
                        tck.GetComponent<tanchukuang>().tanchukuang_open();
                        tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                    }



                }

                //##############################开始R################################
                else if (Input.GetKeyDown(KeyCode.R) || Input.GetKey(KeyCode.JoystickButton8) && Input.GetKey(KeyCode.JoystickButton9))
                {

              
                    // The ultimate fires only at exactly 100 rage and spends all of it. It sets
                    // state directly, starts binghuodazhao at 0.1s, slows global time to 0.22,
                    // switches the camera and raises dazhaopd and texiaopd.
                    if (zhuangtai.nuqi_nv1 == 100)
                    {
                        zhuangtai.nuqi_nv1 = 0;

                        gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1
                        state_yushe = Hero_Attack_yushe.attack0;
                        state = Hero_Attack.dazhao1_1;
                        gameObject.GetComponent<Animation>()["binghuodazhao"].time = 0.1f;
                        maincc.timepd = 0;

                        Time.timeScale = 0.22f;

                 

                        dazhao();

                        dazhaopd = true;
                        //##############################开始##################################
                        texiaopd = true;

                    }


                }
                //##############################关闭##################################


                //##############################结束R################################
            }



            #endregion



        }



        #region 躲闪

        if (GetComponent<CharacterController>().isGrounded && gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {

            if (dodgePressed)
            {
                gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack; //动画的状态改为1
                // Entering a dodge rewinds shanxian to 0.15s; while already dodging, the checks
                // below decide whether to rewind.
                if (state != Hero_Attack.miss)
                {
                    gameObject.GetComponent<Animation>()["shanxian"].time = 0.15f;
                }

                // daodimiss can't be turned into a fresh dodge, so the press leaves state and the
                // queue alone.
                if (state != Hero_Attack.daodimiss)//不能倒地保持躲闪
                {
                    state_yushe = Hero_Attack_yushe.attack0;
                    // A repeat press during miss rewinds only near the end of the clip: within the
                    // last 0.2s after more than 2 counted presses, otherwise within the last 0.6s.
                    // Example: for a 1.0s clip at 0.5s, nummiss 1 rewinds (0.5 > 0.4) but nummiss
                    // 3 doesn't (0.5 < 0.8).
                    if (nummiss > 2)
                    {
                        if (gameObject.GetComponent<Animation>()["shanxian"].time > gameObject.GetComponent<Animation>()["shanxian"].length - 0.2f)
                        {
                            gameObject.GetComponent<Animation>()["shanxian"].time = 0.15f;
                        }

                        state = Hero_Attack.miss;


                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["shanxian"].time > gameObject.GetComponent<Animation>()["shanxian"].length - 0.6f)
                        {
                            gameObject.GetComponent<Animation>()["shanxian"].time = 0.15f;
                        }

                        state = Hero_Attack.miss;



                    }











                }


            }






        }

        #endregion




        // Runs once interruptions, promotion and input are settled for this step; the death,
        // landing and hit exits above skip it.
        AttackUpdate();


    }



  /// <summary>
  /// Sets the main camera to draw only the ren layer over a solid background colour for the
  /// ultimate. Called when the ultimate starts and on every texiaokai call.
  /// </summary>
  public void dazhao()
    {


        // Shifting 1 by the layer index builds a mask with only that layer's bit set.
        Camera.main.cullingMask = 1 << LayerMask.NameToLayer("ren");
        Camera.main.backgroundColor = new Color(0, 0, 0, 5);
        Camera.main.clearFlags = CameraClearFlags.SolidColor;

    }



}
