/*
 * Runs the character's combat on every physics tick. It reads keyboard, mouse and joystick input
 * and turns it into either a queued move in state_yushe or an active move written straight into
 * state. It promotes the queued move into state, then hands the active move to its own method
 * through AttackUpdate. It shares the state field of PersonAnimation_nan2, which decides whether
 * the character is in attack mode, and it reads and rewinds clip times on the Animation component
 * to open combo windows and skip wind-ups. Order matters: dodge counting and the death check come
 * first, then early returns for landing and hit frames, then promotion, then new input, and
 * AttackUpdate last, so a press queued in one tick is promoted on the next.
 */
using UnityEngine;
using ralretix;

public partial class PersonAttack_nan2 : MonoBehaviour
{
    /// <summary>
    /// FixedUpdate has several early returns; each one also skips AttackUpdate at the end, so no
    /// move method runs on those ticks.
    /// </summary>
    void FixedUpdate()
    {
        //闪避次数判断
        if (Input.GetKeyDown(KeyCode.LeftShift) && gameObject.GetComponent<Animation>()["duoshan"].time < 0.2f && duoshanpd == false)
        {
            // duoshanpd latches the press so that holding LeftShift counts once, until key-up
            // clears it. nummiss counts dodges in a quick chain, and resetting misstimecc restarts
            // the gap timer. A press only counts while the duoshan clip is under 0.2 s.
            duoshanpd = true;
            nummiss++;
            misstimecc = 0;
        }

        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            duoshanpd = false;
        }
        //闪避时间判断
        if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            // Outside attack mode the gap timer always runs, and a gap longer than 0.22 s with no
            // counted press resets the chain. For example, presses at 0.00 s and 0.15 s give
            // nummiss 2, and a pause past 0.22 s brings it back to 0.
            misstimecc += Time.deltaTime;
            if (misstimecc > 0.22f)
            {
                nummiss = 0;
            }
        }
        else
        {
            // In attack mode the timer only runs while the active move is not miss, so a dodge
            // that is still playing keeps its chain count.
            if (state != Hero_Attack.miss)
            {
                misstimecc += Time.deltaTime;
                if (misstimecc > 0.22f)
                {
                    nummiss = 0;
                }
            }
        }


        // For the first 0.7 s of the zhengtuo clip the queue is cleared on every tick before
        // promotion, so queued moves can't replace zhengtuo. Direct writes to state further down
        // are not blocked by this.
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f && state == Hero_Attack.zhengtuo)
        {
            state_yushe = Hero_Attack_yushe.attack0;
            state = Hero_Attack.zhengtuo;
        }

        // Zero or negative life_nan2 turns the weapon collider off and ends the tick before any
        // input is read or any move runs.
        if (zhuangtai.life_nan2 <= 0)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            return;
        }

        // attack0 is the empty move. Attack state with nothing active falls back to idle, unless a
        // move is queued that is still waiting to be promoted (a press from idle queues it one tick
        // before it is promoted).
        if (state == Hero_Attack.attack0 && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
        {
            if (state_yushe == Hero_Attack_yushe.attack0)
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
        }

        // zhuangtai.rumo is forced back to 0.5 on every tick unless one of these three moves is
        // active, so any other value lasts only while they run.
        if (state != Hero_Attack.dmzhongji2 && state != Hero_Attack.dmzhongji3 && state != Hero_Attack.dazhao1_4)
        {
            zhuangtai.rumo = 0.5f;
        }

        // Leaving attack mode always resets the active move to attack0, so a stale move can't
        // resume later. In attack mode, a WASD press drops the queued move, which lets movement
        // cancel a buffered combo.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            state = Hero_Attack.attack0;
        }
        else
        {
            //手柄攻击和键盘攻击判定
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
            {
                state_yushe = Hero_Attack_yushe.attack0;
            }

            //新攻击
            if ((shoubing_xia && shoubing_antime == 0) || (shoubing_shang && shoubing_antime == 0) || (shoubing_zuo && shoubing_antime == 0) || (shoubing_you && shoubing_antime == 0))
            {
                // shoubing_antime works as a debounce. A pad direction clears the queue only while
                // it is zero, and adding zhuangtai.time_ui makes it non-zero, which blocks repeats
                // until it returns to zero.
                shoubing_antime += zhuangtai.time_ui;
                state_yushe = Hero_Attack_yushe.attack0;
            }
        }


        //状态切换结束

        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi && gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.1f)//下劈落地时的攻击为0
        {
            // During the first 0.1 s of kongzhongxiapi_3 in xiapiluodi, the whole tick is skipped,
            // and the weapon collider keeps whatever state it had.
            return;
        }
        else
        {

            //跳起快落下时必须落地之后才能实现，不然只播放动作而行动和上一次制定的攻击方式一样
            if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpqitiao && gameObject.GetComponent<Animation>()["jumpqitiao"].time < 0.2f
                && gameObject.GetComponent<Animation>().IsPlaying("jumpqitiao"))
            {
                // The first 0.2 s of either take-off clip (jumpqitiao or chongfengqitiao) ignores
                // attack input and runs no move.
                return;
            }
            else if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpqitiao && gameObject.GetComponent<Animation>()["chongfengqitiao"].time < 0.2f
            && gameObject.GetComponent<Animation>().IsPlaying("chongfengqitiao"))
            {
                return;
            }

            //攻击盒子可以开开关关
            if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Only attack and xiapiluodi can keep the weapon collider enabled past this point;
                // every other state turns it off here.
                wuqi.GetComponent<BoxCollider>().enabled = false;
            }

            if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi && gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.2f)
            {
                // The first 0.2 s of the jumpluodi landing clip is skipped the same way as a
                // take-off.
                return;
            }

            if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
            {
                // Being hit cancels both the active and the queued move and adds up hittime. While
                // hittime is under 1, timeScale is put back to 1, which undoes slow-motion such as
                // the 0.82 set by the full dazhao below.
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.attack0;
                state_yushe = Hero_Attack_yushe.attack0;
                hittime += Time.deltaTime;//僵直时间
                if (hittime < 1)
                {
                    Time.timeScale = 1;
                }
                return;
            }


            // Promotion moves the queued move into state, clears the queue and sets zhuantimepd to
            // 1. While attackLockjn is true the queue is kept instead; AttackUpdate clears that
            // lock whenever the character leaves attack mode.
            if (attackLockjn == false)
            {
                switch (state_yushe)
                {
                    case Hero_Attack_yushe.attack1:
                        zhuantimepd = 1;
                        state = Hero_Attack.attack1;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.zhongjie:
                        zhuantimepd = 1;
                        state = Hero_Attack.zhongjie;
                        // Promoting zhongjie starts its clip at 0.4 s, the same start used by the
                        // direct chongfeng path further down.
                        gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.4f;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.attack2:
                        zhuantimepd = 1;
                        state = Hero_Attack.attack2;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.attack3:
                        // attack3 starts 0.3 s into putonggongji03.
                        gameObject.GetComponent<Animation>()["putonggongji03"].time = 0.3f;
                        zhuantimepd = 1;
                        state = Hero_Attack.attack3;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.dmyuancheng_yuandi:
                        zhuantimepd = 1;
                        state = Hero_Attack.dmyuancheng_yuandi;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.dmzhongji:
                        zhuantimepd = 1;
                        state = Hero_Attack.dmzhongji;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.kongxiapi:
                        zhuantimepd = 1;
                        state = Hero_Attack.kongxiapi;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.dmzhongji1:
                        zhuantimepd = 1;
                        // dmzhongji1 is not promoted while dmzhongji3 is active. The queue keeps
                        // it, so it is promoted on a later tick once state has changed.
                        if (state != Hero_Attack.dmzhongji3)
                        {
                            state = Hero_Attack.dmzhongji1;
                            state_yushe = Hero_Attack_yushe.attack0;
                        }
                        break;
                    case Hero_Attack_yushe.qishou2:
                        zhuantimepd = 1;
                        state = Hero_Attack.qishou2;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.fangyu1:
                        zhuantimepd = 1;
                        state = Hero_Attack.fangyu1;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.dmhuali2:
                        zhuantimepd = 1;
                        state = Hero_Attack.dmhuali2;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.kongattack1:
                        zhuantimepd = 1;
                        state = Hero_Attack.kongattack1;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.kongattack2:
                        zhuantimepd = 1;
                        state = Hero_Attack.kongattack2;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                    case Hero_Attack_yushe.kongattack3:
                        zhuantimepd = 1;
                        state = Hero_Attack.kongattack3;
                        state_yushe = Hero_Attack_yushe.attack0;
                        break;
                }
            }

            // Every input branch below runs only while caozuo_nan2 is enabled; promotion and
            // AttackUpdate still run when it is disabled.
            if (gameObject.GetComponent<caozuo_nan2>().enabled)//如果可以操作
            {
                //怒气处理
                //按下鼠标时间判断，主要为怒气服务
                if (Input.GetMouseButton(0) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_IsPressed : false))
                {
                    // mouse_antime measures how long the left mouse button or joystick X is held,
                    // and it is cleared on release.
                    mouse_antime += Time.deltaTime;
                    //氣攻擊計算，时间计算
                    if (mouse_antime > 0.8f && mouse_antime < 2 && GetComponent<CharacterController>().isGrounded && state != Hero_Attack.dmzhongji2)
                    {

                    }
                }
                else if (Input.GetMouseButtonUp(0) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_WasReleased : false))
                {
                    mouse_antime = 0;
                }

                // A fresh primary press is routed by situation, in this order: from chongfeng,
                // grounded with E or right trigger, grounded with Q or left trigger, grounded with
                // no modifier, and airborne.
                if (Input.GetMouseButtonDown(0) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_WasPressed : false))
                {
                    //接冲锋S键攻击
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
                    {
                        // From chongfeng, Q and E together cost 20 nuqi_nan2 and start zhongjie at
                        // once by writing state directly, with no queue. Too little nuqi_nan2
                        // shows the tanchukuang popup instead.
                        if ((Input.GetKey(KeyCode.Q) && Input.GetKey(KeyCode.E)) || (Input.GetAxis("LTRT") < 0 && Input.GetAxis("LTRT") > 0))
                        {
                            if (zhuangtai.nuqi_nan2 >= 20)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state = Hero_Attack.zhongjie;
                                gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.4f;
                                zhuangtai.nuqi_nan2 -= 20;
                            }
                            else
                            {
                                tck.GetComponent<tanchukuang>().tanchukuang_open();
                                tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                            }
                        }
                        else
                        {
                            // A plain press from chongfeng costs 10 nuqi_nan2 and queues qishou2.
                            // Without enough nuqi_nan2 it queues a free attack1.
                            if (zhuangtai.nuqi_nan2 >= 10)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state_yushe = Hero_Attack_yushe.qishou2;
                                zhuangtai.nuqi_nan2 -= 10;
                            }
                            else
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state_yushe = Hero_Attack_yushe.attack1;
                            }
                            // The popup appears only when the fallback was taken. With 15
                            // nuqi_nan2, qishou2 is queued and 5 remain, with no popup. With 8,
                            // attack1 is queued and the popup opens.
                            if (zhuangtai.nuqi_nan2 < 10 && state_yushe != Hero_Attack_yushe.qishou2)
                            {
                                tck.GetComponent<tanchukuang>().tanchukuang_open();
                                tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                            }
                        }
                    }
                    else
                    {
                        //接地面S键攻击判断
                        if ((Input.GetKey(KeyCode.E) && GetComponent<CharacterController>().isGrounded) || ((Input.GetAxis("LTRT") > 0) && GetComponent<CharacterController>().isGrounded))
                        {
                            // If the current move is far enough into its clip (for example attack2
                            // past 1.6 s, or attack3 past 1.37 s), the press jumps straight to
                            // dmzhongji3. Otherwise dmzhongji1 is queued.
                            if ((state == Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["putonggongji02"].time > 1.6f) ||
                                (state == Hero_Attack.attack3 && gameObject.GetComponent<Animation>()["putonggongji03"].time > 1.37f) ||
                                (state == Hero_Attack.attack5 && gameObject.GetComponent<Animation>()["fanji"].time > 0.6f) ||
                                (state == Hero_Attack.qishou2 && gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.5f) ||
                                (state == Hero_Attack.zhongjie && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > (2.8700f + 0.007f)))
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state = Hero_Attack.dmzhongji3;
                            }
                            else
                            {
                                if (GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                                {
                                    // Coming out of xiapiluodi, the dimianzhongji1-1 clip starts
                                    // at 0.5 s.
                                    gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time = 0.5f;
                                }
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state_yushe = Hero_Attack_yushe.dmzhongji1;
                            }
                        }
                        //接地面J键攻击判断
                        else if ((Input.GetKey(KeyCode.Q) && GetComponent<CharacterController>().isGrounded) || ((Input.GetAxis("LTRT") < 0) && GetComponent<CharacterController>().isGrounded))//捣蒜
                        {

                            // Q or the left trigger on the ground queues dmhuali2. The clip is
                            // rewound to 0.05 s only when dmhuali2 isn't already active, so
                            // repeated presses don't restart a running move.
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state_yushe = Hero_Attack_yushe.dmhuali2;
                            //加速攻击  的话需要申明近战类型
                            if (state != Hero_Attack.dmhuali2)
                            {
                                gameObject.GetComponent<Animation>()["dimianhuali2"].time = 0.05f;
                            }
                        }
                        else if (GetComponent<CharacterController>().isGrounded) //接地面S键攻击，J键加速攻击判断
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;

                            // The attack2 window is putonggongji01 time between 0.12 s (0.45 −
                            // 0.33) and 1.38 s (1.71 − 0.33). A press at 0.5 s queues attack2,
                            // while a press at 1.5 s falls through to the later checks.
                            if (gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.45f - 0.33f
                                && gameObject.GetComponent<Animation>()["putonggongji01"].time < 1.71f - 0.33f)
                            {
                                //算距离，小于0.1s可以连招的
                                if (state != Hero_Attack.attack2)
                                {
                                    // A new attack2 starts 0.25 s into putonggongji02, but only
                                    // when attack2 isn't already active, so a running attack2
                                    // isn't rewound.
                                    gameObject.GetComponent<Animation>()["putonggongji02"].time = 0.25f;
                                }
                                state_yushe = Hero_Attack_yushe.attack2;
                            }
                            else if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 0.6f
                                     && gameObject.GetComponent<Animation>()["putonggongji02"].time < gameObject.GetComponent<Animation>()["putonggongji02"].length - 0.25f
                                     && state != Hero_Attack.attack3)
                            {
                                //算距离，小于0.1s可以连招的
                                state_yushe = Hero_Attack_yushe.attack3;

                            }
                            //状态保持
                            else if (state == Hero_Attack.qishou2)
                            {
                                // A press during qishou2 continues into attack2.
                                state_yushe = Hero_Attack_yushe.attack2;
                            }
                            else if (state_yushe != Hero_Attack_yushe.attack2 && state_yushe != Hero_Attack_yushe.attack3 && state_yushe != Hero_Attack_yushe.qishou2 && state != Hero_Attack.dmhuali1 && state != Hero_Attack.attack3)
                            {
                                // The fallback queues attack1 only if no follow-up is queued yet
                                // and the active move is not dmhuali1 or attack3, so an extra
                                // press can't downgrade a buffered combo step.
                                state_yushe = Hero_Attack_yushe.attack1;
                            }
                        }
                        else  //地面空中普通攻击1  地面空中普通攻击2  地面空中普通攻击3
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            // The airborne chain reads kongzhongputong1 during kongattack1:
                            // 0.1–0.93 s queues kongattack2, and 0.93–1.6 s queues kongattack3.
                            // Anything else restarts at kongattack1. For example, a press at 1.0 s
                            // queues kongattack3.
                            if (gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0.1f && gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 0.93f && state == Hero_Attack.kongattack1)
                            {
                                state_yushe = Hero_Attack_yushe.kongattack2;
                            }
                            else if (gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0.93f && gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 1.6f && state == Hero_Attack.kongattack1)
                            {
                                state_yushe = Hero_Attack_yushe.kongattack3;
                            }
                            else
                            {
                                state_yushe = Hero_Attack_yushe.kongattack1;
                            }
                        }

                    }
                }

                // On the ground the secondary inputs form an else-if chain, so at most one of
                // right mouse, LeftAlt, F or R is handled per tick, in that order.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (Input.GetMouseButtonDown(1) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.Y_WasPressed : false))
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                        state_yushe = Hero_Attack_yushe.dmyuancheng_yuandi;
                    }
                    else if (Input.GetKeyDown(KeyCode.LeftAlt) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.LeftBumper_IsPressed : false))
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                        // Guard takes effect at once through a direct write, except during
                        // fangyu2, attack5, attack1 or fangyu3, which keep running.
                        if (state != Hero_Attack.fangyu2 && state != Hero_Attack.attack5 && state != Hero_Attack.attack1 && state != Hero_Attack.fangyu3)
                            state = Hero_Attack.fangyu1;
                    }
                    else if (Input.GetKeyDown(KeyCode.F) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.B_WasPressed : false))
                    {
                        // F after dimianshangtiao has passed 1.2 s goes straight to dmshangtiao2
                        // and clears the queue. Otherwise it queues dmzhongji and rewinds
                        // dimianshangtiao to 0.3 s if dmzhongji isn't already active.
                        if (gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 1.2f)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state = Hero_Attack.dmshangtiao2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            //加速攻击  的话需要申明近战类型
                            if (state != Hero_Attack.dmshangtiao2)
                            {
                                gameObject.GetComponent<Animation>()["kongzha"].time = 0.1f;
                            }
                        }
                        else if (state != Hero_Attack.dmshangtiao2)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state_yushe = Hero_Attack_yushe.dmzhongji;
                            //加速攻击  的话需要申明近战类型
                            if (state != Hero_Attack.dmzhongji)
                            {
                                gameObject.GetComponent<Animation>()["dimianshangtiao"].time = 0.3f;
                            }
                        }
                    }
                    else if ((Input.GetKeyDown(KeyCode.R) || Input.GetKey(KeyCode.JoystickButton8) && Input.GetKey(KeyCode.JoystickButton9)) && state != Hero_Attack.dazhao1_1 && state != Hero_Attack.dazhao1_2 && state != Hero_Attack.dazhao1_3)
                    {
                        // R is ignored while dazhao1_1 to dazhao1_3 is active. At 10 nuqi_nan2 or
                        // below the popup opens. Strictly between 10 and 100 it starts dazhao1_1,
                        // and at exactly 100 the later block overwrites that with dazhao1_4.
                        if (zhuangtai.nuqi_nan2 <= 10 && state != Hero_Attack.dazhao1_1 && state != Hero_Attack.dazhao1_2 && state != Hero_Attack.dazhao1_3 && state != Hero_Attack.dazhao1_4)
                        {
                            tck.GetComponent<tanchukuang>().tanchukuang_open();
                            tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                        }
                        if (zhuangtai.nuqi_nan2 > 10 && zhuangtai.nuqi_nan2 < 100)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state = Hero_Attack.dazhao1_1;
                        }
                        if (zhuangtai.nuqi_nan2 == 100)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state = Hero_Attack.dazhao1_1;
                        }
                        if (zhuangtai.nuqi_nan2 == 100)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                            state = Hero_Attack.dazhao1_4;
                            // The full version starts dazhao2new at 0.4 s, clears maincc.timepd,
                            // calls dazhao, sets dazhaopd and texiaopd, and spends all nuqi_nan2.
                            gameObject.GetComponent<Animation>()["dazhao2new"].time = 0.4f;
                            maincc.timepd = 0;
                            // Slowing the game to 0.82 lasts until something sets timeScale back;
                            // the hit branch above is one such place.
                            Time.timeScale = 0.82f;
                            dazhao();
                            dazhaopd = true;
                            zhuangtai.nuqi_nan2 = 0;
                            texiaopd = true;
                        }

                    }
                }
                else
                {
                    if (Input.GetKeyDown(KeyCode.F) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.B_WasPressed : false))
                    {
                        // In the air, F needs more than 15 nuqi_nan2 to queue kongxiapi, and
                        // nothing is deducted here. It is refused during dmshangtiao2 or
                        // xiapiluodi, and the popup is skipped while kongxiapi is already active.
                        if (state != Hero_Attack.dmshangtiao2 && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.xiapiluodi)
                        {
                            if (zhuangtai.nuqi_nan2 > 15)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                                state_yushe = Hero_Attack_yushe.kongxiapi;
                            }
                            if (zhuangtai.nuqi_nan2 <= 15 && state != Hero_Attack.kongxiapi)
                            {
                                tck.GetComponent<tanchukuang>().tanchukuang_open();
                                tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                            }
                        }

                    }
                }
            }

            if (GetComponent<CharacterController>().isGrounded && gameObject.GetComponent<caozuo_nan2>().enabled)
            {
                // A grounded dodge forces attack mode, clears the queue and sets miss, unless
                // daodimiss is running. nummiss was already raised earlier in this tick by the
                // same LeftShift press.
                if (Input.GetKeyDown(KeyCode.LeftShift) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightBumper_WasPressed : false))
                {
                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                    if (state != Hero_Attack.daodimiss)
                    {
                        state_yushe = Hero_Attack_yushe.attack0;
                        // A long chain (more than two dodges) rewinds duoshan only in its last
                        // 0.25 s, while a short chain rewinds in the last 0.75 s. With a 1.0 s
                        // clip at 0.5 s, a short chain restarts the clip but a chain of three lets
                        // it keep playing.
                        if (nummiss > 2)
                        {
                            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.25f)
                            {
                                gameObject.GetComponent<Animation>()["duoshan"].time = 0;
                            }
                            state = Hero_Attack.miss;

                        }
                        else
                        {
                            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.75f)
                            {
                                gameObject.GetComponent<Animation>()["duoshan"].time = 0;
                            }

                            state = Hero_Attack.miss;
                        }
                    }
                }
            }
            else if (!GetComponent<CharacterController>().isGrounded && gameObject.GetComponent<caozuo_nan2>().enabled)
            {
                if (Input.GetKeyDown(KeyCode.LeftShift) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightBumper_WasPressed : false))
                {
                    // An airborne dodge is allowed only outside idle, run, jumpluodi and
                    // chongfeng, and it becomes kongmiss unless daodimiss is active.
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.idle
                        && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.run
                        && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpluodi
                        && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.chongfeng)
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                        if (state != Hero_Attack.daodimiss)
                        {
                            state_yushe = Hero_Attack_yushe.attack0;
                            state = Hero_Attack.kongmiss;
                        }
                    }
                }
            }
            // AttackUpdate runs last so it sees moves set directly this tick. Moves queued this
            // tick wait for the next tick's promotion.
            AttackUpdate();
        }

    }

    //攻击更新
    void AttackUpdate()
    {
        // Runs the method for the active move while in attack mode. attack0 has no case, so
        // nothing runs for it. Outside attack mode both locks are cleared, which is where this
        // file releases the attackLockjn gate used by promotion.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1://a普通攻击1

                    attack1();
                    break;
                case Hero_Attack.zhongjie:
                    zhongjie();
                    break;
                case Hero_Attack.attack2://a普通攻击2
                    attack2();
                    break;
                case Hero_Attack.attack3://a普通攻击3
                    attack3();
                    break;
                case Hero_Attack.attack4://a普通攻击4
                    attack4();
                    break;
                case Hero_Attack.attack5://a普通攻击5
                    attack5();
                    break;
                case Hero_Attack.miss://b闪避
                    miss();
                    break;
                case Hero_Attack.kongmiss://b闪避
                    kongmiss();
                    break;
                case Hero_Attack.daodimiss://b闪避
                    daodimiss();
                    break;
                case Hero_Attack.dmshangtiao1://n上条
                    dmshangtiao1();
                    break;
                case Hero_Attack.dmshangtiao2://n上条
                    dmshangtiao2();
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
                case Hero_Attack.dmhuali2:
                    dmhuali2();
                    break;
                case Hero_Attack.dmhuali1:
                    dmhuali1();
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
                case Hero_Attack.qishou1_1:
                    qishou1_1();
                    break;
                case Hero_Attack.qishou1_2:
                    qishou1_2();
                    break;
                case Hero_Attack.qishou1_3:
                    qishou1_3();
                    break;
                case Hero_Attack.qishou2:
                    qishou2();
                    break;
                case Hero_Attack.dmzhongji1:
                    dmzhongji1();
                    break;
                case Hero_Attack.dmzhongji2:
                    dmzhongji2();
                    break;
                case Hero_Attack.dmzhongji3:
                    dmzhongji3();
                    break;
                case Hero_Attack.dmzhongji:
                    dmzhongji();
                    break;
                case Hero_Attack.dmyuancheng_yuandi:
                    dmyuancheng_yuandi();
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
            attackLock = false;
            attackLockjn = false;
        }
    }
}
