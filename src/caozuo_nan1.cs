/*
 * Turns joystick and keyboard input each frame into state changes on the same object's
 * PersonAnimation_nan1 and PersonAttack_nan1 components, and moves Animation clip times forward so
 * chosen moves start part-way through. Update runs as one ordered chain of early returns: first
 * the dialog freeze and a quick-turn check, then a list of attack sub-states that block input,
 * then regeneration, stun and freeze timers, jump input, and finally the choice between run, walk,
 * idle and a skidding stop. StopWalkRun sorts the input into none, light or full, and RollBack
 * tests whether the input points roughly opposite the actor's facing as seen from the camera.
 * State is shared through statics on zhuangtai, guai, maincc, PersonAnimation_nan1 and through
 * dingshentime, so other code can stun, freeze or pause this controller. Because every check ends
 * the frame, a condition earlier in Update takes priority over every condition after it.
 */
using System;

using MonoBehaviour = UnityEngine.MonoBehaviour;
using ralretix;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs PersonAnimation_nan1, PersonAttack_nan1, PersonHit_nan1, Animation and CharacterController
/// on the same GameObject, because Update fetches each of them every frame and uses the result with
/// no null check.
/// </summary>
public class caozuo_nan1 : MonoBehaviour
{
    public bool duishou;

    /// <summary>
    /// Stun time in seconds. While above zero, Update lowers it by deltaTime and holds the xuanyun
    /// state, and each alternating left/right press takes a further 0.4 off.
    /// </summary>
    public float xuanyuntime;

    /// <summary>
    /// Count of Y presses still needed to break out of the dingshen state. Each press lowers it by
    /// one, and at zero or below the character switches to the zhengtuo move.
    /// </summary>
    public int dingshennum;

    /// <summary>
    /// Alternation latch for stun mashing. A left press only counts while this is 0, and a counted
    /// right press resets it to 0, so presses must alternate to keep shortening the stun.
    /// </summary>
    private int zuonum;

    private int younum;

    private int num;

    /// <summary>
    /// Countdown to the next regeneration tick. The first tick comes after 5 seconds and later
    /// ticks come every 0.5 seconds, because the tick resets this to 0.5.
    /// </summary>
    private float lifetime = 5f;

    /// <summary>
    /// Seconds spent continuously in the run state. Any other state resets it to 0, and a quick
    /// turn needs more than 0.55.
    /// </summary>
    private float runtime;

    /// <summary>
    /// Compared against 1 and 2 in Update. Value 1 enables the quick turn, the jump clip offsets
    /// and the skidding-stop attacks. Value 2 only falls back to idle when stopping.
    /// </summary>
    public int zhonglei = 1;

    /// <summary>
    /// Reset to 0 during attack or hit and grows by deltaTime in every other state. Nothing shown
    /// here reads it.
    /// </summary>
    public float target_idletime;

    /// <summary>
    /// Timer that forces the run state while input is held. It is set to 1.8 after attack, hit or
    /// any state other than run and idle, so the first moving frame after those passes the &gt; 1
    /// test and switches to run straight away.
    /// </summary>
    private float zhuangqiangpd;

    public GameObject tck;

    /// <summary>
    /// Static, so one value is shared by every instance. While above zero, Update counts it down
    /// and holds the dingshen state.
    /// </summary>
    public static float dingshentime = 0;

    public bool zhuangle = true;

    /// <summary>
    /// Seconds since the game was last paused (timeScale 0). A jump press is ignored until this
    /// reaches 0.2.
    /// </summary>
    private float shoubingspacetime;

    /// <summary>
    /// Every test reads this as 0, and the only assignment sets it to 0.
    /// </summary>
    private float shoubing_antime;

    private bool shoubing_xia;

    /// <summary>
    /// Set whenever StopWalkRun reports any input and cleared when it reports none. It selects the
    /// movement branch and the running-jump flag.
    /// </summary>
    private bool shoubing_shang;

    private bool shoubing_zuo;

