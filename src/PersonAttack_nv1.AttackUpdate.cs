/*
 * Handles one character's per-frame attack input, charge-bar GUI and combo attacks. Update latches
 * attack and dodge presses from mouse, keyboard or the joystick mapping singleton. It also checks
 * a two-button combo that spends 20 nuqi_nv1 to start zhengtuo, or opens a popup when nuqi is
 * short, restores the main camera once dazhaopd clears, and records fully deflected stick
 * directions. OnGUI advances and draws two charge bars while state is in a charge group, draining
 * nuqi as they fill, then draws corner text frames. AttackUpdate dispatches on state only while
 * PersonAnimation_nv1 is in attack; the attack handlers drive their animation clip and release
 * idle and the two locks at staggered times before the clip ends.
 */
using UnityEngine;

public partial class PersonAttack_nv1 : MonoBehaviour
{



    //==========================================================================
    void Update()
    {
        // Both latches are only ever set true in this file, so a press in any frame stays recorded
        // until other code consumes it; a missing joystick mapping counts as not pressed.
        if (Input.GetMouseButtonDown(0) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_WasPressed : false))
        {
            attackPressedLatch = true;
        }
        if (Input.GetKeyDown(KeyCode.LeftShift) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightBumper_WasPressed : false))
        {
            dodgePressedLatch = true;
        }

        //*************************************************************************攻击释放判定
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true)       //批判定其是否可用。可用则允许攻击
        {
 
            // GetMouseButton and X_IsPressed report held buttons, so this would fire every frame
            // the combo is held; setting state to zhengtuo below makes the state check fail on
            // later frames. The combo also needs nuqi at least 20 and the animation state at hit.
            if ((Input.GetMouseButton(0) && Input.GetMouseButton(1) && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nv1 >= 20f && this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit) ||
                ((ralretix.JoyStickMapping.Instance != null ?ralretix.JoyStickMapping.Instance.X_IsPressed:false) && (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) && Hero_Attack.zhengtuo != state && zhuangtai.nuqi_nv1 >= 20f && this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit))
            {
                // Example: nuqi 35 becomes 15. Because state is set to zhengtuo in this block, the
                // low-nuqi branch below cannot also fire in the same frame even though nuqi is now
                // under 20.
                zhuangtai.nuqi_nv1 -= 20f;
                state_yushe = Hero_Attack_yushe.attack0;
                // Switching the animation state to attack is what makes AttackUpdate start calling
                // zhengtuo().
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                state = Hero_Attack.zhengtuo;
                // The zhengtuo clip starts 0.3 seconds in rather than from its beginning.
                this.gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.3f;
                Time.timeScale = 1f;
            }
            // Same combo and state conditions as above but with nuqi below 20. Nothing here
            // changes state, so it repeats every frame while the combo stays held.
            if ((Input.GetMouseButton(0) && Input.GetMouseButton(1) && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nv1 < 20f && 
                this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit )||
                ((ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_IsPressed : false) && (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) && Hero_Attack.zhengtuo != state && zhuangtai.nuqi_nv1 < 20f &&
                this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit))
            {
                // The popup is opened before its text is assigned, and both calls repeat on each
                // matching frame.
                tck.GetComponent<tanchukuang>().tanchukuang_open();
                tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
            }

        }
        else                        //如果不可用，禁用范围器
        {
            fazhu.SetActive(false);
        }

        //*************************************************************************缩放
        if (Time.timeScale != 0.22f)           //恢复田时间流速后，关闭怒技条漩涡等
        {
            dazhaopd = false;
        }


        //*************************************************************************合成摄像机
        if (dazhaopd == false && Camera.main.clearFlags == CameraClearFlags.SolidColor && this.gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {
            Camera.main.cullingMask = LayerMask.NameToLayer("Everything");
            Camera.main.backgroundColor = new Color(0.0f, 0.0f, 0.0f, 5.0f);
            Camera.main.clearFlags = CameraClearFlags.Skybox;
        }
        //*********************************文字淡入淡出
        if (texiaopd == true)
        {
            // texiaokai is called on every frame while texiaopd stays true.
            texiaokai();
        }

        //*************************************************************************2016手柄方向输入(暂无其他用)
        if (Input.GetAxis("Vertical") == -1)           //qs冲击鞭方向遥感输入判定
        {
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1)
        {
            shoubing_shang = true;
        }

        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_you = true;
        }

        // All four direction flags and shoubing_antime reset only when both axes read exactly
        // zero.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;

            shoubing_antime = 0;
        }



    }
    //==========================================================================
    void OnGUI()
    {
        // Scale against a 1920-pixel-wide layout: width 1920 gives 1, width 1280 gives about
        // 0.667. Every rect below multiplies by it.
        float ccc = Screen.width * (1f / 1920f) * 1f;           //自动匹配显示分辨率

        // Charge bars are drawn only while life is above zero; the corner frames further down are
        // drawn regardless.
        if (zhuangtai.life_nv1 > 0)
        {

            //=============================================================聚气状态条
            if (state == Hero_Attack.bingxiyinchang1 ||
     state == Hero_Attack.bingxiyinchang2 ||
     state == Hero_Attack.bingxiyinchang3)
            {
                // OnGUI runs for several events per frame, so progress and nuqi drain are applied
                // only on Repaint, once per drawn frame.
                if (Event.current.type == EventType.Repaint)
                {
                // Below 0.6 progress grows 0.18 per second, or 0.40 with LTRT negative: 0 to 0.6
                // takes about 3.3 s, or 1.5 s with the trigger. From 0.6 to 1 it grows 0.18 per
                // second (0.43 with the trigger) while nuqi drains 0.3 per second.
                if (fashujindu_bing < 0.60f)
                {
                    fashujindu_bing += Time.deltaTime * 0.18f;
                    // This bar speeds up on a negative LTRT value; the huo bar further down uses a
                    // positive one, so one trigger axis selects which bar charges faster.
                    if (Input.GetAxis("LTRT") < 0)          //短按加快怒气计量
                    {
                        fashujindu_bing += Time.deltaTime * 0.22f;
                    }


                }
                else if (fashujindu_bing < 1f)
                {
                    fashujindu_bing += Time.deltaTime * 0.18f;
                    zhuangtai.nuqi_nv1 -= Time.deltaTime * 0.3f;
                    if (Input.GetAxis("LTRT") < 0)          //短按加快怒气计量
                    {
                        fashujindu_bing += Time.deltaTime * 0.25f;
                    }
                }
                else
                {
                    // At full charge progress is pinned to 1, and nuqi keeps draining at 0.5 per
                    // second for as long as the charge state lasts.
                    fashujindu_bing = 1;
                    zhuangtai.nuqi_nv1 -= Time.deltaTime * 0.5f;
                }
                }

                // Above 0.95 the looping frame set is shown, otherwise the build-up set. uitime
                // gains 4 per second, so a frame advances about every 0.25 s and wraps to index 0
                // after the last one. The same uitime field also drives the huo animation.
                if (fashujindu_bing > 0.95f)
                {
                    uitime += Time.deltaTime * 4f;
                    if (uitime > 1f)
                    {
                        uitime = 0f;
                        if (bingxunhuannum < bingxunhuan.Length - 1)
                        {
                            bingxunhuannum++;
                        }
                        else
                        {
                            bingxunhuannum = 0;
                        }
                    }
                    // Horizontally centred at 1.2 times the scaled texture width; the top edge
                    // sits (height + 50) scaled pixels above the screen bottom.
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                            Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), bingxunhuan[bingxunhuannum]);
                }
                else
                {
                    uitime += Time.deltaTime * 4f;
                    if (uitime > 1f)
                    {
                        uitime = 0f;
                        if (bingxulinum < bingxuli.Length - 1)
                        {
                            bingxulinum++;
                        }
                        else
                        {
                            bingxulinum = 0;
                        }
                    }
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                            Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), bingxuli[bingxulinum]);
                }

                // GUI.color applies to every draw until it is changed again. The bar's width grows
                // with progress and its left edge shifts left by progress × 103 scaled pixels.
                // Example: progress 0.5 and ccc 1 give 0.6 of the texture width and a 51.5-pixel
                // shift.
                GUI.color = new Color(1, 1, 1, 0.5f + fashujindu_bing);
                GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangtiao_bing.width / 2 * ccc * 0.87f - fashujindu_bing * ccc * 103f,
                        Screen.height - ((yinchangtiao_bing.height + 50) * ccc), yinchangtiao_bing.width * ccc * fashujindu_bing * 1.2f, yinchangtiao_bing.height * ccc * 1.2f), yinchangtiao_bing);

                // The three overlay icons appear as progress passes 0.33, 0.66 and 0.99. The first
                // two fade in with progress, and the third is drawn fully opaque.
                GUI.color = new Color(1, 1, 1, fashujindu_bing * 1.5f);
                if (fashujindu_bing > 0.33f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), bing1ui);
                }
                GUI.color = new Color(1, 1, 1, fashujindu_bing * 1f);
                if (fashujindu_bing > 0.66f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), bing2ui);
                }
                GUI.color = new Color(1, 1, 1, 1f);
                if (fashujindu_bing > 0.99f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), bing3ui);
                }
            }
            else
            {
                // Leaving the charge states clears progress and both frame indices, so the next
                // charge starts from empty.
                fashujindu_bing = 0f;
                bingxunhuannum = 0;
                bingxulinum = 0;
            }

            //=============================================================蓄力状态机
            if (state == Hero_Attack.huoxiyinchang1 ||
                state == Hero_Attack.huoxiyinchang2 ||
                state == Hero_Attack.huoxiyinchang3)
            {
                // Mirrors the bing bar with its own progress field. Progress and nuqi drain again
                // advance only on Repaint.
                if (Event.current.type == EventType.Repaint)
                {
                if (fashujindu_huo < 0.60f)
                {
                    fashujindu_huo += Time.deltaTime * 0.18f;
                    // Positive LTRT speeds this bar, the opposite direction to the bing bar.
                    if (Input.GetAxis("LTRT") > 0)          //短按加快怒气计量
                    {
                        fashujindu_huo += Time.deltaTime * 0.22f;
                    }


                }
                else if (fashujindu_huo < 1f)
                {
                    fashujindu_huo += Time.deltaTime * 0.18f;
                    zhuangtai.nuqi_nv1 -= Time.deltaTime * 0.3f;
                    if (Input.GetAxis("LTRT") > 0)          //短按加快怒气计量
                    {
                        fashujindu_huo += Time.deltaTime * 0.25f;
                    }
                }
                else
                {
                    fashujindu_huo = 1;
                    zhuangtai.nuqi_nv1 -= Time.deltaTime * 0.5f;
                }
                }

                if (fashujindu_huo > 0.95f)
                {
                    uitime += Time.deltaTime * 4f;
                    if (uitime > 1f)
                    {
                        uitime = 0f;
                        if (huoxunhuannum < huoxunhuan.Length - 1)
                        {
                            huoxunhuannum++;
                        }
                        else
                        {
                            huoxunhuannum = 0;
                        }
                    }
                    // The loop frames are placed with the yinchangdi_bing texture's size, the same
                    // rect the bing bar uses.
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                            Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), huoxunhuan[huoxunhuannum]);
                }
                else
                {
                    // The first ten build-up frames advance at 9 per second (about 0.11 s each),
                    // and later frames at 4 per second.
                    if (huoxulinum < 10)
                    {
                        uitime += Time.deltaTime * 9f;
                    }
                    else
                    {
                        uitime += Time.deltaTime * 4f;
                    }
                    if (uitime > 1f)
                    {
                        uitime = 0f;
                        if (huoxulinum < huoxuli.Length - 1)
                        {
                            huoxulinum++;
                        }
                        else
                        {
                            huoxulinum = 0;
                        }
                    }
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_bing.width / 2 * ccc * 1.2f,
                            Screen.height - ((yinchangdi_bing.height + 50) * ccc), yinchangdi_bing.width * ccc * 1.2f, yinchangdi_bing.height * ccc * 1.2f), huoxuli[huoxulinum]);
                }

                GUI.color = new Color(1, 1, 1, 0.5f + fashujindu_huo);
                // Same width-grows-and-shifts-left layout as the bing bar, with the huo textures.
                GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangtiao_huo.width / 2 * ccc * 0.87f - fashujindu_huo * ccc * 103f,
                        Screen.height - ((yinchangtiao_huo.height + 50) * ccc), yinchangtiao_huo.width * ccc * fashujindu_huo * 1.2f, yinchangtiao_huo.height * ccc * 1.2f), yinchangtiao_huo);

                GUI.color = new Color(1, 1, 1, fashujindu_huo * 1.5f);
                if (fashujindu_huo > 0.33f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_huo.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_huo.height + 50) * ccc), yinchangdi_huo.width * ccc * 1.2f, yinchangdi_huo.height * ccc * 1.2f), huo1ui);
                }
                GUI.color = new Color(1, 1, 1, fashujindu_huo * 1f);
                if (fashujindu_huo > 0.66f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_huo.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_huo.height + 50) * ccc), yinchangdi_huo.width * ccc * 1.2f, yinchangdi_huo.height * ccc * 1.2f), huo2ui);
                }
                GUI.color = new Color(1, 1, 1, 1f);
                if (fashujindu_huo > 0.99f)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - yinchangdi_huo.width / 2 * ccc * 1.2f,
                        Screen.height - ((yinchangdi_huo.height + 50) * ccc), yinchangdi_huo.width * ccc * 1.2f, yinchangdi_huo.height * ccc * 1.2f), huo3ui);
                }
            }
            else
            {
                fashujindu_huo = 0f;
                // The loop index resets to 2, not 0, so the next charge's first looping frame is
                // index 2.
                huoxunhuannum = 2;
                huoxulinum = 0;
            }

        }

        //=============================================================据点文字框
        GUI.color = new Color(1, 1, 1, toumingzuoshang1);
        GUI.DrawTexture(new Rect(-120 * ccc, -120 * ccc, zuoshang1.width * 0.8f * ccc, zuoshang1.height * 0.8f * ccc), zuoshang1);
        // Positions are 1920-wide layout coordinates scaled by ccc: (1056, 431) becomes (704,
        // 287.3) on a 1280-wide screen.
        GUI.DrawTexture(new Rect(1056 * ccc, 431 * ccc, youxia1.width * 0.8f * ccc, youxia1.height * 0.8f * ccc), youxia1);
        GUI.color = new Color(1, 1, 1, xiaoshi_a);

        GUI.DrawTexture(new Rect(zuoshang2x * ccc, zuoshang2y * ccc, zuoshang2.width * 0.8f * ccc, zuoshang2.height * 0.8f * ccc), zuoshang2);
        GUI.DrawTexture(new Rect(youxia2x * ccc, youxia2y * ccc, youxia2.width * 0.8f * ccc, youxia2.height * 0.8f * ccc), youxia2);
        GUI.DrawTexture(new Rect(jinengx * ccc, jinengy * ccc, jinengming.width * 0.8f * ccc, jinengming.height * 0.8f * ccc), jinengming);
        GUI.DrawTexture(new Rect(juesex * ccc, juesey * ccc, juese.width * 1f * ccc, juese.height * 1f * ccc), juese);
    }


    //==========================================================================
    void AttackUpdate()
    {
        //************* 攻击状态1-5的全部

        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
        {
            // Each handler runs once per AttackUpdate call while the animation state is attack.
            // States without a case here, such as attack0, do nothing, so setting attack0 leaves
            // no handler running.
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.attack4:
                    attack4();
                    break;
                case Hero_Attack.attack5:
                    attack5();
                    break;
                case Hero_Attack.miss:
                    miss();
                    break;
                case Hero_Attack.daodimiss:
                    daodimiss();
                    break;
                case Hero_Attack.bing1:
                    bing1();
                    break;
                case Hero_Attack.bing2:
                    bing2();
                    break;
                case Hero_Attack.kongattack1:
                    kongattack1();
                    break;
                case Hero_Attack.kongattack2:
                    kongattack2();
                    break;
                case Hero_Attack.kongattack3:
                    kongattack3();
                    break;
                case Hero_Attack.bing3:
                    bing3();
                    break;
                case Hero_Attack.huo1:
                    huo1();
                    break;
                case Hero_Attack.konghuali1:
                    konghuali1();
                    break;
                case Hero_Attack.konghuali1_2:
                    konghuali1_2();
                    break;
                case Hero_Attack.konghuali2:
                    konghuali2();
                    break;
                case Hero_Attack.kongqishou_1:
                    kongqishou1();
                    break;
                case Hero_Attack.konghuali3:
                    konghuali3();
                    break;
                case Hero_Attack.kongshangtiao:
                    kongshangtiao();
                    break;
                case Hero_Attack.kongxiapi:
                    kongxiapi();
                    break;
                case Hero_Attack.kongxiapi_2:
                    kongxiapi2();
                    break;
                case Hero_Attack.qishou1:
                    qishou1();
                    break;
                case Hero_Attack.qishou2:
                    qishou2();
                    break;
                case Hero_Attack.zhongjie:
                    zhongjie();
                    break;
                case Hero_Attack.huoxiyinchang1:
                    huoxiyinchang1();
                    break;
                case Hero_Attack.huoxiyinchang2:
                    huoxiyinchang2();
                    break;
                case Hero_Attack.huoxiyinchang3:
                    huoxiyinchang3();
                    break;
                case Hero_Attack.bingxiyinchang1:
                    bingxiyinchang1();
                    break;
                case Hero_Attack.bingxiyinchang2:
                    bingxiyinchang2();
                    break;
                case Hero_Attack.bingxiyinchang3:
                    bingxiyinchang3();
                    break;
                case Hero_Attack.huo2:
                    huo2();
                    break;
                case Hero_Attack.huo3_1:
                    huo3_1();
                    break;
                case Hero_Attack.huo3_2:
                    huo3_2();
                    break;
                case Hero_Attack.kongyuancheng1:
                    kongyuancheng1();
                    break;
                case Hero_Attack.dazhao1_0:
                    dazhao1_0();
                    break;
                case Hero_Attack.dazhao1_1:
                    dazhao1_1();
                    break;
                case Hero_Attack.dazhao1_2:
                    dazhao1_2();
                    break;
                case Hero_Attack.dazhao1_3:
                    dazhao1_3();
                    break;
                case Hero_Attack.dazhao1_4:
                    dazhao1_4();
                    break;
                case Hero_Attack.dazhao1_5:
                    dazhao1_5();
                    break;
                case Hero_Attack.fangyu1:
                    fangyu1();
                    break;
                case Hero_Attack.fangyu2:
                    fangyu2();
                    break;
                case Hero_Attack.fangyu3:
                    fangyu3();
                    break;
                case Hero_Attack.zhengtuo:
                    zhengtuo();
                    break;
            }
        }
        else
        {
            // Once the animation state is no longer attack, both locks are released so the next
            // attack or skill can start.
            attackLock = false;       //归零解除，方便下次使用
            attackLockjn = false;
        }
    }

    /// <summary>
    /// Plays clip putonggongji1 and keeps both locks set until time-based release points near the
    /// clip's end. Then it hands back to idle, which stops the dispatch.
    /// </summary>
    void attack1()              //攻击1
    {
        // The locks are set true on every call; the time checks below clear them again within the
        // same call once their threshold passes, so from then on they read false between calls.
        attackLock = true;       //开启攻击锁
        attackLockjn = true;
        // For the first 0.2 s of clip time the clip is cross-faded in over 0.2 s to blend from the
        // previous pose; after that Play is called directly.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {

            gameObject.GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);


        }
        else
        {
            gameObject.GetComponent<Animation>().Play("putonggongji1");
        }
        {
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 1.1f;       //局部动画加速，制作出滑稽攻击
        }
        // The character turns toward its target only during the first 0.2 s of the clip; after
        // that its facing stays fixed.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        // movey is set to a negative 5 per second scaled by frame time, and movez is zeroed so
        // this attack adds no forward step.
        GetComponent<PersonAnimation_nv1>().movey = -(Time.deltaTime * 5);
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // Three thresholds before the clip end, each also shifted by fps.ccyanchi. Example: length
        // 1.0 and ccyanchi 0.05 free attackLockjn at 0.70, attackLock at 0.80 and return to idle
        // at 0.85. The skill lock therefore opens first and idle comes last.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > gameObject.GetComponent<Animation>()["putonggongji1"].length - 0.1f - fps.ccyanchi)        //无缝締结下一动作
        {
            state = Hero_Attack.attack0;
            // Returning to idle ends dispatch, and AttackUpdate's else branch then clears both
            // locks on its next call.
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > gameObject.GetComponent<Animation>()["putonggongji1"].length - 0.15f - fps.ccyanchi)        //改变动作模式，以启动下一次攻击
        {
            attackLock = false;       //关闭攻击锁
        }
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > gameObject.GetComponent<Animation>()["putonggongji1"].length - 0.25f - fps.ccyanchi)        //改变动作模式，以启动下一次技能
        {
            attackLockjn = false;       //关闭攻击锁
        }
        // fazhu stays active only during the first 0.6 s of clip time.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.6f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        // While caozuo_nv1 is enabled each call clears dazhong and sets time scale to 1. That also
        // makes Update clear dazhaopd, because the scale is no longer 0.22.
        if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {
            PersonAttack_nv1.dazhong = false;
            Time.timeScale = 1f;
        }

    }

    /// <summary>
    /// Same lock, lookat and release pattern as attack1 on putonggongji2, with its own speed ramp,
    /// forward step and fazhu window.
    /// </summary>
    void attack2()              //攻击2，同1
    {

        attackLock = true;
        attackLockjn = true;
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.2f)
        {

            gameObject.GetComponent<Animation>().CrossFade("putonggongji2", 0.2f);

        }
        else
        {
            gameObject.GetComponent<Animation>().Play("putonggongji2");

        }
        // The clip plays at 0.7 speed until 0.38 s of clip time, then at 1.1.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.38f)
        {
            gameObject.GetComponent<Animation>()["putonggongji2"].speed = 0.7f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji2"].speed = 1.1f;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -(Time.deltaTime * 5);
        // During the first 0.3 s of clip time the character steps forward at 1.2 per second scaled
        // by frame time; after that movez is zero.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 1.2f;
        }
        else
        { GetComponent<PersonAnimation_nv1>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;

        }
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 0.15f - fps.ccyanchi)
        {

            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 0.25f - fps.ccyanchi)
        {

            attackLockjn = false;
        }
        // fazhu is active only during the first 0.5 s here.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.5f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {
            PersonAttack_nv1.dazhong = false;
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Same pattern on putonggongji3: 0.9 speed until 0.5 s, then 1.1, with no forward step.
    /// </summary>
    void attack3()
    {                        //攻击3

        attackLock = true;
        attackLockjn = true;

        if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>().CrossFade("putonggongji3", 0.2f);
        }
        else
        {
            gameObject.GetComponent<Animation>().Play("putonggongji3");
        }
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.5f)
        {
            gameObject.GetComponent<Animation>()["putonggongji3"].speed = 0.9f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji3"].speed = 1.1f;
        }

        if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -(Time.deltaTime * 5);
        GetComponent<PersonAnimation_nv1>().movez = 0;

        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;

        }
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 0.25f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // fazhu is active only during the first 0.3 s of this clip, the shortest window of the
        // three attacks.
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.3f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }

        if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {
            PersonAttack_nv1.dazhong = false;
            Time.timeScale = 1f;
        }
    }


}
