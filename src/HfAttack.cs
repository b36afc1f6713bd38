/*
 * Runs a per-physics-step state machine for one object. FixedUpdate checks the HfAnimation state
 * on the same object and turns off the wuqi collider and clears movex outside the attack state.
 * Unless the object is in the hit state or bingdongtime equals 0.1, AttackUpdate calls the method
 * named after the current Hero_Attack value. Each of those methods cross-fades its clip, scales
 * clip speed by bingdongtime and zhuangtai.shijianzanting, and writes movez and movey into
 * HfAnimation. It also opens the wuqi collider in fixed clip-time windows. Near the clip end it
 * switches state, usually presetting the next clip's time, or sets HfAnimation to idle.
 */
using UnityEngine;

/// <summary>
/// Every move method looks up Animation and HfAnimation on this same GameObject at each use, and
/// depending on the move also HfCaozuo, HfEffect, HfHit and CharacterController. Nothing is cached,
/// so each of those components must be present; a missing one only fails when a move that reads it
/// runs.
/// </summary>
public class HfAttack : MonoBehaviour
{

    /// <summary>
    /// Current move, dispatched by AttackUpdate only while HfAnimation.state is attack. Move
    /// methods overwrite it at their exit points, and most of those writes are paired with
    /// presetting the next clip's time, so the next move starts at a chosen point of its clip
    /// rather than wherever that clip was left.
    /// </summary>
    public Hero_Attack state;

    /// <summary>
    /// Each of the 37 values has exactly one case in AttackUpdate, calling the method of the same
    /// name. The switch has no default, so a value added here without a case leaves the object in
    /// the attack state with no move method running to end it.
    /// </summary>
    public enum Hero_Attack
    {
        attack1_1, attack1_2, attack1_3, shouzhao, attack2, attack3, attack4, attack5, attack6,attack7, xishou,
        xiapi1, xiapi2,xiapi3,xuli1,xuli2,xuli3,dazhao1,dazhao2,dazhao3,fangyu,paqiang1,paqiang2,tiaoyue,fangfan,duoshan_zuo,duoshan_you, zhaohuan1,zhaohuan2, houkongfan, qiankongfan,
        hundun1,hundun2,hundun3,hundun4,qiehuan1,qiehuan2
    };

    /// <summary>
    /// Holder of the BoxCollider that the moves enable, resize and recenter in clip-time windows.
    /// Size and center persist between steps, so methods restore a small size (mostly 1.8 by 1 by
    /// 1) whenever they are outside a window. FixedUpdate restores 1 by 1.5 by 1 whenever the
    /// object is out of the attack state.
    /// </summary>
    public GameObject wuqi;
    float chongfengtime;
    /// <summary>
    /// Timer for xiapi2: xiapi1 zeroes it on hand-over, and xiapi2 adds a zhonglei-scaled deltaTime
    /// each step until it passes 1.
    /// </summary>
    float xiapitime;
    /// <summary>
    /// Accumulator for xuli2, zeroed only by xuli1 on hand-over; xuli2 can finish only once it
    /// exceeds 0.5.
    /// </summary>
    float xulitime;
    /// <summary>
    /// Time spent in dazhao2, zeroed by dazhao1 on hand-over; dazhao2 keeps rewinding its clip
    /// until this passes 3.
    /// </summary>
    float dazhaotime;
    /// <summary>
    /// Number of times paqiang1 has reached the end of its clip. Nothing in this class resets it,
    /// so it counts across runs. From 0 the clip plays five times before paqiang2 takes over; a
    /// value already at 5 or above moves on after a single play.
    /// </summary>
    public float paqiangnum;
    /// <summary>
    /// Routing flags read when houkongfan ends: qiehuan1pd is checked before qiehuan2pd, and the
    /// one taken is cleared. If both are set, the first exit goes to qiehuan1 and qiehuan2pd stays
    /// set for the next houkongfan.
    /// </summary>
    public bool qiehuan1pd;
    public bool qiehuan2pd;

    void Start()
    {
        // The first time HfAnimation enters attack without another move having been chosen,
        // attack1_1 runs.
        state = Hero_Attack.attack1_1;
        // ClampForever makes a clip that reaches its end hold its last pose while its time keeps
        // growing past length. This is what keeps each 'time greater than length minus offset'
        // exit test true once reached, including tests that also wait on a timer, as in xuli2 and
        // dazhao2. It applies to clips that take the component's wrap mode.
        this.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    void FixedUpdate()
    {

        // Whenever the object is out of the attack state, every step resizes and disables the
        // collider and clears movex. A move that is left while its window is open therefore does
        // not leave wuqi active.
        if (this.gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1.5f, 1.0f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            chongfengtime = 0;
            GetComponent<HfAnimation>().movex = 0;
        }
        else
        {
            // Inside the attack state movex is forced to 0 except for the two duoshan moves.
            // Neither duoshan method writes movex, so during them it keeps whatever value it had.
            if (state != Hero_Attack.duoshan_you && state != Hero_Attack.duoshan_zuo)
            {
                GetComponent<HfAnimation>().movex = 0;
            }
        }

        // These returns come after the block above, so in the hit state wuqi is still shut off
        // each step. No move advances: state, exit checks and the last clip speeds stay as they
        // were until the condition clears.
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit) { return; }

        // Exact float comparison: only a bingdongtime of exactly 0.1f skips the move logic. Any
        // other value, however close, lets AttackUpdate run, and each move method then multiplies
        // its clip speed by that value.
        if (this.gameObject.GetComponent<HfAnimation>().bingdongtime == 0.1f) { return; }

        AttackUpdate();

    }

