/*
 * Plays the hero's moves as scripts keyed to animation clip time. Each physics step, FixedUpdate
 * clears the weapon box and movex when the hero is out of attack. It stops while the hero is hit
 * or while bingdongtime is exactly 0.1, and otherwise has AttackUpdate call the one move method
 * that `state` picks. Each move cross-fades its clip, sets the clip speed, writes movement into
 * GarrovelAnimation, checks the clip end to go idle or chain to another move, and last opens or
 * closes the weapon box. GarrovelCaozuo.zhonglei steers blocks, dodge follow-ups and weapon
 * switching.
 */
using System;
using UnityEngine;

/// <summary>
/// Drives the hero's move animations each physics step. It also moves the character through the
/// movex, movey and movez fields on GarrovelAnimation and switches the weapon hit box on and off.
/// It acts only while GarrovelAnimation.state is attack, and the `state` field picks which move
/// runs.
/// </summary>
public class GarrovelAttack : MonoBehaviour
{
    /// <summary>
    /// The move that AttackUpdate plays. Other components set it before switching GarrovelAnimation
    /// to attack, and some moves set it themselves to chain into a follow-up.
    /// </summary>
    public Hero_Attack state;//主角当前动作状态
    /// <summary>
    /// Weapon object whose BoxCollider is the hit box. It must carry a BoxCollider, because every
    /// move reads it on every step. Moves enlarge and enable it during strike windows and shrink it
    /// to 1.8 x 1 x 1 between them.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Cleared when the hero leaves attack and when either charge move ends. This class only ever
    /// writes 0 to it.
    /// </summary>
    private float chongfengtime;
    /// <summary>
    /// Counts finished passes of the jiaxue clip. jiaxue rewinds the clip until this goes past 5,
    /// so the clip plays six times before the hero goes idle, and the counter is back at 0 for the
    /// next use.
    /// </summary>
    int jiaxuexunhuan = 0;
    /// <summary>
    /// Latch that makes fangyu call Lookat_Target once per block pass. It is set on the first step
    /// with clip time under 0.2s and cleared once time reaches 0.2s. Both block clips share this
    /// one flag.
    /// </summary>
    private bool fangyulookpd = false;
    /// <summary>
    /// Counts passes of the climb clip in paqiang1. It is public, so other code can preset it.
    /// Starting from 0, the clip plays five times and the fifth end hands over to paqiang2. This
    /// class never sets it back to 0.
    /// </summary>
    public float paqiangnum = 0;
    /// <summary>
    /// Latch that makes huanwuqi change zhonglei once per pass. It is cleared while the clip is
    /// before 1.8s and set on the first step after 1.8s.
    /// </summary>
    bool huangwuqipd;
    /// <summary>
    /// Move ids with explicit values; AttackUpdate maps each to one method. idle and none have no
    /// case there, so with either value an attack-state hero gets no move update from this class.
    /// </summary>
    public enum Hero_Attack
    {
        attack1=0,
        attack2=1,
        attack3=2,
        attack4=3,
        attack5=4,
        attack6=5,
        attack7=6,
        attack8=7,
        attack9=8,
        attack10=9,
        attack11=10,
        /// <summary>
        /// Up to attack11, each name's number is one more than its value. From attack13 on it is
        /// two more, so attack13 is 11. Code that stores or compares these as integers must use the
        /// values, not the names.
        /// </summary>
        attack13=11,
        attack14=12,
        attack15=13,
        attack16=14,
        daqipao=15,
        jiaxue=16,
        fangyu=17,
        paqiang1=18,
        paqiang2=19,
        tiaoyue=20,
        chongfeng=21,
        /// <summary>
        /// chongfeng_qishou is the move to set for a charge. It switches `state` to chongfeng
        /// itself when its clip ends.
        /// </summary>
        chongfeng_qishou=22,
        fangfan=23,
        xuligongji=24,
        duoshan_zuo=25,
        duoshan_you=26,
        zhaohuan1=27,
        zhaohuan2=28,
        /// <summary>
        /// fazhentiao plays the enter001 clip and then switches `state` to fazhen.
        /// </summary>
        fazhentiao=29,
        fazhen=30,
        enter001=31,
        /// <summary>
        /// huanwuqi cycles GarrovelCaozuo.zhonglei partway through its clip.
        /// </summary>
        huanwuqi=32, idle=33, none=34
    }

    // Use this for initialization
    void Start()
    {
        // Default move before any other component picks one. It only runs once
        // GarrovelAnimation.state becomes attack.
        state = Hero_Attack.attack1;
        // ClampForever makes clips hold their last frame instead of looping. Each move therefore
        // decides its own end from clip time, and the moves that repeat (jiaxue, paqiang1) rewind
        // time to 0 themselves.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    /// <summary>
    /// Runs at the physics rate, so Time.deltaTime inside the moves is the fixed step. With the
    /// default 0.02s, a movez of Time.deltaTime * 15 is 0.3 per step.
    /// </summary>
    void FixedUpdate()
    {
        // Out of attack, the weapon box returns to a resting size of 1 x 1.5 x 1 and is switched
        // off. This also covers the step after a move sets idle, even where that move's own
        // hit-box block ran after its end check and left the box open.
        if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
        {
            //武器模型碰撞盒恢复
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1);
            wuqi.GetComponent<BoxCollider>().enabled = false;

            //冲锋判定时间
            chongfengtime = 0;
            // Most moves never write movex, so this reset is what clears it between moves.
            GetComponent<GarrovelAnimation>().movex = 0;
        }

        // Hit is not attack, so the reset above has already run before this return.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit) { return; }
        // When bingdongtime equals exactly 0.1, the move is skipped for this step, so clip speed,
        // movement and the hit box keep their last values while the hero stays in attack.
        if (gameObject.GetComponent<GarrovelAnimation>().bingdongtime == 0.1f) { return; }//非硬直情况下操作

        //攻击判定
        AttackUpdate();
    }

