/*
 * Drives the heroine's reactions to being hit, blocked, held or defeated. Update reads the get-up
 * key and tracks wuditime. While she is held in a bubble or by a grabber, it pins her in place and
 * drains zhuangtai.life_nv1, and at zero life it starts the defeat chain. FixedUpdate then runs
 * the reaction named by state, but only while PersonAnimation_nv1 is in its hit state. Each
 * reaction plays its clip, sets movey and movez on PersonAnimation_nv1 by clip time, and at the
 * clip's end hands over to the next reaction or back to PersonAnimation_nv1 and PersonAttack_nv1
 * states. The get-up flag set in Update is cleared after every fixed step, so a press counts once.
 */
using UnityEngine;
using DG.Tweening;
using ralretix;

public partial class PersonHit_nv1 : MonoBehaviour
{   //要用到的变量
    /// <summary>
    /// Reaction currently applied. hit0 and miss have no case in AttackUpdate, so in those states
    /// nothing runs, and hit0 is the resting value that every finished reaction returns to.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit2_1,
        hit3,
        hit4,
        die,
        die1,
        putongfangyu,
        zhongjifangyu,
        zhanbai1,
        zhanbai2,
        zhanbai3, miss,
    }
    public Hero_Hit state;
    /// <summary>
    /// z scales every movez push below. It starts at 0 and is zeroed again while grabbed, so with z
    /// at 0 the reactions add no forward or backward motion.
    /// </summary>
    private float z = 0, y = 1;
    private Transform target_ren;
    /// <summary>
    /// While daqipaopd is set, Update pins her under daqipao and drains life. It is cleared when
    /// daqipao is destroyed or when the zhengtuo clip passes 0.6 s.
    /// </summary>
    private bool daqipaopd = false;
    private GameObject daqipao;
    /// <summary>
    /// While zhuarenpd is set, Update pins her to zhuaren. It is cleared when zhuaren goes
    /// inactive, or when PersonAttack_nv1 is in zhengtuo while PersonAnimation_nv1 is in attack.
    /// </summary>
    private bool zhuarenpd = false;
    private GameObject zhuaren;
    /// <summary>
    /// Seconds of continuous player control: it grows each frame while caozuo_nv1 is enabled and is
    /// zeroed on any frame it is not.
    /// </summary>
    private float wuditime = 0;
    private float mintime = 0.3f;  //普通攻击之间的间隔时间
    private float tm = 0;          //计算两次攻击时间
    private bool tmpd = false;     //判断两次攻击之间的时间是否已达到设定
    bool qishenanjian;//起身按键
    public bool qianhoupd = false;  //判断是普通攻击的前后，用于释放特效
    private float luodilianzhao = 0.35f;

    //英雄攻击效果
    //点击ctrl出现的惨叫效果  普通攻击使用
    public GameObject texiao1;
    //任何攻击都会有个特效  普通攻击使用
    public GameObject texiao2;
    //普通攻击出现的打击血迹
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    //防御时出现的特效
    public GameObject texiao_fangyu1;
    //手机输入特效
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;
    Quaternion cc;

    void Start()
    {   //默认使用任何技能或普通攻击
        state = Hero_Hit.hit0;
    }

    void FixedUpdate()
    {   //技能和普通攻击影响位移

        // AttackUpdate runs before the flag is cleared, so hit2_1 and hit3 see a get-up press from
        // Update once. A press made between two fixed steps survives until the next step.
        AttackUpdate();
        qishenanjian = false;
        // Time.deltaTime inside FixedUpdate is the fixed step. At a 0.02 s step, tm passes mintime
        // 0.3 after 16 steps; tmpd then stays true and tm stops growing.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }

    }

    void AttackUpdate()
    {   //只有在左键普通攻击、右键战斗技能时，才执行，并且根据攻击方式的不同，执行不同的方法
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    hit1();
                    break;
                case Hero_Hit.hit2:
                    hit2();
                    break;
                case Hero_Hit.hit2_1:
                    hit2_1();
                    break;
                case Hero_Hit.hit3:
                    hit3();
                    break;
                case Hero_Hit.hit4:
                    hit4();
                    break;
                case Hero_Hit.die:
                    die();
                    break;
                case Hero_Hit.die1:
                    die1();
                    break;
                case Hero_Hit.putongfangyu:
                    ptfangyu();
                    break;
                case Hero_Hit.zhongjifangyu:
                    zjfangyu();
                    break;
                case Hero_Hit.zhanbai1:
                    zhanbai1();
                    break;
                case Hero_Hit.zhanbai2:
                    zhanbai2();
                    break;
                case Hero_Hit.zhanbai3:
                    zhanbai3();
                    break;
            }
        }
    }

    void Update()
    {   //无敌时间开始计算
        // A keyboard press always counts. A right-bumper press counts only while a JoyStickMapping
        // instance exists and life_nv1 is above 0.
        if (Input.GetKeyDown(KeyCode.RightShift) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightBumper_WasPressed && zhuangtai.life_nv1 > 0))
        {
            qishenanjian = true;
        }
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true)
        {
            wuditime += Time.deltaTime;
        }
        else
        {
            wuditime = 0;
        }

        if (this.state == Hero_Hit.zhanbai3 && this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.hit)
        {
            this.state = Hero_Hit.hit0;
        }
        // Any leftover reaction, zhanbai3 included, is cleared as soon as PersonAnimation_nv1
        // leaves hit, so a new hit must set both that state and this one.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state !=PersonAnimation_nv1.Hero_State.hit)
        {    //如果是击打动画中的其他动画都将停止
            state = Hero_Hit.hit0;
        }

        // Struggling out releases a grab, and the pinning block below then stops running.
        if (this.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.zhengtuo && this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
        {
            zhuarenpd = false;
        }

        if (daqipaopd)
        {
            // The bubble was destroyed elsewhere, so she is released into jumpdaiji. The return
            // skips the grab and zero-life checks for this frame.
            if (daqipao == null)
            {
                this.daqipaopd = false;
                this.state = Hero_Hit.hit0;
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
                return;
            }
            if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true)
            {
                // Life drains per second while she is held and caozuo_nv1 is enabled. Under a
                // defence or invincibility buff the rate is fangyuadd_nv1 × 4 × buff_fangyuadd;
                // otherwise it is ×4 for daqipao_xuanni and ×1 for any other bubble. For example,
                // with fangyuadd_nv1 at 10 and a 0.02 s frame, daqipao_xuanni takes 0.8 per frame
                // and other bubbles take 0.2.
                if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true)
                    {
                        zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * Time.deltaTime * 4 * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {

                    if (daqipao.name == "daqipao_xuanni")
                    {
                        zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * Time.deltaTime * 4;
                    }
                    else
                    {
                        zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * Time.deltaTime;
                    }

                }
            }
            // Vector3.Lerp clamps t to 1, so at frames of 0.02 s or longer she snaps to 1.5 units
            // below the bubble. At 0.01 s she closes half the gap each frame.
            this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, daqipao.transform.position - new Vector3(0, 1.5f, 0), Time.deltaTime * 50);
            // Unless she is struggling, the hit4 reaction is forced every frame; hit4 slows its
            // clip to 0.3 while daqipaopd is set.
            if (this.gameObject.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.zhengtuo)
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
                this.state = Hero_Hit.hit4;
            }
            // This reads the zhengtuo clip's time whatever the attack state is. Once it passes
            // 0.6, the bubble is destroyed and the pin ends.
            if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f)
            {
                Destroy(daqipao);
                daqipaopd = false;
            }
        }
        if (zhuarenpd)
        {
            // Movement and z are zeroed each frame, so no reaction pushes her away from the
            // grabber.
            GetComponent<PersonAnimation_nv1>().movez = 0;
            GetComponent<PersonAnimation_nv1>().movey = 0;
            z = 0;
            // An inactive grabber releases her, in the same way a destroyed bubble does above.
            if (zhuaren.activeSelf == false)
            {
                this.zhuarenpd = false;
                this.state = Hero_Hit.hit0;
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
                return;
            }
            // Each grabber name has its own hang offset: 2 units down for "zhuarentarget" and
            // "zhuarentarget_mhxhq", and 1 unit for "zhuarentarget_torvero". Pitch and roll are
            // cleared so she hangs upright.
            if (zhuaren.name == "zhuarentarget")
            {
                this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 2f, 0), Time.deltaTime * 50);
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                this.state = Hero_Hit.hit4;
                // Only this grabber shakes the camera, and it does so every frame she is held.
                Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 0.1f, 5f);
            }
            else if (zhuaren.name == "zhuarentarget_torvero")
            {
                this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 1f, 0), Time.deltaTime * 50);
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                this.state = Hero_Hit.hit4;
            }
            else if (zhuaren.name == "zhuarentarget_mhxhq")
            {
                this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 2f, 0), Time.deltaTime * 50);
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                this.state = Hero_Hit.hit4;
                // This grabber also drains life, at five times fangyuadd_nv1 per second, or that
                // times buff_fangyuadd under a buff. Unlike the bubble, its unbuffed drain applies
                // even when caozuo_nv1 is disabled.
                if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true)
                    {
                        zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * Time.deltaTime * 5 * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {

                    zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * Time.deltaTime * 5;
                }
            }
        }
        // At zero life the defeat chain starts with zhanbai1, but only once she is grounded and
        // not already reacting; otherwise the check repeats next frame. Both huanren_time values
        // are reset at that same moment.
        if (zhuangtai.life_nv1 <= 0)
        {
            if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.hit && this.GetComponent<CharacterController>().isGrounded && this.state != Hero_Hit.zhanbai2 && this.state != Hero_Hit.zhanbai3)
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
                this.state = Hero_Hit.zhanbai1;
                maincc.huanren_time = 0;
                maincc_boss.huanren_time = 0;
            }
        }
    }

    /// <summary>
    /// Light hit on the ground: plays putongshouji and steps its speed and push by clip time. Play
    /// is called every fixed step, and an already playing clip keeps its time, so the windows
    /// advance.
    /// </summary>
    void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("putongshouji");
        // During the clip's first 0.2 s, and only under player control, the lianjicc values are
        // zeroed. The same reset recurs in hit2, hit3, hit4, die and zhanbai1.
        if (this.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.2f)
        {
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        // movey is held at five units per second downward for the whole reaction.
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5 * 1;
        // Push windows are 0–0.4 s at 3z, 0.4–0.8 s at z, 0.8–1.6 s at 0.5z, then none. A time
        // exactly on a boundary falls to the last branch for that step. Speed set here persists,
        // so after 0.4 s the clip stays at 1.3.
        if (this.gameObject.GetComponent<Animation>()["putongshouji"].time > 0 && this.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.4f)
        {
            this.gameObject.GetComponent<Animation>()["putongshouji"].speed = 1.43f;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 3;
        }
        else if (this.gameObject.GetComponent<Animation>()["putongshouji"].time > 0.4f && this.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.8f)
        {
            this.gameObject.GetComponent<Animation>()["putongshouji"].speed = 1.3f;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z;
        }
        else if (this.gameObject.GetComponent<Animation>()["putongshouji"].time > 0.8f && this.gameObject.GetComponent<Animation>()["putongshouji"].time < 1.6f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // The reaction ends early by 0.1 s plus fps.ccyanchi. For a 1 s clip with ccyanchi 0.05,
        // hit1 hands back to idle once time passes 0.85.
        if (this.gameObject.GetComponent<Animation>()["putongshouji"].time > this.gameObject.GetComponent<Animation>()["putongshouji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
    }
    /// <summary>
    /// Heavy hit in the air: plays kongzhongshouzhongji and drives her down in three falling pulses
    /// before handing over to the get-up reaction hit2_1.
    /// </summary>
    void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("kongzhongshouzhongji");
        if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.2f)
        {
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0 && this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.15f)
        {
            this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1.2f;
            GetComponent<PersonAnimation_nv1>().movey = 0;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z;
        }
        else if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.15f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.25f)
        {
            this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            // At a 0.02 s step these pulses set movey to about −3.96, −3.16 and −2.16 per step,
            // lasting 0.1, 0.1 and 0.05 s of clip.
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 198;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.25f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.35f)
        {
            this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 158;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z;
        }
        else if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.35f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.4f)
        {
            this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 108;
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 1.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movey = 0;
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        // This goes to hit2_1 rather than idle, so PersonAnimation_nv1 stays in hit and she must
        // get up first.
        if (this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > this.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit2_1;
        }
    }
    /// <summary>
    /// Get-up: cross-fades into qishen and holds her in place, apart from a small downward movey,
    /// until the clip ends or the player presses the get-up key.
    /// </summary>
    void hit2_1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("qishen", 0.2f);
        gameObject.GetComponent<Animation>()["qishen"].speed = 1.0f;
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // A get-up press under player control cancels into PersonAttack_nv1's miss state, with
        // shanxian started 0.3 s in. The return skips the end check below.
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled == true && qishenanjian)
        {
            this.state = Hero_Hit.hit0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
            this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
            gameObject.GetComponent<Animation>()["shanxian"].time = 0.3f;
            return;
        }
        // At the natural end of the get-up, movement is released and control goes back to idle.
        if (gameObject.GetComponent<Animation>()["qishen"].time > gameObject.GetComponent<Animation>()["qishen"].length - 0.1f - fps.ccyanchi)
        {            
            GetComponent<PersonAnimation_nv1>().movez = 0;
            this.state = Hero_Hit.hit0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
    }
    /// <summary>
    /// Heavy hit on the ground: like hit1 but at a fixed speed of 1.25, with a 0.4 s combo-reset
    /// window and a get-up escape allowed after 0.2 s. It ends in hit2_1.
    /// </summary>
    void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("shouzhongji");
        this.gameObject.GetComponent<Animation>()["shouzhongji"].speed = 1.25f;
        if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.4f)
        {
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.2f)
        {
            // Same escape as in hit2_1. Before 0.2 s of clip a press is ignored and, since the
            // flag is cleared each fixed step, lost.
            if (this.GetComponent<caozuo_nv1>().enabled == true && qishenanjian)
            {
                this.state = Hero_Hit.hit0;
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                gameObject.GetComponent<Animation>()["shanxian"].time = 0.3f;
                return;
            }
        }
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 25;

        if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0 && this.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.25f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.7f;
        }
        else if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.25f && this.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.6f;
        }
        else if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.7f && this.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["shouzhongji"].time > this.gameObject.GetComponent<Animation>()["shouzhongji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit2_1;
        }
    }
    /// <summary>
    /// Light hit in the air, also the pose forced while held. Clip speed is 0.1 when grabbed, else
    /// 0.3 in a bubble, else 0.6, 0.8 and then 1 by window. The grab check runs last, so it wins
    /// over the bubble.
    /// </summary>
    void hit4()
    {
        this.gameObject.GetComponent<Animation>().Play("kongzhongputongshouji");
        if (this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.2f)
        {
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 2;
        if (this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > 0 && this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.1f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.6f;
            if (this.daqipaopd == false)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.6f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
            }
            // At speed 0.1, a 1 s clip takes 10 s to play through.
            if (this.zhuarenpd == true)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
            }
        }
        else if (this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > 0.1f && gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 3;
            if (this.daqipaopd == false)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.8f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
            }
            if (this.zhuarenpd == true)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
            if (this.daqipaopd == false)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 1f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
            }
            if (this.zhuarenpd == true)
            {
                gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
            }
        }
        // An airborne reaction ends in jumpdaiji rather than idle.
        if (this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > this.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Knock-down: cross-fades siwang_1, calls zhuan on PersonAnimation_nv1 during the first 0.2 s,
    /// keeps her upright, and nearly freezes the clip near its end.
    /// </summary>
    void die()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("siwang_1", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.2f)
        {
            this.GetComponent<PersonAnimation_nv1>().zhuan();
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["siwang_1"].time > 0 && this.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.4f)
        {
            // z times 0 means both branches leave movez at 0.
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
        // In the last 0.2 s the speed drops to 0.0001. The exit below needs time past length − 0.1
        // − fps.ccyanchi, which is reached at the freeze only when ccyanchi is at least 0.1. With
        // ccyanchi at 0, the remaining 0.1 s of clip takes 1000 s.
        if (this.gameObject.GetComponent<Animation>()["siwang_1"].time > this.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.2f)
        {
            this.gameObject.GetComponent<Animation>()["siwang_1"].speed = 0.0001f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["siwang_1"].speed = 1.1f;
        }
        if (this.gameObject.GetComponent<Animation>()["siwang_1"].time > this.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
    }
    /// <summary>
    /// Lying down: cross-fades siwang_2 each step and stops it at 0.4 s or at its end. die1 never
    /// changes state itself, so it lasts until PersonAnimation_nv1 leaves hit and Update resets
    /// state.
    /// </summary>
    void die1()
    {
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;

        this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
        if (this.gameObject.GetComponent<Animation>()["siwang_2"].time > 0.4f)
        {
            this.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0f;
        }

        if (this.gameObject.GetComponent<Animation>()["siwang_2"].time > this.gameObject.GetComponent<Animation>()["siwang_2"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>().CrossFade("siwang_2", 0.2f);
        }
    }
    /// <summary>
    /// Blocked light hit: plays fangyu-shouji with a z push in its first 0.4 s. From 0.15 s plus
    /// fps.ccyanchi before the end, it returns to PersonAttack_nv1's defence: fangyu2 if RightShift
    /// is held, fangyu3 otherwise.
    /// </summary>
    void ptfangyu()
    {
        this.gameObject.GetComponent<Animation>().Play("fangyu-shouji");
        this.gameObject.GetComponent<Animation>()["fangyu-shouji"].speed = 1f;
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5 * 1;
        if (this.gameObject.GetComponent<Animation>()["fangyu-shouji"].time > 0 && this.gameObject.GetComponent<Animation>()["fangyu-shouji"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 1;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["fangyu-shouji"].time > this.gameObject.GetComponent<Animation>()["fangyu-shouji"].length - 0.15f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            // Only the keyboard key is read here, not the bumper that also sets qishenanjian.
            if (Input.GetKey(KeyCode.RightShift))
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu2;
            }
            else
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu3;
            }
        }
    }
    /// <summary>
    /// Blocked heavy hit: same flow and hand-off as ptfangyu, on fangyu-shouzhongji with half the
    /// push.
    /// </summary>
    void zjfangyu()
    {
        this.gameObject.GetComponent<Animation>().Play("fangyu-shouzhongji");
        this.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].speed = 1f;
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time > 0 && this.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time > this.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].length - 0.15f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            if (Input.GetKey(KeyCode.RightShift))
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu2;
            }
            else
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                this.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu3;
            }
        }
    }
    /// <summary>
    /// Defeat: cross-fades zhanbai_1 with a downward movey of 8 and no push, and resets the combo
    /// values in its first 0.2 s. At the clip end it moves to zhanbai2.
    /// </summary>
    void zhanbai1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhanbai_1", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["zhanbai_1"].time < 0.2f)
        {
            if (this.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji = 0;
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 8;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        if (this.gameObject.GetComponent<Animation>()["zhanbai_1"].time > this.gameObject.GetComponent<Animation>()["zhanbai_1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.zhanbai2;
        }
    }
    /// <summary>
    /// Holds the zhanbai_2 pose and moves to zhanbai3 once life_nv1 is above 0 again.
    /// </summary>
    void zhanbai2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhanbai_2", 0.2f);
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 8;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // Update's zero-life check excludes zhanbai2 and zhanbai3, so defeat is not restarted
        // while she waits here.
        if (zhuangtai.life_nv1 > 0)
        {
            this.state = Hero_Hit.zhanbai3;
        }
    }
}