    void AttackUpdate()
    {
        // Second gate. FixedUpdate calls this whenever the object is not in hit, so this test is
        // what keeps move methods, and their writes to movez, movey and state, from running in
        // idle or any other HfAnimation state.
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack)
        {
            switch (state)
            {

                case Hero_Attack.shouzhao:
                    shouzhao();
                    break;

                case Hero_Attack.attack1_1:
                    attack1_1();
                    break;
                case Hero_Attack.attack1_2:
                    attack1_2();
                    break;
                case Hero_Attack.attack1_3:
                    attack1_3();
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
                case Hero_Attack.attack6:
                    attack6();
                    break;
                case Hero_Attack.attack7:
                    attack7();
                    break;
                case Hero_Attack.xishou:
                    xishou();
                    break;


                case Hero_Attack.xiapi1:
                    xiapi1();
                    break;
                case Hero_Attack.xiapi2:
                    xiapi2();
                    break;
                case Hero_Attack.xiapi3:
                    xiapi3();
                    break;


                case Hero_Attack.xuli1:
                    xuli1();
                    break;
                case Hero_Attack.xuli2:
                    xuli2();
                    break;
                case Hero_Attack.xuli3:
                    xuli3();
                    break;


                case Hero_Attack.dazhao1:
                    dazhao1();
                    break;
                case Hero_Attack.dazhao2:
                    dazhao2();
                    break;
                case Hero_Attack.dazhao3:
                    dazhao3();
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

                case Hero_Attack.houkongfan:
                    houkongfan();
                    break;
                case Hero_Attack.qiankongfan:
                    qiankongfan();
                    break;

                case Hero_Attack.hundun1:
                    hundun1();
                    break;
                case Hero_Attack.hundun2:
                    hundun2();
                    break;
                case Hero_Attack.hundun3:
                    hundun3();
                    break;
                case Hero_Attack.hundun4:
                    hundun4();
                    break;

                case Hero_Attack.qiehuan1:
                    qiehuan1();
                    break;
                case Hero_Attack.qiehuan2:
                    qiehuan2();
                    break;
            }
        }
    }

    /// <summary>
    /// Shared end point of most chains. Callers preset daijiguodu's time before switching here,
    /// from 0.05 up to 0.45. Because the exit sits at length minus (0.35 plus fps.ccyanchi), a
    /// larger preset leaves less of the clip to play and so ends this state sooner.
    /// </summary>
    void shouzhao()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("daijiguodu", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["daijiguodu"].time < 0.4f)
        {
        }

        // Speed is 1.25 for the first 0.2 s of clip time and 1.35 after. Presets of 0.05 to 0.15
        // play part of the slower stretch; presets of 0.25 and up skip it.
        if (this.gameObject.GetComponent<Animation>()["daijiguodu"].time < 0.2f)
        {
            this.gameObject.GetComponent<Animation>()["daijiguodu"].speed = 1.25f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        }
        else
        {
            this.gameObject.GetComponent<Animation>()["daijiguodu"].speed = 1.35f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        }

        // movez is 0 throughout, and movey is the same negative 5-times-deltaTime value most
        // ground moves write each step.
        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Ends by handing control back to HfAnimation as idle rather than choosing another move,
        // after which AttackUpdate stops calling into this class.
        if (this.gameObject.GetComponent<Animation>()["daijiguodu"].time > (this.gameObject.GetComponent<Animation>()["daijiguodu"].length - (0.35f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

        wuqi.GetComponent<BoxCollider>().enabled = true;
        wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);

    }

    /// <summary>
    /// Entered from houkongfan with the clip at 0.05 when qiehuan1pd was set. Between 2.1 and 2.25
    /// s of clip time it sets HfCaozuo.zhonglei to 3, zeroes four HfCaozuo counters, sets
    /// HfEffect.shifang to 1 and calls CameraShake.Shake.
    /// </summary>
    void qiehuan1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji2", 0.2f);

        // These writes repeat on every step inside the window, not once. At clip speed 1 with a
        // 0.02 s step, the 0.15 s window spans about seven or eight steps, so Shake is called that
        // many times.
        if (this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].time > 2.1f && this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].time < 2.25f)
        {
            this.gameObject.GetComponent<HfCaozuo>().zhonglei = 3;
            this.gameObject.GetComponent<HfCaozuo>().fytime = 0;
            this.gameObject.GetComponent<HfCaozuo>().attack1time = 0;
            this.gameObject.GetComponent<HfCaozuo>().pugong1num = 0;
            this.gameObject.GetComponent<HfCaozuo>().pugong2num = 0;

            this.gameObject.GetComponent<HfEffect>().shifang = 1;
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 4, 7);
        }

        this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].speed = 1.0f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        // At the end zhonglei becomes 2, replacing the 3 written inside the window, and control
        // returns to HfAnimation as idle.
        if ((this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].time > (this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].length - (0.1f + fps.ccyanchi))))
        {
            this.gameObject.GetComponent<HfCaozuo>().zhonglei = 2;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

        wuqi.GetComponent<BoxCollider>().enabled = true;
        wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Timed by the HF_Ghost_DZ clip on HfEffect.hundun rather than by this object's zhengtuo clip;
    /// houkongfan presets that clip to 0.1 before switching here. The zhengtuo speed is scaled only
    /// by shijianzanting, while the hundun clip is also scaled by bingdongtime.
    /// </summary>
    void qiehuan2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        // zhengtuo plays at 0.4 until 0.5 s of its own time, 0.85 until 0.7 s, then 0.18. These
        // are times of the zhengtuo clip, which runs on its own timeline, while the hundun clip's
        // time decides when the move ends.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.5f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.4f * zhuangtai.shijianzanting; }
        else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time >= 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.85f * zhuangtai.shijianzanting; }
        else
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.18f * zhuangtai.shijianzanting; }

        this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().CrossFade("HF_Ghost_DZ", 0.2f);

        // zhuan runs until the hundun clip reaches 1.66 s.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.66f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        // Hundun clip phases: until 1.6 s it runs at 0.9 with its local rotation held at zero,
        // then at 0.15 until 1.85 s, then at 0.55 while its local yaw eases toward 9. At
        // multipliers of 1 the slow 0.25 s band takes about 1.67 s of real time. A time of exactly
        // 1.6 fails both strict tests and takes the last branch.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.6f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.9f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = new Vector3(0, 0f, 0);
        }
        else if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.6f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.85f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.15f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.55f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles, new Vector3(0, 9f, 0), Time.deltaTime * 1f);
        }

        // shifang is written every step, 1 up to 1.9 s of hundun time and 0 after, so any other
        // write to it during this move is overwritten on the next step.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.9f)
        { this.gameObject.GetComponent<HfEffect>().shifang = 1; }
        else
        { this.gameObject.GetComponent<HfEffect>().shifang = 0; }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // After 2.5 s of hundun time this object goes idle and the hundun clip switches to daiji.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 2.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().Play("daiji");
        }

        // These HfCaozuo writes run every step, including the exit step. After qiehuan2, zhonglei
        // is 3 and fytime, attack1time, pugong1num and pugong2num are zero.
        this.gameObject.GetComponent<HfCaozuo>().zhonglei = 3;
        this.gameObject.GetComponent<HfCaozuo>().fytime = 0;
        this.gameObject.GetComponent<HfCaozuo>().attack1time = 0;
        this.gameObject.GetComponent<HfCaozuo>().pugong1num = 0;
        this.gameObject.GetComponent<HfCaozuo>().pugong2num = 0;

    }

    /// <summary>
    /// Entered from fangfan or houkongfan with HF_Ghost_DMZJJ preset to 0.2. zhengtuo's speed is
    /// picked from the hundun clip's time, read before this step's hundun cross-fade: 0.75 before 1
    /// s and 0.45 after.
    /// </summary>
    void hundun1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 1f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.75f * zhuangtai.shijianzanting; }
        else
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.45f * zhuangtai.shijianzanting; }

        this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().CrossFade("HF_Ghost_DMZJJ", 0.2f);

        // zhuan runs until 0.9 s of hundun time.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 0.9f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        // Until 0.75 s the hundun object slides toward local x 1.1 by 3 times deltaTime of the
        // remaining gap per step, 6% with a 0.02 s step. Between 0.75 and 1.1 s only its speed
        // changes. Afterwards its yaw and position ease back toward 9 and x 0. Exactly 0.75 takes
        // the easing branch.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 0.75f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 0.99f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = new Vector3(0, 0f, 0);

            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition, new Vector3(1.1f, -1.875405f, 0.5f), Time.deltaTime * 3f); 
        }
        else if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 0.75f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 1.1f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 0.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles, new Vector3(0, 9f, 0), Time.deltaTime * 0.5f);
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition, new Vector3(0, -1.875405f, 0.5f), Time.deltaTime );
        }


        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 1.12f)
        { this.gameObject.GetComponent<HfEffect>().shifang = 1; }
        else
        { this.gameObject.GetComponent<HfEffect>().shifang = 0; }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;


        // After 1.25 s of hundun time the move hands over to shouzhao at 0.35 and the hundun clip
        // switches to daiji. The hundun object's position and rotation are not reset here, so they
        // stay where the easing left them.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 1.25f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.35f;
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().Play("daiji");
        }

    }

    /// <summary>
    /// Entered from fangfan with HF_Ghost_DMZJJ at 2.1. Up to 2.15 s the hundun object is snapped
    /// to local x -1.7 and then, in the next block, lerped toward 0 in the same step. It therefore
    /// sits just inside -1.7, about -1.6 with a 0.02 s step, until it slides freely from 2.15.
    /// </summary>
    void hundun2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.6f * zhuangtai.shijianzanting;
        this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().CrossFade("HF_Ghost_DMZJJ", 0.2f);

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.33f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.15f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = new Vector3(-1.7f, -1.875405f, 0.5f);
        }

        // Speed 0.3 until 2.33, so the 0.23 s from the 2.1 entry take about 0.77 s of real time at
        // multipliers of 1. From 2.33 to 2.7 it runs at 0.75 while moving toward x 2.4, then at
        // 0.1 while easing toward x 1.5 and yaw 9.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.33f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 0.3f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = new Vector3(9f, 9f, 9.5f);

            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition, new Vector3(0, -1.875405f, 0.5f), Time.deltaTime * 3f);
        }
        else if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.33f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.7f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 0.75f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;

            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition, new Vector3(2.4f, -1.875405f, 0.5f), Time.deltaTime * 2f);
        }
        else
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].speed = 0.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles, new Vector3(0, 9f, 0), Time.deltaTime * 2.5f);

            this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localPosition, new Vector3(1.5f, -1.875405f, 0.5f), Time.deltaTime * 1.5f);
        }


        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.66f)
        { this.gameObject.GetComponent<HfEffect>().shifang = 1; }
        else
        { this.gameObject.GetComponent<HfEffect>().shifang = 0; }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;


        // Hands over to shouzhao at 0.35 after 2.75 s of hundun time, and the hundun clip switches
        // to daiji.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.75f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.35f;
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().Play("daiji");
        }

        // This block runs after the exit test, and its 2.4 to 2.65 s window ends before 2.75, so
        // the exit step always takes the else branch and leaves wuqi disabled. The box is 25 by 3
        // by 9, centered at local z 7.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.4f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(25,3,9);
             wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0,7);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// Same hundun-driven timeline as qiehuan2, entered from xiapi3 with HF_Ghost_DZ at 0.1 when
    /// zhonglei is 3. Unlike qiehuan2 it leaves HfCaozuo alone, and after 2.45 s it hands over to
    /// shouzhao at 0.25 instead of going idle.
    /// </summary>
    void hundun3()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.5f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.4f * zhuangtai.shijianzanting; }
        else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time >= 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.85f * zhuangtai.shijianzanting; }
        else
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.18f * zhuangtai.shijianzanting; }

        this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().CrossFade("HF_Ghost_DZ", 0.2f);

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.66f)
        {
            GetComponent<HfAnimation>().zhuan();
        }


        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.6f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.9f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = new Vector3(0, 0f, 0);
        }
        else if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.6f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.85f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.15f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.55f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles, new Vector3(0, 9f, 0), Time.deltaTime * 1f);
        }


        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.9f)
        { this.gameObject.GetComponent<HfEffect>().shifang = 1; }
        else
        { this.gameObject.GetComponent<HfEffect>().shifang = 0; }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 2.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.25f;
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().Play("daiji");
        }

    }

    /// <summary>
    /// Entered from xuli3 with HF_Ghost_DZ preset to 2.3. At multipliers of 1 the hundun clip takes
    /// about 0.75 s to reach 2.9 at speed 0.8, about 3.1 s from 2.9 to 4.1 at 0.39, and 1.8 s from
    /// 4.1 to the 5.0 exit at 0.5, roughly 5.6 s in all.
    /// </summary>
    void hundun4()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);

        // zhengtuo runs at 0.85 until 0.7 s and at 0.11 after, scaled only by shijianzanting. For
        // most of this long move it barely advances.
        if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.5f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.85f * zhuangtai.shijianzanting; }
        else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time >= 0.5f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f)
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.85f * zhuangtai.shijianzanting; }
        else
        { this.gameObject.GetComponent<Animation>()["zhengtuo"].speed = 0.11f * zhuangtai.shijianzanting; }

        this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().CrossFade("HF_Ghost_DZ", 0.2f);

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 2.9f)
        {
            GetComponent<HfAnimation>().zhuan();
        }


        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 2.9f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.8f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = new Vector3(0, 0f, 0);
        }
        else if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 2.9f && this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 4.1f)
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.39f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].speed = 0.5f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
            this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles = Vector3.Lerp(this.gameObject.GetComponent<HfEffect>().hundun.transform.localEulerAngles, new Vector3(0, 9f, 0), Time.deltaTime * 1f);
        }

        // shifang stays 1 until 4.5 s of hundun time and drops to 0 for the last 0.5 s before the
        // exit.
        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 4.5f)
        { this.gameObject.GetComponent<HfEffect>().shifang = 1; }
        else
        { this.gameObject.GetComponent<HfEffect>().shifang = 0; }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.25f;
            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>().Play("daiji");
        }
    }

    /// <summary>
    /// First step of the chain attack1_1, attack1_2, attack1_3, shouzhao. Speed and collider size
    /// depend on HfCaozuo.zhonglei: 1 uses base values, 2 and 3 share larger ones, and any other
    /// value leaves speed and size as they last were.
    /// </summary>
    void attack1_1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("putonggongji01", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.4f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        // Speed is 0.5 (0.55 for zhonglei 2 and 3) for the first 0.2 s of clip time, then 1.1
        // (1.21), a 10% increase in both phases. At multipliers of 1 the first phase takes 0.4 s
        // or about 0.36 s of real time.
        if (this.gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.2f)
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
             this.gameObject.GetComponent<Animation>()["putonggongji01"].speed = 0.5f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji01"].speed = 0.55f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }
        else
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji01"].speed = 1.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji01"].speed = 1.21f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }


        // movez is 7 times deltaTime between 0.2 and 0.4 s of clip time, 0.14 per 0.02 s step.
        // Clip time runs faster at the higher zhonglei 2 and 3 speed, so those values spend fewer
        // steps in the window: 0.2/1.21 against 0.2/1.1 s.
        if (this.gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.2f && this.gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.4f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 7f;
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        // Hands over to attack1_2 once less than 0.5 s plus fps.ccyanchi of clip remains. The
        // preset of 0.1 on putonggongji02 makes attack1_2 start exactly where its slower first
        // branch (below 0.1) no longer applies.
        if ((float)(this.gameObject.GetComponent<Animation>()["putonggongji01"].time) > ((float)(this.gameObject.GetComponent<Animation>()["putonggongji01"].length) - (0.5f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_2;
            this.gameObject.GetComponent<Animation>()["putonggongji02"].time = 0.1f;
        }


        // The window test runs after the exit test. The 0.25 to 0.4 s window comes before the
        // hand-over only while the clip is longer than 0.9 s plus fps.ccyanchi.
        if (this.gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.25f && this.gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.4f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                // 2.5 times 1.58 gives a 3.95 by 1.5 by 3.95 box for zhonglei 2 and 3.
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f* 1.58f, 1.5f, 2.5f * 1.58f);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// Two-part step: movez windows at 0.35 to 0.55 s (11 times deltaTime) and 1.05 to 1.27 s (15
    /// times), each overlapping a collider window, 0.4 to 0.55 and 1.15 to 1.3.
    /// </summary>
    void attack1_2()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("putonggongji02", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.5f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        // Only the first 0.1 s uses the lower speed, and attack1_1 enters at exactly 0.1, so that
        // chain only sees 1.25 or 1.3125, which is 1.25 times 1.05. attack7's route into this
        // state sets no preset.
        if (this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.1f)
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji02"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji02"].speed = 1.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }
        else
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
               this.gameObject.GetComponent<Animation>()["putonggongji02"].speed = 1.25f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["putonggongji02"].speed = 1.3125f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }


        if (this.gameObject.GetComponent<Animation>()["putonggongji02"].time > 0.35f && this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.55f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 11f);
        }
        else if (this.gameObject.GetComponent<Animation>()["putonggongji02"].time > 1.05f && this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 1.27f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 15f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        // Leaves with 1.1 s plus fps.ccyanchi of clip remaining and presets attack1_3 to 0.38. The
        // second collider window ends at 1.3 s, so it is reached only while the clip is longer
        // than 2.4 s plus fps.ccyanchi.
        if ((float)(this.gameObject.GetComponent<Animation>()["putonggongji02"].time) > ((float)(this.gameObject.GetComponent<Animation>()["putonggongji02"].length) - (1.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_3;
            this.gameObject.GetComponent<Animation>()["putonggongji03"].time = 0.38f;
        }


        // && binds tighter than ||, so the condition reads as two separate time ranges.
        if (this.gameObject.GetComponent<Animation>()["putonggongji02"].time > 0.4f && this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.55f||
            this.gameObject.GetComponent<Animation>()["putonggongji02"].time > 1.15f && this.gameObject.GetComponent<Animation>()["putonggongji02"].time < 1.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f * 1.58f, 1.5f, 2.5f * 1.58f);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// Speed is fixed per zhonglei, 1.35 or 1.485 (1.35 times 1.1). Entry is at 0.38 from attack1_2
    /// or 0.26 from attack5. The 0.26 entry waits a short stretch before the 0.3 s start of the
    /// movez window; the 0.38 entry starts inside it.
    /// </summary>
    void attack1_3()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("putonggongji03", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.35f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["putonggongji03"].speed = 1.35f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["putonggongji03"].speed = 1.485f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }

        if (this.gameObject.GetComponent<Animation>()["putonggongji03"].time > 0.3f && this.gameObject.GetComponent<Animation>()["putonggongji03"].time < 1f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 6.5f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        // Exits with 1.28 s plus fps.ccyanchi left, into shouzhao at 0.45. The only collider
        // window, 1.45 to 1.6 s, is reached only while the clip is longer than 2.88 s plus
        // fps.ccyanchi.
        if ((float)(this.gameObject.GetComponent<Animation>()["putonggongji03"].time) > ((float)(this.gameObject.GetComponent<Animation>()["putonggongji03"].length) - (1.28f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.45f;
        }


        if (this.gameObject.GetComponent<Animation>()["putonggongji03"].time > 1.45f && this.gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.6f )
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.3f, 4.8f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.3f, 5f);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// Three-part ground move. zhuan runs in three spans ahead of each collider window, movez has a
    /// slow 1x phase and three faster windows, and the box grows for each part. Speed is 1 for
    /// zhonglei 1, 2 and 3 alike.
    /// </summary>
    void attack2()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("zhongjieji_dimian", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.72f ||
            (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.3f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7f) ||
            (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.0f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.55f))
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.6f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 1f);
        }
        else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.62f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.85f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 20f);
        }
        else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.23f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.65f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 12f);
        }
        else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.05f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.6f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 10f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        // Unlike most exits this one does not disable wuqi itself. The collider block that follows
        // still runs on this step and disables it whenever the time is outside the three windows.
        if ((float)(this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time) > ((float)(this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length) - (1.1f + fps.ccyanchi)))
        {
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.25f;
        }


        // The outer windows decide when wuqi is on. The size windows inside extend slightly
        // further (0.9, 1.86, 2.55) but are only checked within the outer ones. Footprints are 2.5
        // by 2.5, 3 by 3.5 and 3.5 by 5 in turn, each times 1.158 for zhonglei 2 and 3.
        if ((this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.7f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.85f) ||
            (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.66f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.8f) ||
            (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.35f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.7f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
                }
                else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.66f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.86f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(3.0f, 1.5f, 3.5f);
                }
                else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.35f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.55f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 5f);
                }
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.7f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f * 1.158f, 1.5f, 2.5f * 1.158f);
                }
                else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.66f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.86f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(3.0f * 1.158f, 1.5f, 3.5f * 1.158f);
                }
                else if (this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.35f && this.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.55f)
                {
                    wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f * 1.158f, 1.5f, 5f * 1.158f);
                }
            }

            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// Single collider window. The clip slows to 0.35 between 1.4 and 1.6 s, a 0.2 s band that
    /// takes about 0.57 s of real time at multipliers of 1. The 6.15 by 8.15 footprint then opens
    /// from 1.66 to 1.82 s, just as zhuan stops at 1.66.
    /// </summary>
    void attack3()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianhuali2", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.66f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 0.3f)
        {
            this.gameObject.GetComponent<Animation>()["dimianhuali2"].speed = 0.7f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.4f && this.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.6f)
        {
            this.gameObject.GetComponent<Animation>()["dimianhuali2"].speed = 0.35f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dimianhuali2"].speed = 1.05f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }

        // movez stays 0 for the whole move.
        GetComponent<HfAnimation>().movez = 0f;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        if ((float)(this.gameObject.GetComponent<Animation>()["dimianhuali2"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianhuali2"].length) - (0.75f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.1f;
        }


        if (this.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.66f && this.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.82f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6.15f, 1.5f, 8.15f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// zhuan runs for the first 4 s of clip time. movez windows at 0.5 to 0.6 s (15 times
    /// deltaTime) and 3.9 to 4.05 s (20 times) bracket a single collider window at 0.7 to 1.0 s.
    /// The exit leaves wuqi to the block below, which disables it outside that window.
    /// </summary>
    void attack4()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianhualijineng1", 0.2f);


        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 4f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.5f && this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.6f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 15f);
        }
        else if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 3.9f && this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 4.05f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 20f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        if ((float)(this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].length) - (0.3f + fps.ccyanchi)))
        {
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.25f;
        }


        if (this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.7f && this.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 2.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// Follow-up of duoshan_zuo, which presets dimianshangtiao to 0.2, already inside the first
    /// movez window of 0.15 to 0.5 s. Speed rises at 0.66 s, from 0.58 to 1 for zhonglei 1 and from
    /// 0.638 to 1.1 for 2 and 3. The collider opens from 0.85 to 0.99 s.
    /// </summary>
    void attack5()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianshangtiao", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.75f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.66f)
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                this.gameObject.GetComponent<Animation>()["dimianshangtiao"].speed = 0.58f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["dimianshangtiao"].speed = 0.638f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }
        else
        {
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                this.gameObject.GetComponent<Animation>()["dimianshangtiao"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                this.gameObject.GetComponent<Animation>()["dimianshangtiao"].speed = 1.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
            }
        }

        if (this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.15f && this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 5f);
        }
        else if (this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.66f && this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.99f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 6f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exit route by zhonglei: 1 goes to shouzhao at 0.45, 2 to attack1_3 at 0.26, and 3 to
        // xiapi1 unless zhuangtai.cjname equals the literal string, in which case it goes to
        // shouzhao like 1. Any other zhonglei changes nothing, so the clip holds at its end and
        // this branch runs again each step.
        if ((float)(this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianshangtiao"].length) - (0.5f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                state = Hero_Attack.shouzhao;
                this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.45f;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
            {
                state = Hero_Attack.attack1_3;
                this.gameObject.GetComponent<Animation>()["putonggongji03"].time = 0.26f;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                if (zhuangtai.cjname != "sence_fenjidi5")
                {
                    state = Hero_Attack.xiapi1;
                }
                else { state = Hero_Attack.shouzhao;
                    this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.45f;
                }
            }
        }


        if (this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.85f && this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.99f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.0f, 6f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// Entered from houkongfan for zhonglei 1 and 2. Between 0.3 and 1.1 s the clip runs at 1.45
    /// with movez at 20 times deltaTime. Three 0.15 s collider windows start 0.3 s of clip time
    /// apart, about 0.21 s of real time at multipliers of 1.
    /// </summary>
    void attack6()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianqishou", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.45f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.1f)
        {
            this.gameObject.GetComponent<Animation>()["dimianqishou"].speed = 1.45f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dimianqishou"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }

        if (this.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.1f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 20f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["dimianqishou"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianqishou"].length) - (0.35f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.15f;
        }


        if (this.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.45f ||
            (this.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.6f && this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.75f) ||
            (this.gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.9f && this.gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.05f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.0f, 1.5f, 3.2f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.0f * 1.18f, 1.8f, 3.2f * 1.18f);
            }

            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// Follow-up of duoshan_you, which presets pinggou to 0.22, already inside the 0.13 to 0.35
    /// movez window. Instead of zhuan, this move calls Lookat_Target until 0.7 s, which overlaps
    /// the start of the 0.6 to 0.8 collider window.
    /// </summary>
    void attack7()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("pinggou", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["pinggou"].time < 0.7f)
        {
            Lookat_Target();
        }


        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["pinggou"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["pinggou"].speed = 1.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }


        if (this.gameObject.GetComponent<Animation>()["pinggou"].time > 0.13f && this.gameObject.GetComponent<Animation>()["pinggou"].time < 0.35f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 9.5f);
        }
        else if (this.gameObject.GetComponent<Animation>()["pinggou"].time > 0.75f && this.gameObject.GetComponent<Animation>()["pinggou"].time < 0.95f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 6.5f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exit route: zhonglei 1 goes to shouzhao at 0.45, 2 to attack1_2 and 3 to xuli2, the last
        // two with no preset clip time. Other values leave state unchanged and the clip held at
        // its end.
        if ((float)(this.gameObject.GetComponent<Animation>()["pinggou"].time) > ((float)(this.gameObject.GetComponent<Animation>()["pinggou"].length) - (0.15f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {

                state = Hero_Attack.shouzhao;
                this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.45f;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
            {
                state = Hero_Attack.attack1_2;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.xuli2;
            }
        }


        if (this.gameObject.GetComponent<Animation>()["pinggou"].time > 0.6f && this.gameObject.GetComponent<Animation>()["pinggou"].time < 0.8f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.6f, 1.5f, 4.8f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.6f * 1.15f, 1.8f, 4.8f * 1.15f);
            }

            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    /// <summary>
    /// Reached from fangfan for zhonglei 2 with dazhao2new preset to 1.35. Speed is 1.2 until 2.5 s
    /// and 0.8 after, so the target pull and the collider windows from 2.9 s play more slowly.
    /// </summary>
    void xishou()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dazhao2new", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 0.35f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 2.5f)
        {
            this.gameObject.GetComponent<Animation>()["dazhao2new"].speed = 1.2f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dazhao2new"].speed = 0.8f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        }

        GetComponent<HfAnimation>().movez = 0f;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exit leaves 1.35 s plus fps.ccyanchi of the clip unplayed. The last collider window,
        // ending at 4.85 s, is reached only while the clip is longer than 6.2 s plus fps.ccyanchi.
        if ((float)(this.gameObject.GetComponent<Animation>()["dazhao2new"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dazhao2new"].length) - (1.35f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.15f;
        }

        // From 2.9 to 4.8 s, if HfCaozuo.target is within 11.3 units (squared distance under
        // 127.69), its x and z are eased toward this object's by 0.8 times deltaTime of the gap
        // per step, and its own height is kept. A target further away is not moved.
        if (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 2.9f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.8f)
        {
            if ((transform.position - GetComponent<HfCaozuo>().target.position).sqrMagnitude < 127.69f)
            {
                GetComponent<HfCaozuo>().target.position = Vector3.Lerp(GetComponent<HfCaozuo>().target.position, new Vector3(transform.position.x, GetComponent<HfCaozuo>().target.position.y, transform.position.z), Time.deltaTime * 0.8f);
            }
        }

        // Six 0.2 s windows at a 0.35 s interval from 2.9 s. The box is 17.2 by 17.2 across x and
        // z and centered 1.5 back along local z.
        if (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 2.9f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.1f
            || (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.25f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.45f)
            || (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.6f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.8f)
            || (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.95f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.15f)
            || (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 4.3f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.5f)
            || (this.gameObject.GetComponent<Animation>()["dazhao2new"].time > 4.65f && this.gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.85f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(17.2f, 1.3f, 17.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }


    /// <summary>
    /// First stage of xiapi1, xiapi2, xiapi3. After 0.08 s of clip time movey turns positive at 20
    /// times deltaTime. At the clip end xiapitime is zeroed and control passes to xiapi2 without
    /// presetting its clip.
    /// </summary>
    void xiapi1()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("chongfengqitiao", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["chongfengqitiao"].time < 0.15f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["chongfengqitiao"].time < 0.3f)
        {
            this.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 0.75f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 0.55f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        GetComponent<HfAnimation>().movez = 0f;

        if (this.gameObject.GetComponent<Animation>()["chongfengqitiao"].time > 0.08f)
        {
            GetComponent<HfAnimation>().movey = Time.deltaTime * 20;
        }
        else
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        }

        if ((float)(this.gameObject.GetComponent<Animation>()["chongfengqitiao"].time) > ((float)(this.gameObject.GetComponent<Animation>()["chongfengqitiao"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.xiapi2;
            xiapitime = 0;
        }

    }

    /// <summary>
    /// xiapitime grows by deltaTime for zhonglei 1 and by 1.5 times that for 2 and 3. The first
    /// phase therefore lasts 1 s or about 0.67 s of physics time, whatever the clip speed.
    /// </summary>
    void xiapi2()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_2", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["kongzhongxiapi_2"].time < 0.15f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["kongzhongxiapi_2"].speed = 0.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差


        GetComponent<HfAnimation>().movez = 0f;

        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            xiapitime += Time.deltaTime;
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            xiapitime += Time.deltaTime * 1.5f;
        }

        // Until then movey is 0 and x and z are eased toward HfCaozuo.target by 2 times deltaTime
        // per step, 4% of the gap with a 0.02 s step. After that movey is negative at 120 times
        // deltaTime.
        if (xiapitime > 1f)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 120;
        }
        else
        {
            GetComponent<HfAnimation>().movey = 0;
            // Writes transform.position directly and keeps the current y, so this step's position
            // change bypasses movez.
            this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, new Vector3(this.gameObject.GetComponent<HfCaozuo>().target.position.x, this.gameObject.transform.position.y, this.gameObject.GetComponent<HfCaozuo>().target.position.z), Time.deltaTime * 2f);
        }

         // isGrounded reflects the last CharacterController.Move call. If that call left the
         // object grounded, xiapi3 starts on this same step, before the first phase ends.
         if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.xiapi3;
        }
    }

    /// <summary>
    /// A 6.36 by 6.36 footprint collider is open for the first 0.158 s of clip, exclusive of
    /// exactly 0, while movey is negative at 35 times deltaTime. xiapi2 does not preset this clip's
    /// time.
    /// </summary>
    void xiapi3()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_3", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.15f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movez = 0f;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 35;

        // Exit: zhonglei 3 continues into hundun3 with HF_Ghost_DZ at 0.1. Others go to shouzhao
        // at 0.05, the smallest preset used for it.
        if ((float)(this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time) > ((float)(this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].length) - (0.08f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.hundun3;
                this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time = 0.1f;
            }
            else
            {
                state = Hero_Attack.shouzhao;
                this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.05f;
            }
        }

        if (this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0f && this.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.158f )
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6.36f, 1.8f, 6.36f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// Start of xuli1, xuli2, xuli3; attack7 and fangfan also jump straight to xuli2. Speed is
    /// fixed per zhonglei, 1.35 or 1.65, and xulitime is zeroed at the hand-over.
    /// </summary>
    void xuli1()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-1", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time < 0.9f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].speed = 1.35f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].speed = 1.65f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }

        GetComponent<HfAnimation>().movez = 0f;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-1"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.xuli2;
            xulitime = 0;
        }

    }

    /// <summary>
    /// Leaves only when the clip is past its end threshold and xulitime exceeds 0.5. xulitime rises
    /// by 2 times deltaTime for zhonglei 1 and 5 times for 2 and 3, so at least 0.25 s or 0.1 s of
    /// physics time passes here. Entered from attack7 or fangfan, xulitime keeps whatever xuli1
    /// last left.
    /// </summary>
    void xuli2()
    {
        // Disabled at the start of every step; this stage has no collider window.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        this.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-xuli", 0.2f);
        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].speed = 1.55f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].speed = 1.99f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差
        }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            xulitime += Time.deltaTime * 2f;
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            xulitime += Time.deltaTime * 5f;
        }

        if ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].length) - (0.1f + fps.ccyanchi)) && xulitime > 0.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.xuli3;
        }

    }

    /// <summary>
    /// Speed 1.05 for every zhonglei, with a 9 by 9.6 footprint collider window from 0.35 to 0.5 s.
    /// </summary>
    void xuli3()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1-3", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.15f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].speed = 1.05f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movez = 0f;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exit: zhonglei 3 goes to hundun4 with HF_Ghost_DZ at 2.3 unless HfCaozuo.wudi is true.
        // With wudi true, or for any other zhonglei, it goes to shouzhao at 0.15.
        if ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].length) - (0.35f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                if (this.gameObject.GetComponent<HfCaozuo>().wudi)
                {
                    state = Hero_Attack.shouzhao;
                    this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.15f;
                }
                else
                {
                    state = Hero_Attack.hundun4;
                    this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time = 2.3f;
                }
            }
            else
            {
                state = Hero_Attack.shouzhao;
                this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.15f;
            }

        }

        if (this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.35f && this.gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(9f, 1.3f, 9.6f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }


    /// <summary>
    /// Opening of dazhao1, dazhao2, dazhao3: speed 0.43 until 0.6 s, then 0.6, with one collider
    /// window at 1.75 to 1.9 s. That window sets size but not center, so the box keeps the center
    /// of the last move that set one.
    /// </summary>
    void dazhao1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dazhao1", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dazhao1"].time < 0.9f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["dazhao1"].time < 0.6f)
        {
            this.gameObject.GetComponent<Animation>()["dazhao1"].speed = 0.43f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dazhao1"].speed = 0.6f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        }

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exits with 0.1 s plus fps.ccyanchi left and zeroes dazhaotime for dazhao2. The collider
        // window is reached only while the clip is longer than 2.0 s plus fps.ccyanchi.
        if ((float)(this.gameObject.GetComponent<Animation>()["dazhao1"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dazhao1"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.dazhao2;
            dazhaotime = 0;
        }


        if (this.gameObject.GetComponent<Animation>()["dazhao1"].time > 1.75f && this.gameObject.GetComponent<Animation>()["dazhao1"].time < 1.9f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.15f, 1.5f, 6.16f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }


    }

    /// <summary>
    /// zhuan runs every step, movez is a steady 6 times deltaTime, and a collider window opens at
    /// 0.12 to 0.28 s of each pass through the clip.
    /// </summary>
    void dazhao2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("dazhao2", 0.2f);
        GetComponent<HfAnimation>().zhuan();

        this.gameObject.GetComponent<Animation>()["dazhao2"].speed = 1.35f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movez = Time.deltaTime * 6f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        dazhaotime += Time.deltaTime;
        // Leaving needs the clip past length minus (0.2 plus fps.ccyanchi) and dazhaotime over 3;
        // the rewind comes later, at length minus (0.1 plus fps.ccyanchi). While a step advances
        // the clip by under 0.1 s, each pass meets the exit test once. Example, 1 s clip,
        // fps.ccyanchi ignored: each pass takes about 0.67 s, and the fifth pass exits at about
        // 3.26 s.
        if ((float)(this.gameObject.GetComponent<Animation>()["dazhao2"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dazhao2"].length) - (0.2f + fps.ccyanchi)) && dazhaotime > 3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.dazhao3;
            // dazhao3 starts 0.15 s into its clip.
            this.gameObject.GetComponent<Animation>()["dazhao3"].time = 0.15f;
        }

        if ((float)(this.gameObject.GetComponent<Animation>()["dazhao2"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dazhao2"].length) - (0.1f + fps.ccyanchi)))
        {
            this.gameObject.GetComponent<Animation>()["dazhao2"].time = 0;
        }


        if (this.gameObject.GetComponent<Animation>()["dazhao2"].time > 0.12f && this.gameObject.GetComponent<Animation>()["dazhao2"].time < 0.28f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 1.5f, 3.5f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3.75f, 1.9f, 6.156f);
            }

            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }


    }

    /// <summary>
    /// movez is 9 times deltaTime until 0.75 s, then the collider opens from 0.75 to 0.9 s: 3.2 by
    /// 5.8 for zhonglei 1, 4.13 by 7.67 for 2 and 3. Exits to shouzhao at 0.15.
    /// </summary>
    void dazhao3()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("dazhao3", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["dazhao3"].time < 0.25f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["dazhao3"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        if (this.gameObject.GetComponent<Animation>()["dazhao3"].time < 0.75f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 9f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["dazhao3"].time) > ((float)(this.gameObject.GetComponent<Animation>()["dazhao3"].length) - (0.15f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.shouzhao;
            this.gameObject.GetComponent<Animation>()["daijiguodu"].time = 0.15f;
        }


        if (this.gameObject.GetComponent<Animation>()["dazhao3"].time > 0.75f && this.gameObject.GetComponent<Animation>()["dazhao3"].time < 0.9f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3.2f, 1.5f, 5.8f);
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(4.1299996f, 1.5f, 7.6699996f);
            }

            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// zhuan runs every step, the collider stays off throughout, and the move returns to idle at
    /// the clip end without chaining.
    /// </summary>
    void fangyu()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        GetComponent<HfAnimation>().zhuan();

        this.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["fangyu"].time) > ((float)(this.gameObject.GetComponent<Animation>()["fangyu"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);

    }

    /// <summary>
    /// movey is positive at 2.5 times deltaTime and movez is 0. The clip's speed is not set in this
    /// method, so it plays at whatever speed it last had. Reaching the end rewinds it to 0 until
    /// paqiangnum reaches 5.
    /// </summary>
    void paqiang1()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);


        if (this.gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }

        GetComponent<HfAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<HfAnimation>().movez = 0f;

        if ((float)(this.gameObject.GetComponent<Animation>()["paqiang"].time) > ((float)(this.gameObject.GetComponent<Animation>()["paqiang"].length) - (0.1f + fps.ccyanchi)))
        {
            paqiangnum++;
            if (paqiangnum < 5)
            {
                this.gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                // kaichangover is also set at the end of paqiang2 and tiaoyue.
                this.gameObject.GetComponent<HfCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;

            }
        }

    }

    /// <summary>
    /// Speed is fixed at 1, not scaled by bingdongtime or shijianzanting. Timed bands below 0.5,
    /// 0.7 and 0.8 s set movez and movey; afterwards movey is -15 and movez 3 times deltaTime until
    /// grounded, then both 0. Exact boundary times such as 0.5 match no band and fall to the
    /// grounded test for that step.
    /// </summary>
    void paqiang2()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);

        this.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;

        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }

        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0 && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = 0f;
            GetComponent<HfAnimation>().movey =  Time.deltaTime * 1;
        }
        else if ((this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f))
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 10;
            GetComponent<HfAnimation>().movey =  Time.deltaTime * 15;
        }
        else if ((this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f))
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 5;
            GetComponent<HfAnimation>().movey =  Time.deltaTime * 8;
        }
        else if (GetComponent<CharacterController>().isGrounded == false)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 15;
            GetComponent<HfAnimation>().movez = Time.deltaTime * 3;
        }
        else
        {
            GetComponent<HfAnimation>().movey = 0f;
            GetComponent<HfAnimation>().movez = 0f;
        }


        if ((float)(this.gameObject.GetComponent<Animation>()["pajinqu"].time) > ((float)(this.gameObject.GetComponent<Animation>()["pajinqu"].length) - (0.1f + fps.ccyanchi)))
        {
            this.gameObject.GetComponent<HfCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// For the first 0.1 s of clip the speed is 0.1, so that stretch takes about 1 s of real time
    /// with no movement. Then, at speed 1, each 0.1 s band lowers movez (12, 8, 6, 4) and steps
    /// movey from +8 down to -12. After 0.7 s movey is -32 until grounded.
    /// </summary>
    void tiaoyue()
    {


        this.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);


        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }

        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<HfAnimation>().movez = 0f;
            GetComponent<HfAnimation>().movey = 0;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 12;
            GetComponent<HfAnimation>().movey =  Time.deltaTime * 8;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 8;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 6;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 6;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 3;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 4;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 2;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 4;
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 6;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<HfAnimation>().movez = Time.deltaTime * 4;
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 12;
        }
        else if (GetComponent<CharacterController>().isGrounded == false)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 32;
            GetComponent<HfAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<HfAnimation>().movey = 0f;
            GetComponent<HfAnimation>().movez  = 0f;
        }

        // Like paqiang2 it ends in idle and sets kaichangover, and neither method touches wuqi.
        if ((float)(this.gameObject.GetComponent<Animation>()["tiaoyue"].time) > ((float)(this.gameObject.GetComponent<Animation>()["tiaoyue"].length) - (0.1f + fps.ccyanchi)))
        {
            this.gameObject.GetComponent<HfCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// Calls Lookat_Target for the first 0.2 s and opens a 9 by 9 footprint collider from 0.92 to
    /// 1.1 s; at the end the next move is chosen by zhonglei.
    /// </summary>
    void fangfan()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("fanji", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["fanji"].time < 0.2f)
        {
            Lookat_Target();
        }

        this.gameObject.GetComponent<Animation>()["fanji"].speed = 1.1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        GetComponent<HfAnimation>().movez = 0f;
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["fanji"].time) > ((float)(this.gameObject.GetComponent<Animation>()["fanji"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei 1 goes to attack3 with no preset clip time.
            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                state = Hero_Attack.attack3;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
            {
                // zhonglei 2 reads HfHit.life. Above 2000 it goes to xuli2; exactly 2000 fails
                // both tests and also goes to xuli2. Below 2000, Random.Range(0, 10) returns an
                // integer from 0 to 9, and 0 to 4, half the outcomes, pick xuli2; the rest pick
                // xishou at 1.35.
                if (this.gameObject.GetComponent<HfHit>().life > 2000)
                {
                    state = Hero_Attack.xuli2;
                }
                else if (this.gameObject.GetComponent<HfHit>().life < 2000)
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        state = Hero_Attack.xuli2;
                    }
                    else
                    {
                        state = Hero_Attack.xishou;
                        this.gameObject.GetComponent<Animation>()["dazhao2new"].time = 1.35f;
                    }
                }
                else
                {
                    state = Hero_Attack.xuli2;
                }
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                // zhonglei 3 uses the same 50/50 draw between hundun2 with HF_Ghost_DMZJJ at 2.1
                // and hundun1 at 0.2.
                if (Random.Range(0, 10) < 5)
                {
                    state = Hero_Attack.hundun2;
                    this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time = 2.1f;
                }
                else
                {
                    state = Hero_Attack.hundun1;
                    this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time = 0.2f;
                }
            }



        }

        if (this.gameObject.GetComponent<Animation>()["fanji"].time > 0.92f && this.gameObject.GetComponent<Animation>()["fanji"].time < 1.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(9f, 1.9f, 9);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    /// <summary>
    /// zhuan_zuo runs until 0.5 s. movez of 17 times deltaTime, here also multiplied by
    /// shijianzanting, applies from 0.15 to 0.5 s. FixedUpdate keeps movex untouched only for this
    /// state and duoshan_you.
    /// </summary>
    void duoshan_zuo()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<HfAnimation>().zhuan_zuo();
        }

        this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 17f * zhuangtai.shijianzanting);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // With 0.26 s plus fps.ccyanchi left, zhonglei 1 to 3 go to attack5 with its clip at 0.2;
        // other values return to idle.
        if ((float)(this.gameObject.GetComponent<Animation>()["duoshan"].time) > ((float)(this.gameObject.GetComponent<Animation>()["duoshan"].length) - (0.26f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;


            if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.attack5;
                this.gameObject.GetComponent<Animation>()["dimianshangtiao"].time = 0.2f;
            }
            else
            {
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
            }

        }

    }

    /// <summary>
    /// Same structure as duoshan_zuo but calls zhuan_you, exits 0.25 s plus fps.ccyanchi before the
    /// clip end, and continues into attack7 at 0.22.
    /// </summary>
    void duoshan_you()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<HfAnimation>().zhuan_you();
        }

        this.gameObject.GetComponent<Animation>()["duoshan"].speed = 1f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;//武器备用动作的时间差

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 17f * zhuangtai.shijianzanting);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        if ((float)(this.gameObject.GetComponent<Animation>()["duoshan"].time) > ((float)(this.gameObject.GetComponent<Animation>()["duoshan"].length) - (0.25f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;


            if ( this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.attack7;
                    this.gameObject.GetComponent<Animation>()["pinggou"].time = 0.22f;
            }
            else
            {
              this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
            }

        }
    }

    /// <summary>
    /// Plays zhaohuan at 0.65 while zhuan runs every step and movex, movey and movez are set as
    /// shown. It touches wuqi only to disable it at the end, when it returns to idle.
    /// </summary>
    void zhaohuan1()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);


        if (this.gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.5f)
        {

        }
        GetComponent<HfAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["zhaohuan"].speed = 0.65f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<HfAnimation>().movex = 0;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<HfAnimation>().movez = 0f;

        if ((float)(this.gameObject.GetComponent<Animation>()["zhaohuan"].time) > ((float)(this.gameObject.GetComponent<Animation>()["zhaohuan"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same pattern as zhaohuan1 with the mubei clip at speed 0.7.
    /// </summary>
    void zhaohuan2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("mubei", 0.2f);


        if (this.gameObject.GetComponent<Animation>()["mubei"].time < 0.5f)
        {

        }
        GetComponent<HfAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["mubei"].speed = 0.7f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<HfAnimation>().movex = 0;

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<HfAnimation>().movez = 0f;

        if ((float)(this.gameObject.GetComponent<Animation>()["mubei"].time) > ((float)(this.gameObject.GetComponent<Animation>()["mubei"].length) - (0.1f + fps.ccyanchi)))
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// Plays duoshan in reverse with negative speeds, so clip time falls from its value on entry:
    /// -0.95 above 0.3 s, -0.65 below. Lookat_Target runs above 0.4 s, and movez is negative from
    /// 0.5 down to 0.17 s. Entering at 0.6 and ignoring fps.ccyanchi, the exit comes after about
    /// 0.32 plus 0.31 s.
    /// </summary>
    void houkongfan()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.4f)
        {
            Lookat_Target();
        }

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            this.gameObject.GetComponent<Animation>()["duoshan"].speed = -0.65f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["duoshan"].speed = -0.95f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;


        }

        if (this.gameObject.GetComponent<Animation>()["duoshan"].time > 0.17f && this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<HfAnimation>().movez = -(Time.deltaTime * 15f * zhuangtai.shijianzanting);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;

        // Exit is the reversed form of the usual test, clip time below 0.1 s plus fps.ccyanchi.
        // Routing order is qiehuan1pd, then qiehuan2pd, then zhonglei: 1 and 2 go to attack6, 3 to
        // hundun1 at HF_Ghost_DMZJJ 0.2, anything else to idle.
        if (this.gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f + fps.ccyanchi)
        {
            GetComponent<HfAnimation>().movez = 0f;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (qiehuan1pd)
            {
                qiehuan1pd = false;
                state = Hero_Attack.qiehuan1;
                this.gameObject.GetComponent<Animation>()["xiuxiandaiji2"].time = 0.05f;
            }
            else if (qiehuan2pd)
            {
                qiehuan2pd = false;
                state = Hero_Attack.qiehuan2;
                this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time = 0.1f;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1 || this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
            {
            state = Hero_Attack.attack6;
            }
            else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.hundun1;
                this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time = 0.2f;
            }
            else
            {
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
            }
        }
    }

    /// <summary>
    /// zhuan runs until 0.35 s and movez is 14 times deltaTime from the start to 0.55 s. movey is
    /// -1 times deltaTime until 0.8 s and -5 after. Ends in idle with 0.3 s plus fps.ccyanchi left,
    /// and does not touch wuqi.
    /// </summary>
    void qiankongfan()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("qiankongfan", 0.2f);



        if (this.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.35f)
        {
            GetComponent<HfAnimation>().zhuan();
        }

        this.gameObject.GetComponent<Animation>()["qiankongfan"].speed = 1.15f * this.gameObject.GetComponent<HfAnimation>().bingdongtime * zhuangtai.shijianzanting;

        if (this.gameObject.GetComponent<Animation>()["qiankongfan"].time > 0f && this.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.8f)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 1;
        }
        else
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 5;
        }


        if (this.gameObject.GetComponent<Animation>()["qiankongfan"].time > 0f && this.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.55f)
        {
            GetComponent<HfAnimation>().movez = (Time.deltaTime * 14f);
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }

        if ((float)(this.gameObject.GetComponent<Animation>()["qiankongfan"].time) > ((float)(this.gameObject.GetComponent<Animation>()["qiankongfan"].length) - (0.3f + fps.ccyanchi)))
        {

            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// LookAt turns the whole transform toward HfAnimation.target, then the euler angles are
    /// rebuilt from yaw alone, so a target above or below does not tilt the object. attack7,
    /// fangfan and houkongfan call this in place of zhuan.
    /// </summary>
    void Lookat_Target()//目光注视瞬发带攻击的技能 不包括技能有后摇的
    {
        this.gameObject.transform.LookAt(this.gameObject.GetComponent<HfAnimation>().target);
        this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
    }

}