    //攻击判定
    void AttackUpdate()
    {
        // Repeats FixedUpdate's check on GarrovelAnimation.state, so only the attack state reaches
        // the switch.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
        {
            // Exactly one move method runs per step. A move that changes `state` only takes effect
            // on the next step, when this switch is read again.
            switch (state)
            {
                //技能列表
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();

                    break;
                case Hero_Attack.chongfeng:
                    chongfeng();
                    break;
                case Hero_Attack.chongfeng_qishou:
                    chongfeng_qishou();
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
                case Hero_Attack.attack6:
                    attack6();
                    break;
                case Hero_Attack.attack7:
                    attack7();
                    break;
                case Hero_Attack.attack8:
                    attack8();
                    break;
                case Hero_Attack.attack9:
                    attack9();
                    break;
                case Hero_Attack.attack10:
                    attack10();
                    break;
                case Hero_Attack.attack11:
                    attack11();
                    break;               
                case Hero_Attack.attack13:
                    attack13();
                    break;
                case Hero_Attack.attack14:
                    attack14();
                    break;

                case Hero_Attack.attack15:
                    attack15();
                    break;
                case Hero_Attack.attack16:
                    attack16();
                    break;
                case Hero_Attack.daqipao:
                    daqipao();
                    break;
                case Hero_Attack.jiaxue:
                    jiaxue();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.paqiang1:
                    paqiang1();
                    break;
                case Hero_Attack.paqiang2:
                    paqiang2();
                    break;
                case Hero_Attack.tiaoyue:
                    tiaoyue();
                    break;
                case Hero_Attack.fangfan:
                    fangfan();
                    break;                
                case Hero_Attack.xuligongji:
                    xuligongji();
                    break;      
                case Hero_Attack.duoshan_you:
                    duoshan_you();
                    break;
                case Hero_Attack.duoshan_zuo:
                    duoshan_zuo();
                    break;
                case Hero_Attack.zhaohuan1:
                    zhaohuan1();
                    break;      
                case Hero_Attack.zhaohuan2:
                    zhaohuan2();
                    break;
                case Hero_Attack.fazhentiao:
                    fazhentiao();
                    break;
                case Hero_Attack.fazhen:
                    fazhen();
                    break;
                case Hero_Attack.enter001:
                    enter001();
                    break;
                case Hero_Attack.huanwuqi:
                    huanwuqi();
                    break;


                // idle, none and any other value without a case do nothing here.
                default:
                    break;
            }
        }
    }