    private bool shoubing_you;
    void Start()
    {
    }

    /// <summary>
    /// Returns 0 for no input, 1 for a light stick push and 2 for a full push or any WASD key. It
    /// compares the stick's squared length, so (0.5, 0.5) gives 0.5 and returns 1, while (0.95, 0)
    /// gives 0.9025 and returns 2.
    /// </summary>
    public static int StopWalkRun()
    {
        // With no JoyStickMapping instance the result is always 0, so WASD keys are ignored as
        // well.
        if (ralretix.JoyStickMapping.Instance != null)
        {
            float num = ralretix.JoyStickMapping.Instance.LeftJoy_XY.x * ralretix.JoyStickMapping.Instance.LeftJoy_XY.x + ralretix.JoyStickMapping.Instance.LeftJoy_XY.y * ralretix.JoyStickMapping.Instance.LeftJoy_XY.y;
            if (num > 0.84272397f)
            {
                return 2;
            }
            if (num > 0.010000001f)
            {
                return 1;
            }
            // Keys are checked only when the stick reads near zero. A held key then counts as full
            // input.
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }

    private void Update()
    {
        // While the dialog flag is set, nothing in Update runs, timers included, so regeneration,
        // stun and freeze all pause too.
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run)
        {
            this.runtime += Time.deltaTime;
        }
        else
        {
            this.runtime = 0f;
        }
        // A quick turn is only offered after at least 0.55 s of running, or during the two
        // skidding-stop attacks, so that a short tap in the opposite direction does not start it.
        if ((base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && this.runtime > 0.55f) || (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiting) || (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_jiting))
        {
            // When the input points back against the facing, the turn replaces the current move.
            // The paozhuanshen clip starts at 0.05 s, and the zhuanshen lock further down keeps
            // the turn from being interrupted until its state changes.
            if (RollBack(base.gameObject.transform, Camera.main.transform) && !base.gameObject.GetComponent<PersonAnimation_nan1>().qibosspd && !base.gameObject.GetComponent<PersonAnimation_nan1>().biangoupd && !base.gameObject.GetComponent<PersonAnimation_nan1>().biandagoupd && this.zhonglei == 1)
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhuanshen;
                base.gameObject.GetComponent<Animation>()["paozhuanshen"].time = 0.05f;
                return;
            }
        }
        // Each of the following attack sub-states ends the frame while in the attack state.
        // Movement, jumping, regeneration, stun mashing and the pause timer are all skipped until
        // the move's state changes.
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiahua && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.hejiu && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_zanting && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_zanting_fangli && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        // Enemy-form and boss-style moves are locked the same way. One return covers the whole
        // list.
        if ((base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji1 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji2 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji3 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bosszhongongji && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossyuancheng && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.gougongji1 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.gougongji2 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_bianshen && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dagougongji1 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dagougongji2 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
           || (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dagougongji3 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack))
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luodi_big && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        // The miss_jiting stop is locked only until its paobu_jiting clip reaches 0.85 s. After
        // that, input can cut the rest of the clip short.
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_jiting && base.gameObject.GetComponent<Animation>()["paobu_jiting"].time < 0.85f && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhuanshen && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            return;
        }
        // Resetting while paused means the 0.2 s jump guard starts again on resume, so the press
        // that closes a menu cannot also trigger a jump.
        if (Time.timeScale == 0f)
        {
            this.shoubingspacetime = 0f;
        }
        else
        {
            this.shoubingspacetime += Time.deltaTime;
        }
        // A dead character skips everything below, including regeneration and input.
        if (zhuangtai.life_nan1 <= 0f)
        {
            return;
        }
        // Regeneration time does not pass when maincc.gamenum is 4.
        if (maincc.gamenum != 4)
        {
            this.lifetime -= Time.deltaTime;
        }
        // Only the object named "fj" regenerates, and only outside networked games. Each tick adds
        // a tenth of the add rate, so a rate of 20 gives +2 life every 0.5 s.
        if (this.lifetime <= 0f && base.gameObject.name == "fj" && !ralretix.NetMgr.isNetGame)
        {
            this.lifetime = 0.5f;
            if (zhuangtai.lifeadd_nan1 > 0f)
            {
                // The add happens only while below the max, so one tick can lift the value past
                // the max. The next tick then clamps it back.
                if (zhuangtai.life_nan1 < zhuangtai.lifemax_nan1)
                {
                    zhuangtai.life_nan1 += zhuangtai.lifeadd_nan1 * 0.1f;
                }
                else
                {
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                }
            }
            if (zhuangtai.nuqiadd_nan1 > 0f)
            {
                if (zhuangtai.nuqi_nan1 < zhuangtai.nuqimax_nan1)
                {
                    zhuangtai.nuqi_nan1 += zhuangtai.nuqiadd_nan1 * 0.1f;
                }
                else
                {
                    zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
                }
            }
        }
        // Attack and hit both reset the idle timer and arm the force-run timer.
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack || base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            this.target_idletime = 0f;
            this.zhuangqiangpd = 1.8f;
        }
        else
        {
            this.target_idletime += Time.deltaTime;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.run && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.idle)
        {
            this.zhuangqiangpd = 1.8f;
        }
        // Full input. The character runs unless the global walk flag or zhuangqiangle asks for
        // walking, and LeftShift always forces walking.
        if (caozuo_nan1.StopWalkRun() == 2)
        {
            this.shoubing_shang = true;
            if (!zhuangtai.zoulupd)
            {
                if (!base.gameObject.GetComponent<PersonAnimation_nan1>().zhuangqiangle)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = false;
                }
                else
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
                }
            }
            else
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
            }
            if (Input.GetKey(KeyCode.LeftShift))
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
            }
        }
        else if (caozuo_nan1.StopWalkRun() == 1)
        {
            this.shoubing_shang = true;
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                if (!base.gameObject.GetComponent<PersonAnimation_nan1>().zhuangqiangle)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = false;
                }
                else
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
                }
            }
            else
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
            }
            if (Input.GetKey(KeyCode.LeftShift))
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
            }
        }
        else
        {
            // With no input, all direction flags clear, so the movement code further down takes
            // the stopping branch.
            this.shoubing_xia = false;
            this.shoubing_shang = false;
            this.shoubing_zuo = false;
            this.shoubing_you = false;
            this.shoubing_antime = 0f;
        }
        // Clearing the stun on death keeps a dead character from holding the stun state.
        if (zhuangtai.life_nan1 <= 0f)
        {
            this.xuanyuntime = 0f;
        }
        if (this.xuanyuntime > 0f)
        {
            // Stick past -0.3 or a fresh A press counts as a left input, but only if the last
            // counted input was not also left. Holding the stick left therefore counts once. For
            // example, with 1.2 s of stun, A, D, A clears it.
            if (((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.x : 0f) < -0.3f && this.zuonum == 0 || (Input.GetKeyDown(KeyCode.A) && this.zuonum == 0))
            {
                this.zuonum = 1;
                this.younum = 0;
                this.xuanyuntime -= 0.4f;
            }
            if (((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.x : 0f) > 0.3f && this.younum == 0 || (Input.GetKeyDown(KeyCode.D) && this.younum == 0))
            {
                this.younum = 1;
                this.zuonum = 0;
                this.xuanyuntime -= 0.4f;
            }
        }
        // Y presses lower the counter in any state, but the break-out starts only in dingshen. It
        // begins the zhengtuo clip at 0.35 s and ends the frame, and the zhengtuo lock above then
        // keeps it running.
        if ((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false)
        {
            this.dingshennum--;
            if (this.dingshennum <= 0 && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.dingshen)
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
                base.gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.35f;
                return;
            }
        }
        // While hit, the controller only watches for the recovery point. It returns to idle once
        // the combat-idle clip plays or the hit component reports non, and otherwise waits.
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            if (base.gameObject.GetComponent<Animation>().IsPlaying("daiji_zhandou"))
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            if (base.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.non)
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            return;
        }
        if (this.xuanyuntime > 0f)
        {
            // The stun counts down and forces xuanyun each frame, so the stun overrides whatever
            // state was set before.
            this.xuanyuntime -= Time.deltaTime;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.xuanyun;
            return;
        }
        if (caozuo_nan1.dingshentime > 0f)
        {
            caozuo_nan1.dingshentime -= Time.deltaTime;
            // During the shared freeze, the zhengtuo move is left alone, so the break-out clip can
            // play while the timer is still running.
            if (base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhengtuo)
            {
                base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.dingshen;
            }
            return;
        }
        if(base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
        {
            return;
        }
        // No ground input after falling for more than 0.18 s. A shorter fall still lets the jump
        // code below run.
        if (!base.GetComponent<CharacterController>().isGrounded && base.gameObject.GetComponent<PersonAnimation_nan1>().xialuotime > 0.18f)
        {
            return;
        }
        
        // Jumping is blocked while in the alternate forms, while qibosspd is set, and while the UI
        // flag is set.
        if (!base.gameObject.GetComponent<PersonAnimation_nan1>().qibosspd && !zhuangtai.ui && !base.gameObject.GetComponent<PersonAnimation_nan1>().biangoupd && !base.gameObject.GetComponent<PersonAnimation_nan1>().biandagoupd)
        {
            if ((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.A_WasPressed : false)
            {

                // When attackLockjn is set, only the three dodge states may be cancelled into a
                // jump.
                if (base.gameObject.GetComponent<PersonAttack_nan1>().attackLockjn && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli)
                {
                    return;
                }
                if (this.shoubingspacetime < 0.2f)
                {
                    return;
                }
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().zoulula)
                {
                    return;
                }
                if (zhuangtai.zoulupd)
                {
                    return;
                }
                // A running jump is flagged only when there is input and the character is not
                // walking.
                if (this.shoubing_shang && !base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().paotiao = true;
                }
                else
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().paotiao = false;
                }
                // A jump can start while xialuotime is below 0.15, so a press just after stepping
                // off a ledge still counts. If qitiaopd is positive, qitiaosudu is set to 0.2
                // before entering jumpqitiao.
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().xialuotime < 0.15f && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jumpqitiao && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jumpdaiji)
                {
                    
                    if (base.gameObject.GetComponent<PersonAnimation_nan1>().qitiaopd > 0f)
                    {
                        base.GetComponent<PersonAnimation_nan1>().qitiaosudu = 0.2f;
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpqitiao;
                    }
                    else
                    {
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpqitiao;
                    }
                }
            }
            // Runs on the same press after the block above, without the pause, zoulula and
            // fall-time guards. It overwrites paotiao from the input flag alone and ignores
            // walking.
            if ((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.A_WasPressed : false)
            {
                if (base.gameObject.GetComponent<PersonAttack_nan1>().attackLockjn && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli)
                {
                    return;
                }
                if (zhuangtai.zoulupd)
                {
                    return;
                }
                if (this.shoubing_shang)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().paotiao = true;
                }
                else
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().paotiao = false;
                }
                // On the ground with zhonglei 1, the standing jump clip or the rolling jump clip
                // is moved forward to at least 0.1 s, chosen by whether there is input.
                if (base.GetComponent<CharacterController>().isGrounded && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.xiapiluodi && this.zhonglei == 1)
                {
                    if (!this.shoubing_shang)
                    {
                        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
                        {
                            base.gameObject.GetComponent<Animation>()["tiaoyue"].time = 0.1f;
                        }
                    }
                    else if (base.gameObject.GetComponent<Animation>()["tiaoyuefangun"].time < 0.1f)
                    {
                        base.gameObject.GetComponent<Animation>()["tiaoyuefangun"].time = 0.1f;
                    }
                }
            }
        }
        // From here on, everything is movement. It is held off by attackLock, by the early part of
        // the dodge and roll clips (duoshan below 0.58 s, fangun below 0.51 s), by any jump state,
        // and while airborne.
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().attackLock)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.58f)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.daodimiss && base.gameObject.GetComponent<Animation>()["fangun"].time < 0.51f)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_fangli && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.58f)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
        {
            return;
        }
        if (!base.GetComponent<CharacterController>().isGrounded)
        {
            return;
        }
        // With a direction flag set and no UI open, the character runs. The shared shoubing flag
        // is raised and guai.chouhen is reset. Landing is only cut short once the luodi clip
        // passes 0.1 s.
        if ((this.shoubing_xia && this.shoubing_antime == 0f && !zhuangtai.ui) || (this.shoubing_shang && this.shoubing_antime == 0f && !zhuangtai.ui) || (this.shoubing_zuo && this.shoubing_antime == 0f && !zhuangtai.ui) || (this.shoubing_you && this.shoubing_antime == 0f && !zhuangtai.ui))
        {
            zhuangtai.shoubing = true;
            guai.chouhen = 0;
            if (!zhuangtai.ui)
            {
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi)
                {
                    if (base.GetComponent<Animation>()["luodi"].time > 0.1f)
                    {
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                    }
                }
                else
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                }
            }
        }
        else if ((this.shoubing_xia && !zhuangtai.ui) || (this.shoubing_shang && !zhuangtai.ui) || (this.shoubing_zuo && !zhuangtai.ui) || (this.shoubing_you && !zhuangtai.ui))
        {
            guai.chouhen = 0;
            zhuangqiangpd += Time.deltaTime;
            if (!zhuangtai.ui)
            {

                if (base.GetComponent<CharacterController>().velocity.x >= 2.8f || base.GetComponent<CharacterController>().velocity.x <= -2.8f || base.GetComponent<CharacterController>().velocity.z >= 2.8f || base.GetComponent<CharacterController>().velocity.z <= -2.8f)
                {
                    if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi)
                    {
                        if (base.GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                        {
                            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                        }
                    }
                    else
                    {
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                    }
                }
                if (zhuangqiangpd > 1f)
                {
                    zhuangqiangpd = 0f;
                    if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi)
                    {
                        if (base.GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                        {
                            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                        }
                    }
                    else
                    {
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                    }
                }
            }
        }
        else
        {
            // With no input, attack states are left to finish on their own.
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
            {
                return;
            }
            // A run lasting between 0.05 and 0.25 s counts as a tap. It becomes a walk, and the
            // frame ends until the walk clips pass 0.3 s. zhuangtai.fjwuqi equal to 1 picks the
            // najianzou clips, and any other value picks the kongshouzou clips.
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().runtime < 0.25f && base.gameObject.GetComponent<PersonAnimation_nan1>().runtime > 0.05f)
            {
                if (!base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                    base.gameObject.GetComponent<PersonAnimation_nan1>().zoulu = true;
                    if (zhuangtai.fjwuqi == 1)
                    {
                        if (base.gameObject.GetComponent<Animation>()["najianzou"].time < 0.3f || base.gameObject.GetComponent<Animation>()["najianzoumm"].time < 0.3f)
                        {
                            return;
                        }
                    }
                    else if (base.gameObject.GetComponent<Animation>()["kongshouzou"].time < 0.3f || base.gameObject.GetComponent<Animation>()["kongshouzoumm"].time < 0.3f)
                    {
                        return;
                    }
                }
                else if (zhuangtai.fjwuqi == 1)
                {
                    if (base.gameObject.GetComponent<Animation>()["najianzou"].time < 0.3f || base.gameObject.GetComponent<Animation>()["najianzoumm"].time < 0.3f)
                    {
                        return;
                    }
                }
                else if (base.gameObject.GetComponent<Animation>()["kongshouzou"].time < 0.3f || base.gameObject.GetComponent<Animation>()["kongshouzoumm"].time < 0.3f)
                {
                    return;
                }
            }
            // Landing states are left alone. Otherwise a short jitingpd (below 0.18) or a walk
            // longer than 0.1 s stops straight to idle, and any other case starts a skidding-stop
            // attack when zhonglei is 1.
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jumpluodi && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().jitingpd < 0.18f || base.gameObject.GetComponent<PersonAnimation_nan1>().zoulutime > 0.1f)
                {
                    // The xiuxiandaiji idle variant is not replaced by plain idle.
                    if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.xiuxiandaiji)
                    {
                        base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    }
                }
                else if (this.zhonglei == 1)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    // A negative lefttrigertime picks jiting, which starts paoting at 0.23 s.
                    // Otherwise miss_jiting starts paobu_jiting at 0.55 s. Both clips are only
                    // moved forward, never back.
                    if (PersonAnimation_nan1.lefttrigertime < 0f)
                    {
                        base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.jiting;
                        if (base.gameObject.GetComponent<Animation>()["paoting"].time < 0.23f)
                        {
                            base.gameObject.GetComponent<Animation>()["paoting"].time = 0.23f;
                        }
                    }
                    else
                    {
                        base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_jiting;
                        if (base.gameObject.GetComponent<Animation>()["paobu_jiting"].time < 0.55f)
                        {
                            base.gameObject.GetComponent<Animation>()["paobu_jiting"].time = 0.55f;
                        }
                    }
                    // Resetting jitingpd means the next stop without enough buildup goes to idle
                    // instead of skidding again.
                    base.gameObject.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
                }
                else if (this.zhonglei == 2 && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.xiuxiandaiji)
                {
                    base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the input is strong and points mostly opposite the actor's forward
    /// direction, measured in the camera's local space. It always returns false when no
    /// JoyStickMapping instance exists.
    /// </summary>
    public static bool RollBack(Transform actor, Transform cam)
    {
        bool lastInputIsJoystickOrKeyboard = DataMgr.LastInputIsJoystickOrKeyboard;
        if (JoyStickMapping.Instance != null)
        {
            Vector2 b = Vector2.zero;
            // DataMgr.LastInputIsJoystickOrKeyboard picks the stick when true and WASD when false.
            // For keys, W beats S and D beats A, and normalizing turns the diagonal (1, 1) into
            // about (0.707, 0.707), so any held key has length 1. With no key held, the vector
            // stays zero.
            if (lastInputIsJoystickOrKeyboard)
            {
                b = JoyStickMapping.Instance.LeftJoy_XY;
            }
            else
            {
                if (Input.GetKey(KeyCode.W))
                {
                    b.y = 1f;
                }
                else if (Input.GetKey(KeyCode.S))
                {
                    b.y = -1f;
                }
                if (Input.GetKey(KeyCode.D))
                {
                    b.x = 1f;
                }
                else if (Input.GetKey(KeyCode.A))
                {
                    b.x = -1f;
                }
                b.Normalize();
            }
            // Weak input never counts. A stick at (0.9, 0) gives 0.81 and returns false, while any
            // held key gives 1.
            if (b.sqrMagnitude < 0.9025f)
            {
                return false;
            }
            // The actor's forward is taken to world space and then into camera space. A pitched
            // camera leaves a y part in it, and normalizing shrinks the x/z part. With a y part of
            // 0.5, the dot can reach only about -0.87.
            Vector3 vector = cam.InverseTransformVector(actor.TransformVector(Vector3.forward));
            vector.Normalize();
            Vector3 vector2 = new Vector3(b.x, 0f, b.y);
            vector2.Normalize();
            // Input maps to (x, 0, y) in camera space. If the actor faces camera-forward (0, 0,
            // 1), full down gives -1 and returns true, while down-right (0.7, -0.7) gives about
            // -0.71 and returns false.
            return Vector3.Dot(vector, vector2) < -0.75f;
        }
        return false;
    }
}