    #region
    //普通攻击1
    void attack1()
    {
        // CrossFade is called on every step. On a clip that is already playing it does not restart
        // it, so clip time keeps advancing and drives every time window below.
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // GarrovelAnimation.zhuan is called on every step while clip time is under 1.5s and not
        // after. That covers the first two lunges, but the third lunge (1.46–1.66s) falls mostly
        // after it.
        if (gameObject.GetComponent<Animation>()["gongji01"].time< 1.5f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }


        // Every move's speed is multiplied by GarrovelAnimation.bingdongtime and
        // zhuangtai.shijianzanting. If either is 0, the clip freezes and the move never ends. In
        // this window the extra 0.6 factor gives 0.8 * 0.6 = 0.48 of normal speed.
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.35f)
        {
            // Example: with bingdongtime and shijianzanting both 1, the first 0.35s of clip time
            // plays at 0.48, which takes about 0.73s of real time.
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting*0.6f;
        }
        else
        {
            // From 0.35s on the clip runs at normal speed, so all three lunges below play at speed
            // 1 unless the two multipliers change.
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Three lunges of 0.2s of clip time each, at Time.deltaTime * 15 per step. At clip speed 1
        // and a 0.02s step, each lunge is 10 steps of 0.3, which adds 3 to movez in total.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.65f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 15;
        }
       else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.85f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.05f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 15;
        }
       else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.46f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.66f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 15;
        }
        else
        {
            // Outside the lunges, forward motion is zeroed on every step, so a lunge value never
            // carries over into the gaps.
            GetComponent<GarrovelAnimation>().movez =0;
        }

        // Constant downward value that most moves write the same way on every step; with a 0.02s
        // step it is -0.1.
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime*5 ;

        // Ends the move 0.1s plus fps.ccyanchi before the clip's length. Example: for a clip 2.0s
        // long with ccyanchi 0, the move ends once time passes 1.9.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            // The hit-box block below can override this disable in the same step, because it sets
            // the final enabled value from clip time. FixedUpdate turns the box off on the next
            // step, since state is no longer attack.
            wuqi.GetComponent<BoxCollider>().enabled = false;
           
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }


        // The first two windows (0.5–0.65s, 0.86–1.0s) sit inside their lunges, so the box opens
        // after forward motion starts. The third (1.6–1.75s) starts late in its lunge and runs
        // past it.
        if ((gameObject.GetComponent<Animation>()["gongji01"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.65f)||
            (gameObject.GetComponent<Animation>()["gongji01"].time > 0.86f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.0f)
            || (gameObject.GetComponent<Animation>()["gongji01"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.75f))
        { wuqi.GetComponent<BoxCollider>().enabled = true;
            // Each move sets its own strike size; here it is 2.5 x 1.5 x 2.5.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else
        {
            // Between strikes the box is disabled and set to 1.8 x 1 x 1, the closed size every
            // move uses. FixedUpdate uses a different resting size, 1 x 1.5 x 1, once the hero
            // leaves attack.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }



    }

    //普通攻击2
    void attack2()
    {
        // Second basic attack: a slow wind-up, then one wide strike with a camera shake and no
        // forward motion.
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.62f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            // The wind-up runs at 0.86 * 0.6 = 0.516 of normal for the first 0.62s of clip time,
            // and zhuan is only called during that wind-up.
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.86f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting*0.6f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        // No lunge: movez stays 0 for the whole move.
        GetComponent<GarrovelAnimation>().movez = 0;

        // Unlike attack1, this does not disable the weapon box before going idle. The hit-box
        // block below and FixedUpdate's reset close it.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // Shake is called on every step inside 0.96–1.12s, not once, so it runs about eight times
        // at clip speed 1 and a 0.02s step. Camera.main must exist and carry a CameraShake1
        // component, or this throws.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.96f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.12f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 2, 8);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6, 3.5f, 3.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //冲锋
    void chongfeng()
    {
        

        // Charge proper. chongfeng_qishou switches to this move when its own clip ends.
        gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
        // Plays at 1.1 for the first 2.6s of clip time and at 0.8 after, both scaled by
        // bingdongtime and shijianzanting.
        if (gameObject.GetComponent<Animation>()["chongfeng"].time < 2.6f)
        {
            gameObject.GetComponent<Animation>()["chongfeng"].speed = 1.1f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting ;
        }
        else
        {
            gameObject.GetComponent<Animation>()["chongfeng"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        
             // zhuan stops being called once the dash begins at 1.3s.
             if(gameObject.GetComponent<Animation>()["chongfeng"].time<1.3f)
         {
            GetComponent<GarrovelAnimation>().zhuan();
        }

        // Forward motion tapers off: 18 per second from 1.3 to 2.4s, 6 until 3.0s, 2 until 3.1s,
        // then 0. At a 0.02s step these are 0.36, 0.12 and 0.04 per step.
        if (gameObject.GetComponent<Animation>()["chongfeng"].time > 1.3f && gameObject.GetComponent<Animation>()["chongfeng"].time < 2.4f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime *18;
        }
        else if (gameObject.GetComponent<Animation>()["chongfeng"].time >= 2.4f && gameObject.GetComponent<Animation>()["chongfeng"].time < 3f )
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["chongfeng"].time >= 3f && gameObject.GetComponent<Animation>()["chongfeng"].time < 3.1f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        // Resets chongfengtime as well as switching to idle. The hit-box block below may still
        // override the box disable in this same step.
        if (gameObject.GetComponent<Animation>()["chongfeng"].time > gameObject.GetComponent<Animation>()["chongfeng"].length - 0.1f - fps.ccyanchi)
        {
            chongfengtime = 0;
           
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // Four strike windows of 0.15s with 0.15s gaps, from 1.4s to 2.45s. The box opens and
        // closes four times during the fast part of the dash.
        if ((gameObject.GetComponent<Animation>()["chongfeng"].time > 1.4f && gameObject.GetComponent<Animation>()["chongfeng"].time < 1.55f)||
            (gameObject.GetComponent<Animation>()["chongfeng"].time > 1.7f && gameObject.GetComponent<Animation>()["chongfeng"].time < 1.85f)
            || (gameObject.GetComponent<Animation>()["chongfeng"].time > 2.0f && gameObject.GetComponent<Animation>()["chongfeng"].time < 2.15f) ||
            (gameObject.GetComponent<Animation>()["chongfeng"].time > 2.3f && gameObject.GetComponent<Animation>()["chongfeng"].time < 2.45f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 3, 3);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //冲锋起手
    void chongfeng_qishou()
    {

        // Charge start-up: plays once at 0.88 speed with no forward motion, then hands over to
        // chongfeng.
        gameObject.GetComponent<Animation>().CrossFade("chongfeng_qishou", 0.2f);
        gameObject.GetComponent<Animation>()["chongfeng_qishou"].speed = 0.88f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        
        // zhuan is called on every step of the start-up, unlike most moves, which stop calling it
        // after a set time.
        GetComponent<GarrovelAnimation>().zhuan();

        GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 0;
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        // At the end it does not go idle. GarrovelAnimation stays in attack, and `state` switches
        // to chongfeng, which starts on the next step.
        if (gameObject.GetComponent<Animation>()["chongfeng_qishou"].time > gameObject.GetComponent<Animation>()["chongfeng_qishou"].length - 0.1f - fps.ccyanchi)
        {
            chongfengtime = 0;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.chongfeng;
        }        
    }
    
    //普通攻击3
    void attack3()
    {
        // Third basic attack: one fast lunge with a strike window inside it.
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.5f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }
        
       
        // The first 0.3s plays at 0.46 * 0.86 = 0.3956 of normal, about 0.76s of real time at
        // multipliers 1. fangfan and duoshan_zuo start this clip at 0.15s, which skips half of
        // this slow part.
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.3f)
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 0.46f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting*0.86f;
        }else
        {gameObject.GetComponent<Animation>()["gongji03"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }


        // The fastest lunge in the class: 38 per second over 0.58–0.85s. That is 0.76 per step at
        // 0.02s, about 10.3 in total at clip speed 1.
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 0.58f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.85f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 38;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
        // The strike window, 0.6–0.82s, sits inside the lunge window.
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 0.6f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.82f)


        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击4
    void attack4()
    {
        // Fourth basic attack: a slow approach, then a lunge that depends on distance to the
        // target, then one strike.
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);

        // zhuan keeps being called until 0.9s, which is into the lunge.
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 0.9f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }

        // Speed is 0.8 only from 0.75 to 1.1s and 1 before and after, the reverse of the moves
        // that slow only their wind-up. fangfan starts this clip at 0.7s, just before the slow
        // part.
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 0.75f|| gameObject.GetComponent<Animation>()["gongji04"].time >1.1f)
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Before 0.66s it steps forward at 6.5 per second. At time 0 exactly, and at exactly
        // 0.66s, the final else applies and movez is 0.
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 0f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.66f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 6.5f;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5; ;
        }
        else
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 0.66f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.2f)
        {
            // This closes the distance only while the hero is more than 2 units from the target
            // (squared distance over 4). Inside that range it creeps at 1 per second so it does
            // not overshoot. GarrovelAnimation.target must be set, or this throws.
            if (Vector3.SqrMagnitude(gameObject.transform.position-gameObject.GetComponent<GarrovelAnimation>().target.position)>4)
            {
                // Example: at a distance of 3 the squared distance is 9, which is over 4, so it
                // moves at 13 per second, 0.26 per step at 0.02s.
                GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 13;
            }
            else
            {
                GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 1;
            }
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        }
       
        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // The strike opens at 1.28s, after the approach ends at 1.2s, with a box that is deeper
        // along z (4.5).
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.28f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.42f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.6f, 1.5f, 4.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击5
    void attack5()
    {
       // Fifth basic attack: a slow wind-up, a short small step and one strike.
       gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji05"].time < 0.6f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }


        // The wind-up runs at 0.9 * 0.6 = 0.54 for the first 0.4s of clip time.
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 0.9f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting*0.6f;
        }else
        {gameObject.GetComponent<Animation>()["gongji05"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }


        // Only 2 per second here, 0.04 per step at 0.02s, a small step next to the other lunges.
        if (gameObject.GetComponent<Animation>()["gongji05"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.9f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji05"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.85f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 4.2f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击6
    void attack6()
    {
        // Sixth basic attack: a fast wind-up, then one lunge and strike. duoshan_zuo starts this
        // clip at 0.35s when zhonglei is 2.
        gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);

        // The wind-up up to 1.6s runs at 1.3, faster than the rest of the clip, the reverse of
        // attacks 1, 2, 3 and 5.
        if (gameObject.GetComponent<Animation>()["gongji06"].time < 1.6f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1.3f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Lunge over 1.65–1.95s at 14 per second; the strike window at 1.75–1.9s sits inside it.
        if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.65f && gameObject.GetComponent<Animation>()["gongji06"].time < 1.95f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 14;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji06"].time < 1.9f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击7
    void attack7()
    {
        // Seventh basic attack: a wind-up, then a long advance with three strike windows.
        gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji07"].time < 1.5f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }


        // The first 0.75s of clip time runs at 0.99 * 0.7 = 0.693 of normal.
        if (gameObject.GetComponent<Animation>()["gongji07"].time < 0.75f)
        {
            gameObject.GetComponent<Animation>()["gongji07"].speed = 0.99f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting*0.7f;
        }
        else
        {gameObject.GetComponent<Animation>()["gongji07"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        // Advances at 11 per second from 0.75 to 1.6s. The strikes at 0.85, 1.1 and 1.35s all fall
        // inside this advance.
        if (gameObject.GetComponent<Animation>()["gongji07"].time > 0.75f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.6f)

        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 11;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }

        // This does not disable the weapon box before going idle. The block below closes it
        // outside its windows, and FixedUpdate's reset follows.
        if (gameObject.GetComponent<Animation>()["gongji07"].time > gameObject.GetComponent<Animation>()["gongji07"].length - 0.1f - fps.ccyanchi)
        {

            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        if ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.85f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.0f) ||
            (gameObject.GetComponent<Animation>()["gongji07"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.25f)
            ||(gameObject.GetComponent<Animation>()["gongji07"].time > 1.35f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.45f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 3);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击8
    void attack8()
    {
        // Eighth basic attack: three lunge-and-strike pairs, with zhuan called until 2.5s, which
        // covers the first two pairs.
        gameObject.GetComponent<Animation>().CrossFade("gongji08", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji08"].time < 2.5f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }


        // Runs at 0.88 before 1.5s and 0.8 after, slower throughout than most moves.
        if (gameObject.GetComponent<Animation>()["gongji08"].time < 1.5f)
        {
            gameObject.GetComponent<Animation>()["gongji08"].speed = 0.88f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji08"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Lunges start at 1.75, 2.1 and 2.55s. The strike windows 1.8–1.95, 2.25–2.45 and 2.8–3.0s
        // overlap each lunge or start as it ends.
        if (gameObject.GetComponent<Animation>()["gongji08"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji08"].time < 1.9f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 12;
        }
          else if (gameObject.GetComponent<Animation>()["gongji08"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji08"].time < 2.25f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 12;
        }
        else if (gameObject.GetComponent<Animation>()["gongji08"].time > 2.55f && gameObject.GetComponent<Animation>()["gongji08"].time < 3f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 8;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["gongji08"].time > gameObject.GetComponent<Animation>()["gongji08"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        if ((gameObject.GetComponent<Animation>()["gongji08"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji08"].time < 1.95f) ||
            (gameObject.GetComponent<Animation>()["gongji08"].time > 2.25f && gameObject.GetComponent<Animation>()["gongji08"].time < 2.45f)
            || (gameObject.GetComponent<Animation>()["gongji08"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji08"].time < 3f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 4f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击9
    void attack9()
    {
        // Ninth basic attack: a rise, then a fast drop onto the strike, with no forward motion.
        // duoshan_you starts this clip at 0.1s when zhonglei is 2.
        gameObject.GetComponent<Animation>().CrossFade("gongji09", 0.2f);
        // Both branches set the same speed of 0.9, so the split only limits zhuan to the first
        // 0.33s.
        if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.33f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.9f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }else
        {
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.9f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Vertical arc: up at 4 per second over 0.33–0.82s, then down at 38 per second over
        // 0.82–0.95s. At a 0.02s step that is +0.08 per step rising and -0.76 per step falling.
        if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.33f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.95f)
        {
            if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.33f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.82f)
            {
                GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 4;
            }
            else if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.82f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.95f)
            {
                GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 38;
            }

            GetComponent<GarrovelAnimation>().movez = 0;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        }

        if (gameObject.GetComponent<Animation>()["gongji09"].time > gameObject.GetComponent<Animation>()["gongji09"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }


        // The strike window, 0.85–1.0s, starts during the fall and runs past it, with a box that
        // is long along z (6.5).
        if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.85f && gameObject.GetComponent<Animation>()["gongji09"].time < 1.0f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 2.25f, 6.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击10
    void attack10()
    {
        // Tenth attack: a wind-up at 0.8 until 1.4s, then one long strike window while advancing.
        // duoshan_zuo starts this clip at 1.0s when zhonglei is 3.
        gameObject.GetComponent<Animation>().CrossFade("gongji10", 0.2f);
       
            if (gameObject.GetComponent<Animation>()["gongji10"].time < 1.4f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji10"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            // zhuan keeps being called through the strike until 2.58s, so here it stays active
            // while the box is open.
            if (gameObject.GetComponent<Animation>()["gongji10"].time < 2.58f)
            {
                GetComponent<GarrovelAnimation>().zhuan();
            }
            gameObject.GetComponent<Animation>()["gongji10"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Advances at 6 per second over 1.4–2.58s.
        if (gameObject.GetComponent<Animation>()["gongji10"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji10"].time < 2.58f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 6;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["gongji10"].time > gameObject.GetComponent<Animation>()["gongji10"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // One long window from 1.4 to 2.6s, about 60 steps at clip speed 1 and a 0.02s step. The
        // box is wide on x (5.6) and thin on z (1).
        if (gameObject.GetComponent<Animation>()["gongji10"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji10"].time < 2.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5.6f, 1.5f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        
    }

    //普通攻击11
    void attack11()
    {
        // Eleventh attack: three strikes with different box shapes and two advances. duoshan_you
        // chains here when zhonglei is 3, without presetting clip time.
        gameObject.GetComponent<Animation>().CrossFade("gongji11", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji11"].time < 2.7f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            // Before 0.5s the clip runs at 0.38, so that 0.5s of clip takes about 1.3s of real
            // time at multipliers 1. After that the speed is 0.88 throughout.
            if (gameObject.GetComponent<Animation>()["gongji11"].time < 0.5f)
            {
                gameObject.GetComponent<Animation>()["gongji11"].speed = 0.38f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["gongji11"].speed = 0.88f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
        }
        else
        {gameObject.GetComponent<Animation>()["gongji11"].speed = 0.88f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        // Advances at 13 per second over 1.1–1.58s and at 8 per second over 2.3–2.8s.
        if (gameObject.GetComponent<Animation>()["gongji11"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.58f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 13;
        }
        else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.3f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.8f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 8;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }

        // This does not disable the weapon box before going idle. The block below and
        // FixedUpdate's reset close it.
        if (gameObject.GetComponent<Animation>()["gongji11"].time > gameObject.GetComponent<Animation>()["gongji11"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    
        // Each window sets its own size: 8.5 x 2.25 x 3.8 at 0.66s, 5 x 1.5 x 2 at 1.4s, and 7.8 x
        // 2 x 3.5 at 2.8s. The first strike comes before any advance.
        if (gameObject.GetComponent<Animation>()["gongji11"].time > 0.66f && gameObject.GetComponent<Animation>()["gongji11"].time < 0.84f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8.5f, 2.25f, 3.8f);
        }
        else if (gameObject.GetComponent<Animation>()["gongji11"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.55f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 1.5f, 2);
        }
        else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.95f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(7.8f, 2f, 3.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
            
        }
    }
  

    //普通攻击13
    void attack13()
    {
        // Slam move: zhuan is called until 2.7s, with a short rise, a fast fall and one strike.
        gameObject.GetComponent<Animation>().CrossFade("gongji13", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji13"].time < 2.7f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
        }

            // Inside 1.82–2.05s the hero rises at 15 per second with the clip at 0.75 speed.
            // Outside it, movey is -35 per second on every step, wind-up included, which is -0.7
            // per step at 0.02s instead of the usual -0.1.
            if (gameObject.GetComponent<Animation>()["gongji13"].time > 1.82f && gameObject.GetComponent<Animation>()["gongji13"].time < 2.05f)
        {
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 15;
            gameObject.GetComponent<Animation>()["gongji13"].speed = 0.75f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey =- Time.deltaTime*35;
            gameObject.GetComponent<Animation>()["gongji13"].speed = 1*gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        if (gameObject.GetComponent<Animation>()["gongji13"].time > gameObject.GetComponent<Animation>()["gongji13"].length - 0.1f - fps.ccyanchi)
        {
            
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // The strike window, 2.0–2.15s, starts near the end of the rise and ends in the fall, with
        // the largest x size in the class, 8.8.
        if (gameObject.GetComponent<Animation>()["gongji13"].time > 2f && gameObject.GetComponent<Animation>()["gongji13"].time < 2.15f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8.8f, 2.25f, 4.15f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击14
    void attack14()
    {
        // Fourteenth attack: no forward motion, and this move never writes the weapon box, so the
        // box keeps the state the previous step left it in until FixedUpdate resets it after idle.
        gameObject.GetComponent<Animation>().CrossFade("gongji14", 0.2f);
        // Plays at 0.7 with zhuan before 0.5s, then at 0.8. duoshan_zuo chains here when zhonglei
        // is 4, without presetting clip time.
        if (gameObject.GetComponent<Animation>()["gongji14"].time < 0.5f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji14"].speed = 0.7f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {gameObject.GetComponent<Animation>()["gongji14"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji14"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji14"].time < 2.05f)
        {GetComponent<GarrovelAnimation>().movez = 0; }
        else
       { GetComponent<GarrovelAnimation>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["gongji14"].time > gameObject.GetComponent<Animation>()["gongji14"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }      
    }
    
    //普通攻击15 希瓦机械横劈
    void attack15()
    {
        // Fifteenth attack: a slow wind-up at 0.45 until 0.7s, then speed 1.1 through four strikes
        // with a large square box.
        gameObject.GetComponent<Animation>().CrossFade("gongji15", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji15"].time < 0.7f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            // 0.7s of clip at 0.45 takes about 1.56s of real time at multipliers 1.
            gameObject.GetComponent<Animation>()["gongji15"].speed = 0.45f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {gameObject.GetComponent<Animation>()["gongji15"].speed = 1.1f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji15"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji15"].time < 2.05f)
        { GetComponent<GarrovelAnimation>().movez = 0; }
        else
        { GetComponent<GarrovelAnimation>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["gongji15"].time > gameObject.GetComponent<Animation>()["gongji15"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        // Four 0.15s windows that start every 0.25s from 0.8s. The box is 8 x 1.5 x 8, and the
        // hero does not move forward.
        if ((gameObject.GetComponent<Animation>()["gongji15"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji15"].time < 0.95f)||
            (gameObject.GetComponent<Animation>()["gongji15"].time > 1.05f && gameObject.GetComponent<Animation>()["gongji15"].time < 1.2f)
            || (gameObject.GetComponent<Animation>()["gongji15"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji15"].time < 1.45f)
            || (gameObject.GetComponent<Animation>()["gongji15"].time > 1.55f && gameObject.GetComponent<Animation>()["gongji15"].time < 1.7f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8, 1.5f, 8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //普通攻击16
    void attack16()
    {
        // Sixteenth attack: a wind-up at 0.55 with zhuan until 0.58s, then speed 0.8, with no
        // forward motion. This move never writes the weapon box. duoshan_you chains here when
        // zhonglei is 4.
        gameObject.GetComponent<Animation>().CrossFade("gongji16", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji16"].time < 0.58f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji16"].speed = 0.55f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {gameObject.GetComponent<Animation>()["gongji16"].speed = 0.8f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji16"].time > 1.75f && gameObject.GetComponent<Animation>()["gongji16"].time < 2.05f)
        { GetComponent<GarrovelAnimation>().movez = 0; }
        else
        { GetComponent<GarrovelAnimation>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["gongji16"].time > gameObject.GetComponent<Animation>()["gongji16"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    }
    //大气炮
    void daqipao()
    {
        // Plays its clip once at speed 1, with zhuan on every step and no forward motion, then
        // goes idle. It never writes the weapon box.
        gameObject.GetComponent<Animation>().CrossFade("daqipao", 0.2f);

            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["daqipao"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["daqipao"].time > 1.75f && gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        { GetComponent<GarrovelAnimation>().movez = 0; }
        else
        { GetComponent<GarrovelAnimation>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["daqipao"].time > gameObject.GetComponent<Animation>()["daqipao"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    }
    //加血
    void jiaxue()
    {
        // Repeating move: the clip is rewound until it has played six times, then the hero goes
        // idle.
        gameObject.GetComponent<Animation>().CrossFade("jiaxue", 0.2f);
        // After 2.7s of clip time neither zhuan nor the speed line runs, so the speed set on the
        // last earlier step carries on to the end of the pass.
        if (gameObject.GetComponent<Animation>()["jiaxue"].time < 2.7f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["jiaxue"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["jiaxue"].time > 1.75f && gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        { GetComponent<GarrovelAnimation>().movez = 0; }
        else
        { GetComponent<GarrovelAnimation>().movez = 0; }

        if (gameObject.GetComponent<Animation>()["jiaxue"].time > gameObject.GetComponent<Animation>()["jiaxue"].length - 0.1f - fps.ccyanchi)
        {
            // Trace from 0: passes one to five end with the counter at 1 to 5 and rewind. The
            // sixth pass makes it 6, which is over 5, so the counter resets to 0 and the hero goes
            // idle.
            jiaxuexunhuan++;
            if (jiaxuexunhuan > 5)
            {
                jiaxuexunhuan = 0;
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
            else
            {
                // Setting time to 0 restarts the pass. Under ClampForever the clip would otherwise
                // hold its last frame and keep meeting this end check.
                gameObject.GetComponent<Animation>()["jiaxue"].time = 0;
            }
        }
    }

    //防御
    void fangyu()
    {
        // Which block clip plays depends on GarrovelCaozuo.zhonglei. Only 1 and 2 have a block
        // clip. For any other value, this move only keeps the hit box off and never goes idle by
        // itself.
        if (GetComponent<GarrovelCaozuo>().zhonglei == 1)
        {
            // Block pass for zhonglei 1 at 0.95 speed. It goes idle like other moves when the clip
            // nears its end.
            gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan1", 0.2f);   
            // Lookat_Target is called once at the start of each pass, guarded by fangyulookpd,
            // rather than on every step under 0.2s.
            if (gameObject.GetComponent<Animation>()["fangyu_xunhuan1"].time < 0.2f)
            {
                if (!fangyulookpd)
                {
                    fangyulookpd = true;
                    Lookat_Target();
                }
            }
            else
            {
                fangyulookpd = false;
            }
            gameObject.GetComponent<Animation>()["fangyu_xunhuan1"].speed = 0.95f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime*5;
            if (gameObject.GetComponent<Animation>()["fangyu_xunhuan1"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan1"].length - 0.1f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
        }

        if (GetComponent<GarrovelCaozuo>().zhonglei == 2)
        {
            // zhonglei 2 uses the second block clip at 0.85 speed, with the same once-per-pass
            // facing and end rule.
            gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan2", 0.2f);
            if (gameObject.GetComponent<Animation>()["fangyu_xunhuan2"].time < 0.2f)
            {
                if (!fangyulookpd)
                {
                    fangyulookpd = true;
                    Lookat_Target();
                }
            }
            else
            {
                fangyulookpd = false;
            }
            gameObject.GetComponent<Animation>()["fangyu_xunhuan2"].speed = 0.85f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
            if (gameObject.GetComponent<Animation>()["fangyu_xunhuan2"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan2"].length - 0.1f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
        }
        // Runs after both branches, so the weapon box is off and at the closed size on every step
        // of a block, whatever the clip time.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
    }

    //爬墙爬
    void paqiang1()
    {
        // Climb: a constant upward movey of 2.5 per second and no forward motion. This move never
        // sets the clip speed, so neither bingdongtime nor shijianzanting affects it here.
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<GarrovelAnimation>().movez =0;

        // Each end either rewinds the clip or, on the fifth pass, sets kaichangover and switches
        // to paqiang2 while GarrovelAnimation stays in attack.
        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            paqiangnum++;
            if (paqiangnum < 5)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                // kaichangover is set here and set again when paqiang2 finishes.
                GetComponent<GarrovelCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }
    //爬墙爬完
    void paqiang2()
    {
        // Climb-over clip with a shorter 0.1s cross-fade and a fixed speed of 1, so bingdongtime
        // and shijianzanting do not slow it.
        gameObject.GetComponent<Animation>().CrossFade("pajinqu",0.1f);
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1;
        // A small lift until 0.5s, a strong forward-and-up push until 0.7s, a weaker push until
        // 0.8s, then a fall until the CharacterController reports grounded.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 1;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 10;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 15;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 5;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 8;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {

            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 15;
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 3;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movey = 0;

            GetComponent<GarrovelAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<GarrovelCaozuo>().kaichangover = true;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    }
    
    /// <summary>
    /// //跳跃
    /// </summary>
    void tiaoyue()
    {
        // Jump on a clip with a fixed speed, not scaled by bingdongtime or shijianzanting. Its
        // first 0.1s plays at 0.1 speed, about 1s of real time, while the hero holds still before
        // take-off.
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1;
        }

        // The arc runs in 0.1s slices. Forward speed per second goes 12, 8, 6, 4, 4, 4 and
        // vertical goes +8, +6, +3, +2, -6, -12. After 0.7s the hero falls at 32 per second with a
        // forward speed of 2 until grounded.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<GarrovelAnimation>().movez = 0;
            GetComponent<GarrovelAnimation>().movey = 0;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 12;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 8;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 8;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 6;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 4;
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 2;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 4;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 4;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 12;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {

            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 32;
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movey = 0;

            GetComponent<GarrovelAnimation>().movez = 0;
        }

        // Sets kaichangover at the end, like paqiang2.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<GarrovelCaozuo>().kaichangover = true;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    }


    //冲刺
    void fangfan()
    {
        // Dash attack: Lookat_Target on every step before 0.5s, a forward burst over 0.2–0.6s at
        // 12 per second, and two strike windows, then it chains into another attack.
        gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);

        if (gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f)
        { Lookat_Target(); }

        gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        if (gameObject.GetComponent<Animation>()["fangfan"].time > 0.2f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.6f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 12;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        // It ends 0.3s plus ccyanchi before the clip end, earlier than the usual 0.1s, to hand
        // over to a follow-up. It never goes idle itself: GarrovelAnimation stays in attack and
        // only `state` changes.
        if (gameObject.GetComponent<Animation>()["fangfan"].time > gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // When GarrovelHit.life is under 150, it chains into the charged attack with the clip
            // moved to 0.7s, skipping part of its slow wind-up. Otherwise it picks attack4 or
            // attack3 at even odds, since Range(0,10) returns 0 to 9 and 5 to 9 is half of that.
            if (GetComponent<GarrovelHit>().life < 150)
            {
                state = Hero_Attack.xuligongji;
                // Starting at 0.7s leaves 0.3s of the 0.58-speed wind-up that runs to 1.0s, about
                // 0.52s of real time at multipliers 1.
                gameObject.GetComponent<Animation>()["xuligongji"].time = 0.7f;
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) >=5)
                {
                    state = Hero_Attack.attack4;
                    // gongji04 starts at 0.7s, already inside its distance-based approach
                    // (0.66–1.2s) and just before its 0.8-speed section.
                    gameObject.GetComponent<Animation>()["gongji04"].time = 0.7f;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    // gongji03 starts at 0.15s, inside its slow 0.3956-speed part that ends at
                    // 0.3s.
                    gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
                }
            }
        }
        if ((gameObject.GetComponent<Animation>()["fangfan"].time > 0.25f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.4f) ||
            (gameObject.GetComponent<Animation>()["fangfan"].time > 0.5f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.65f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            // This move and xuligongji also reset the box center to the origin; the other moves
            // leave the center alone.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    
    /// <summary>
    /// //蓄力攻击
    /// </summary>
    void xuligongji()
    {
        // Charged attack with four speed phases: 0.58 before 1s, 1 until 1.5s, 0.3 until 1.62s and
        // 1 after.
        gameObject.GetComponent<Animation>().CrossFade("xuligongji", 0.2f);
        if (gameObject.GetComponent<Animation>()["xuligongji"].time < 1f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.58f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        }else if (gameObject.GetComponent<Animation>()["xuligongji"].time >= 1f && gameObject.GetComponent<Animation>()["xuligongji"].time <1.5f)
        {
            gameObject.GetComponent<Animation>()["xuligongji"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;


        }else if (gameObject.GetComponent<Animation>()["xuligongji"].time >= 1.5f && gameObject.GetComponent<Animation>()["xuligongji"].time < 1.62f)
        {
            // This 0.12s slow section at 0.3 lasts about 0.4s of real time at multipliers 1. It
            // starts shortly after the strike window closes at 1.45s.
            gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.3f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        }else
        {gameObject.GetComponent<Animation>()["xuligongji"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Lunges at 18 per second over 1.1–1.45s, then a slower push at 5 per second over
        // 1.88–2.35s.
        if (gameObject.GetComponent<Animation>()["xuligongji"].time > 1.1f && gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 18;
        }
        else if (gameObject.GetComponent<Animation>()["xuligongji"].time > 1.88f && gameObject.GetComponent<Animation>()["xuligongji"].time < 2.35f)
        {
            GetComponent<GarrovelAnimation>().movez = Time.deltaTime * 5;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movez = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;

        // Ends 2s plus fps.ccyanchi before the clip's length, far earlier than the 0.1s most moves
        // use. The push from 1.88s only runs if the clip is longer than 3.88s plus ccyanchi.
        if (gameObject.GetComponent<Animation>()["xuligongji"].time > gameObject.GetComponent<Animation>()["xuligongji"].length -2f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["xuligongji"].time > 1.25f && gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // A flat, wide box, 7.5 x 0.5 x 7.5, open over 1.25–1.45s while the lunge runs.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(7.5f, 0.5f, 7.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    
    //左闪
    void duoshan_zuo()
    {
        // Dodge: zhuan is called on every step, then a burst along x and a follow-up attack chosen
        // by GarrovelCaozuo.zhonglei.
        gameObject.GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);

        GetComponent<GarrovelAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["duoshan_zuo"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.4f)
        {
            // movex here is also multiplied by shijianzanting directly, on top of the clip speed
            // scaling. At multipliers 1 and a 0.02s step it is -0.36 per step over 0.15–0.4s.
            GetComponent<GarrovelAnimation>().movex = -Time.deltaTime * 18 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movex = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;

        // Ends 0.2s plus fps.ccyanchi before the clip end, earlier than the usual 0.1s.
        if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > gameObject.GetComponent<Animation>()["duoshan_zuo"].length - 0.2f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Follow-ups by zhonglei: 1 goes to attack3 from 0.15s, 2 to attack6 from 0.35s, 3 to
            // attack10 from 1.0s, and 4 to attack14 with no preset time. Any other value goes
            // idle.
            if (GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack6;
                    gameObject.GetComponent<Animation>()["gongji06"].time = 0.35f;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack10;
                    gameObject.GetComponent<Animation>()["gongji10"].time = 1;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    // No clip time is preset for attack14, so it starts from whatever time that
                    // clip's state holds.
                    state = Hero_Attack.attack14;
                }
            }
            else
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
        }

    }

    //右闪
    void duoshan_you()
    {
        // Mirror of duoshan_zuo with a positive movex of 15 per second (0.3 per step at 0.02s)
        // instead of -18, and its own follow-up table.
        gameObject.GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);

        GetComponent<GarrovelAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["duoshan_you"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.4f)
        {
            GetComponent<GarrovelAnimation>().movex = Time.deltaTime * 15 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movex = 0;
        }
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["duoshan_you"].time > gameObject.GetComponent<Animation>()["duoshan_you"].length - 0.2f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Follow-ups by zhonglei: 1 goes to attack1 from 0, 2 to attack9 from 0.1s, and 3 and
            // 4 to attack11 and attack16 with no preset time. Any other value goes idle.
            if (GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack1;
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack9;
                    gameObject.GetComponent<Animation>()["gongji09"].time = 0.1f;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack11;
                }
            }
            else if (GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack16;
                }
            }
            else
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
        }

    }

    /// <summary>
    /// 召唤1
    /// </summary>
    void zhaohuan1()
    {
        // Plays its clip once at 0.65 speed with movex and movez at 0 and the usual downward
        // movey, then goes idle. It has no strike window.
        gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);

        gameObject.GetComponent<Animation>()["zhaohuan"].speed = 0.65f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;


        GetComponent<GarrovelAnimation>().movex = 0;
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["zhaohuan"].time > gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
    }

    //木贝
    void zhaohuan2()
    {
        // Same shape as zhaohuan1, on its own clip at 0.7 speed.
        gameObject.GetComponent<Animation>().CrossFade("mubei", 0.2f);

        gameObject.GetComponent<Animation>()["mubei"].speed = 0.7f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;


        GetComponent<GarrovelAnimation>().movex = 0;
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["mubei"].time > gameObject.GetComponent<Animation>()["mubei"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
    }

    /// <summary>
    /// 法阵挑
    /// </summary>
    void fazhentiao()
    {
        // Shares the enter001 clip with the enter001 move, playing at 0.7 before 0.3s and 1 after.
        gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
        if (gameObject.GetComponent<Animation>()["enter001"].time < 0.3f)
        {
            gameObject.GetComponent<Animation>()["enter001"].speed = 0.7f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {gameObject.GetComponent<Animation>()["enter001"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<GarrovelAnimation>().movey -= Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;
        GetComponent<GarrovelAnimation>().movex = 0;

        // Hands over to fazhen 0.25s plus fps.ccyanchi before the clip end, while
        // GarrovelAnimation stays in attack.
        if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.25f - fps.ccyanchi)
        {
            state = Hero_Attack.fazhen;
        }
    }

    /// <summary>
    /// Plays the jiaxue clip at 0.2 speed and holds the hero in place. It has no end check, so it
    /// runs until other code changes `state` or GarrovelAnimation.state.
    /// </summary>
    void fazhen()
    {
        gameObject.GetComponent<Animation>().CrossFade("jiaxue", 0.2f);

        gameObject.GetComponent<Animation>()["jiaxue"].speed = 0.2f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<GarrovelAnimation>().movez = 0;
        GetComponent<GarrovelAnimation>().movex = 0;
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
    }

        /// <summary>
        /// Entrance: the first 0.1s of clip time runs at 0.2 speed, about 0.5s of real time at
        /// multipliers 1, with no vertical motion. After that the hero drops at 15.2 per second
        /// until the clip nears its end.
        /// </summary>
        void enter001()
    {
        gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
        if (gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
        {
            GetComponent<GarrovelAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["enter001"].speed = 0.2f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {gameObject.GetComponent<Animation>()["enter001"].speed = 1 * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<GarrovelAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["enter001"].time > 0.1f)
        {
            GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 15.2f;
        }
        else
        {
            GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 0;
        }
        if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
        }
    }

    //武器切换
    void huanwuqi()
    {
        // Weapon-switch move on the zhaohuan2 clip: 1.05 speed before 1.8s and 1.35 after, with no
        // movement.
        gameObject.GetComponent<Animation>().CrossFade("zhaohuan2", 0.2f);

        if (gameObject.GetComponent<Animation>()["zhaohuan2"].time < 1.8f)
        {
            gameObject.GetComponent<Animation>()["zhaohuan2"].speed = 1.05f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;

        }
        else
        {gameObject.GetComponent<Animation>()["zhaohuan2"].speed = 1.35f * gameObject.GetComponent<GarrovelAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<GarrovelAnimation>().movex = 0;
        GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<GarrovelAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["zhaohuan2"].time > gameObject.GetComponent<Animation>()["zhaohuan2"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }

        if (gameObject.GetComponent<Animation>()["zhaohuan2"].time < 1.8f)
        {
            huangwuqipd = false;
        }
        // On the first step past 1.8s, zhonglei goes from 2 to 3 or from 3 to 1. Other values, 1
        // included, are left unchanged.
        if (gameObject.GetComponent<Animation>()["zhaohuan2"].time >1.8f)
        {
            if (!huangwuqipd)
            {
                huangwuqipd = true;
                if (GetComponent<GarrovelCaozuo>().zhonglei == 2)
                {
                    GetComponent<GarrovelCaozuo>().zhonglei = 3;
                }else if (GetComponent<GarrovelCaozuo>().zhonglei == 3)
                {
                    GetComponent<GarrovelCaozuo>().zhonglei = 1;
                }
            }
        }
    }
    #endregion
    /// <summary>
    /// Turns the hero toward GarrovelAnimation.target on the horizontal plane only. The target must
    /// be set.
    /// </summary>
    void Lookat_Target()
    {
        // LookAt points the object's forward axis at the target, including any height difference;
        // the next line then removes that tilt.
        gameObject.transform.LookAt(gameObject.GetComponent<GarrovelAnimation>().target);

        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
    }
}
