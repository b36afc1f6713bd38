/*
 * Tracks an enemy's life and drives its hit reactions through clip timing, using both its own
 * animations and those of the linked boss object. Each Update ties this component's state to the
 * boss's SJAnimation state and applies life rules by SJCaozuo.zhonglei: a phase stun and a life
 * floor for type 1, and death for type 2. Each FixedUpdate first runs AttackUpdate. While the boss
 * is in hit, AttackUpdate dispatches on state to a reaction method. That method plays a clip,
 * writes movey/movez into SJAnimation and hands control back when the clip nears its end.
 * FixedUpdate then advances the cooldown timers and runs nv2's grab-and-launch sequence, which
 * deals damage keyed to nv2's clip time.
 */
using UnityEngine;

public partial class SJHit : MonoBehaviour
{
    public GameObject boss;
    public Transform nv2zhua_target;
    public Hero_Hit state;
    /// <summary>
    /// z and y scale the horizontal and vertical push that hit10, hitfukong and hit6 write into
    /// SJAnimation.movez and movey. The nv2 sequence in FixedUpdate sets them before each hit.
    /// </summary>
    float z;
    float y = 1;
    /// <summary>
    /// Set once in Start to an integer from 0 to 9, because Random.Range with int arguments
    /// excludes the upper bound.
    /// </summary>
    public int qtesuiji;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    /// <summary>
    /// Latch for each nv2 damage window, so the damage block runs once per pass of the clip; it is
    /// cleared only after the clip time passes the window's end (0.8 s or 0.4 s).
    /// </summary>
    bool chufa;
    /// <summary>
    /// Set the first time the death drop runs, so loot, jingyuan and shuaguai are opened at most
    /// once even though die() is dispatched every fixed step.
    /// </summary>
    bool shuajingyuan;
    bool laguai;
    /// <summary>
    /// Playback speed of beiji01 in hitdazhao; unlike the other reactions it is not multiplied by
    /// zhuangtai.shijianzanting.
    /// </summary>
    float dazhaosudu = 1;

    public GameObject shoujiyinxiao;
    /// <summary>
    /// Each mintime/tm/tmpd triple is a cooldown: FixedUpdate adds frame time to tm until tm
    /// exceeds mintime, then sets tmpd to true.
    /// </summary>
    float mintime = 0.3f;
    float tm = 0;
    bool tmpd = false;
    float mintime2 = 0.3f;
    float tm2 = 0;
    bool tmpd2 = false;
    float mintime3 = 0.3f;
    float tm3 = 0;
    bool tmpd3 = false;
    float mintime4 = 0.3f;
    float tm4 = 0;
    bool tmpd4 = false;
    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen = 0;
    bool tmpd_nv2dingshen = false;
    public bool qianhoupd;
    float luodilianzhao = 0.35f;
    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao1huaban;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
    public bool xuejino;
    public GameObject siwang;
    public GameObject siwangkong;
    public float life_dunpai = 200;
    float life_powu;
    int num_powu;
    int max_powu;
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public static int jiannum;
    public GameObject jian_dingshen;
    float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    Quaternion cc;
    // Use this for initialization
    void Start()
    {
        state = Hero_Hit.hit0;
        // Type 1 starts at 3300 life; Update then uses 2300 as its stun threshold and 1400 as its
        // floor.
        if (boss.GetComponent<SJCaozuo>().zhonglei == 1)
        {
            life = 3300;
        }
        else if(boss.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            life = life;
        }
        // Type 2 begins in the stun reaction. Update clears a hit_xuanyun state on any object not
        // named "hit_zuoshou", though, so the stun only persists on that object.
        if (boss.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
            this.gameObject.GetComponent<SJHit>().state = SJHit.Hero_Hit.hit_xuanyun;
        }
        // float copy of life taken after the zhonglei branch, so for type 1 it is 3300.
        life_powu = life*1.0f;
        max_powu = 2;
        if (texiao3 == null)
        {
            // Falls back to a Resources prefab when none is assigned; Resources.Load returns null
            // if no asset is at that path, so texiao3 can still be null.
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);
    }

    // Update is called once per frame
    void Update()
    {
        // When the boss leaves hit for any reason, the pending reaction is dropped, so the next
        // entry into hit starts from hit0.
        if (boss.GetComponent<SJAnimation>().state != SJAnimation.Hero_State.hit)
        {
            state = Hero_Hit.hit0;
        }
        // On every object except the one named "hit_zuoshou", a stun state is turned back into
        // hit0 at the start of each Update.
        if(this.gameObject.name != "hit_zuoshou")
        {
            if(this.gameObject.GetComponent<SJHit>().state == Hero_Hit.hit_xuanyun)
            {
                this.gameObject.GetComponent<SJHit>().state = Hero_Hit.hit0;
            }
        }
        // The CharacterController is disabled only while the boss is in runqian and re-enabled in
        // every other boss state.
        if (boss.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.runqian)
        {
            this.gameObject.GetComponent<CharacterController>().enabled = false;
        }
        else
        {
            this.gameObject.GetComponent<CharacterController>().enabled = true;
        }
        if(boss.GetComponent<SJCaozuo>().zhonglei == 1)
        {
            // Worked phase rule: from 3300, jieduan stays 1 while life is above 2300. The first
            // drop below 2300 forces the stun, and hit_xuanyun sets jieduan to 2 when it ends, so
            // the stun does not repeat unless life rises above 2300 again. Life of exactly 2300
            // matches neither test.
            if(life > 2300)
            {
                boss.GetComponent<SJCaozuo>().jieduan = 1;
            }
            if (life < 2300 && boss.GetComponent<SJCaozuo>().jieduan == 1 && this.gameObject.GetComponent<SJHit>().state != SJHit.Hero_Hit.hit_xuanyun)
            {
                boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
                this.gameObject.GetComponent<SJHit>().state = SJHit.Hero_Hit.hit_xuanyun;
            }
            // Clamped once per Update, so a hit applied in FixedUpdate can leave life below 1400
            // only until the next Update.
            if (life < 1400)
            {
                life = 1400;
            }
        }
        if (boss.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            // Checked every Update, so while life stays at or below zero the die state is
            // re-imposed even after die() hands the boss back to idle.
            if(life <= 0)
            {
                boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
                GetComponent<SJHit>().state = SJHit.Hero_Hit.die;
            }
        }
        // pomutexiao is shown while xuruotime is positive (hit_xuanyun sets it to 9) unless nan1's
        // qibosspd is set, in which case it is left as it was. It is hidden once xuruotime is zero
        // or less.
        if (boss.GetComponent<SJCaozuo>().xuruotime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                pomutexiao.SetActive(true);
            }
        }
        else
        {
            pomutexiao.SetActive(false);
        }
    }
    void OnGUI()
    {
        // Both calls use the same rectangle, so the life value is drawn twice in one place.
        GUI.Label(new Rect(10, 10, 100, 100), life.ToString());
        GUI.Label(new Rect(10, 10, 100, 100), life.ToString());
    }
    void FixedUpdate()
    {
        AttackUpdate();
        //间隔时间
        if (tm > mintime)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s step a 0.3 s
            // cooldown is ready after roughly 15 to 16 steps. Once ready, tm stops growing, and
            // FixedUpdate only ever sets the flag to true.
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 += Time.deltaTime;
        }
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 += Time.deltaTime;
        }
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 += Time.deltaTime;
        }
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }
        //间隔时间
        //击飞效果
        if (boss.GetComponent<SJCaozuo>().target == nv2)
        {
            if(nv2.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
            {
                if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin)
                {
                        // During nv2's pull, both push values are zeroed and the hit clip is
                        // pinned at 0.02 s with speed 0.1, so the reaction stays in place and
                        // nearly frozen. Being grounded chooses beiji01; being airborne chooses
                        // beiji06.
                        if (nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
                        {
                            if (this.GetComponent<CharacterController>().isGrounded)
                            {
                                z = 0;
                                y = 0;
                                this.Houzihit1();
                                this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                            }
                            else
                            {
                                z = 0;
                                y = 0;
                                this.Houzihit6();
                                this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                                this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                            }
                        }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
                {
                    // Phases of "kongzhongcaita": before 0.2 s nv2 is drawn to nv2zhua_target,
                    // from 0.2 to 0.6 s the target is held, from 0.6 to 0.8 s one damage hit
                    // lands, and after 0.8 s the latch resets. The tests are strict, so a step
                    // landing exactly on 0.2, 0.6 or 0.8 matches no branch.
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                    {
                        // Lerp with Time.deltaTime * 10 closes a fraction of the remaining
                        // distance each step (20% with a 0.02 s step), so nv2 approaches the
                        // target without a fixed arrival time.
                        nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10);
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                    {
                        y = 0;
                        if (this.GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1;
                            this.Houzihit1();
                            this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1;
                            this.Houzihit6();
                            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && chufa == false)
                    {
                        // Damage is 20, plus a pingjia bonus (3: 2.5, 4: 5, 5: 10, 6: 17.5, 7: 25,
                        // any other value: 0), plus half of gongjiadd_nv2, plus buff_gongjiadd
                        // while either nv2 buff timer is positive. Example: pingjia 5 and
                        // gongjiadd_nv2 10 with no buff gives 20 + 10 + 5 = 35.
                        chufa = true;
                        mintime4 = 0.3f;
                        // These feed hit6's first 0.1 s. With a 0.02 s step, movey = -0.02*2.3*3 =
                        // -0.138 and movez = -0.02*(-3.5)*0.8*3 = 0.168 per step; the negative z
                        // reverses the usual push direction.
                        y = 2.3f;
                        z = -3.5f;
                        life -= 20f;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
                        // Each connected hit adds 5 to nv2's nuqi, increments lianji and sets
                        // lianjidjs to 1. It also spawns hit effects, shakes the camera and
                        // records a rating tagged with the move name.
                        zhuangtai.nuqi_nv2 += 5;
                        Houzihit6();
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2f, 6f);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                    {
                        chufa = false;
                    }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
                {
                    // Same scheme over a shorter clip: pull and hold before 0.2 s, one hit between
                    // 0.2 and 0.4 s, and the latch resets after 0.4 s.
                    if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                    {
                        nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10);
                        y = 0;
                        if (this.GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1;
                            this.Houzihit1();
                            this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1;
                            this.Houzihit6();
                            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        mintime4 = 0.3f;
                        // These are values hitfukong reads. In its first 0.05 s with a 0.02 s
                        // step, that gives movey = 0.02*18.5*1*3.3 ≈ 1.22 and movez =
                        // -0.02*3.5*3.5*4 = -0.98 per step.
                        y = 1;
                        z = 3.5f;
						life -= 20f;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
							life -= 5;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
							life -= 10;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
							life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
							life -= 25;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
                        zhuangtai.nuqi_nv2 += 5;
                        Houzihitfukong();
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                    {
                        chufa = false;
                    }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
                {
                    // For the finisher only the pull runs: nv2 is drawn to nv2zhua_target until
                    // "kongzhong_zhongjieji" passes 0.9 s, and no damage is applied in this
                    // branch.
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                    {
                        nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10);
                    }
                }
            }
        }
    }
    void AttackUpdate()
    {
        // Reactions advance only while the boss is in hit; a state value without a case, such as
        // hit0, does nothing. Each method runs once per fixed step and ends itself by clip time.
        if (boss.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    this.hit1();
                    break;
                case Hero_Hit.hit2:
                    this.hit2();
                    break;
                case Hero_Hit.hit3:
                    this.hit3();
                    break;
                case Hero_Hit.hit_xuanyun:
                    this.hit_xuanyun();
                    break;

                case Hero_Hit.hit10:
                    this.hit10();
                    break;
                case Hero_Hit.hitfukong:
                    this.hitfukong();
                    break;
                case Hero_Hit.hit6:
                    this.hit6();
                    break;
                case Hero_Hit.hit7:
                    this.hit7();
                    break;
                case Hero_Hit.hitxiapi:
                    this.hitxiapi();
                    break;
                case Hero_Hit.hitdazhao:
                    this.hitdazhao();
                    break;
                case Hero_Hit.fangyushouji:
                    this.fangyushouji();
                    break;
                case Hero_Hit.fangyuzhongshouji:
                    this.fangyuzhongshouji();
                    break;
                case Hero_Hit.die:
                    this.die();
                    break;
            }
        }
    }
    void die()
    {
        // Animation.Play on a clip that is already playing does not rewind it, so calling it every
        // step keeps the clip running and its time advancing.
        boss.GetComponent<Animation>().Play("die");
        // For the first 0.2 s the boss turns to nan1 on the yaw axis at speed 1. Speed is 0.75 up
        // to 5.05 s and 0 after that, which holds the final pose. Every speed is scaled by
        // zhuangtai.shijianzanting, so a value of 0 freezes the clip.
        if (boss.GetComponent<Animation>()["die"].time < 0.2f)
        {
            boss.transform.LookAt(nan1.transform);
            boss.transform.eulerAngles = new Vector3(0, boss.transform.eulerAngles.y, 0);
            boss.GetComponent<Animation>()["die"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        else if (boss.GetComponent<Animation>()["die"].time > 5.05f)
        {
            boss.GetComponent<Animation>()["die"].speed = 0 * zhuangtai.shijianzanting * 1;
        }
        else
        {
            boss.GetComponent<Animation>()["die"].speed = 0.75f * zhuangtai.shijianzanting * 1;
        }
        // A downward move of 5 units per second keeps the body pressed down, and movez 0 stops any
        // slide.
        boss.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<SJAnimation>().movez = 0;
        // The hand-off comes 0.1 s plus fps.ccyanchi before the clip ends. Since speed drops to 0
        // after 5.05 s, the hand-off is reached only when length - 0.1 - ccyanchi is below the
        // time at which the clip stopped.
        if (boss.GetComponent<Animation>()["die"].time > boss.GetComponent<Animation>()["die"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // Runs once after 5 s with life at or below zero. It opens loot at the boss, aims jingyuan
        // at the boss's current target, resets guai.chouhen to 0 and enables shuaguai if one is
        // assigned; a null or destroyed Unity reference tests false.
        if (boss.GetComponent<Animation>()["die"].time > 5 && life <= 0 && shuajingyuan == false)
        {
            shuajingyuan = true;
            wupin.GetComponent<wupin>().open(boss.transform, 0.05f);
            jingyuan.GetComponent<jinghua_open>().target = boss.GetComponent<SJCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
            guai.chouhen = 0;
            if (shuaguai)
            {
                shuaguai.SetActive(true);
            }
        }
    }
    void hit1()
    {
        boss.GetComponent<Animation>().Play("beiji01");
        // Shared pattern of hit1, hit2 and hit3: flatten rotation to yaw during the first 0.2 s,
        // scale speed by shijianzanting, press down, and at the end set state to hit0 and the boss
        // to idle. Both branches set the same speed.
        if (boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            boss.transform.eulerAngles = new Vector3(0, boss.transform.eulerAngles.y, 0);
            boss.GetComponent<Animation>()["beiji01"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        else
        {
            boss.GetComponent<Animation>()["beiji01"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        boss.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<SJAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["beiji01"].time > boss.GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    void hitdazhao()
    {
        boss.GetComponent<Animation>().Play("beiji01");
        // Speed is set every step from dazhaosudu, with no pause scaling and no movement writes.
        boss.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {

        }

        if (boss.GetComponent<Animation>()["beiji01"].time > boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    void hit2()
    {
        boss.GetComponent<Animation>().Play("beiji02");
        if (boss.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            boss.transform.eulerAngles = new Vector3(0, boss.transform.eulerAngles.y, 0);
            boss.GetComponent<Animation>()["beiji02"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        else
        {
            boss.GetComponent<Animation>()["beiji02"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        boss.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<SJAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["beiji02"].time > boss.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            // Only hit2 turns HeadLookController back on when it ends.
            boss.GetComponent<HeadLookController>().enabled = true;
        }
    }
    void hit3()
    {
        boss.GetComponent<Animation>().Play("beiji04");
        boss.GetComponent<Animation>()["beiji04"].speed = 1;
        if (boss.GetComponent<Animation>()["beiji04"].time < 0.2f)
        {
            boss.transform.eulerAngles = new Vector3(0, boss.transform.eulerAngles.y, 0);
            boss.GetComponent<Animation>()["beiji04"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        else
        {
            boss.GetComponent<Animation>()["beiji04"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        boss.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<SJAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["beiji04"].time > boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    void hit_xuanyun()
    {
        // CrossFade blends in over 0.2 s at a fixed 0.7 speed not scaled by shijianzanting. The
        // reaction ends 0.6 s, not 0.1 s, before the clip's end.
        boss.GetComponent<Animation>().CrossFade("beiji_xuanyun",0.2f);
        boss.GetComponent<Animation>()["beiji_xuanyun"].speed = 0.7f;
        
        boss.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<SJAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["beiji_xuanyun"].time > boss.GetComponent<Animation>()["beiji_xuanyun"].length - 0.6f - fps.ccyanchi)
        {
            // At stun end, type 1 moves to jieduan 2, which stops Update from re-triggering the
            // stun. xuruotime 9 opens the weak window that shows pomutexiao, and the boss enters
            // xuruo.
            if(boss.GetComponent<SJCaozuo>().zhonglei == 1)
            {
                boss.GetComponent<SJCaozuo>().jieduan = 2;
            }
            boss.GetComponent<SJCaozuo>().xuruotime = 9;
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.xuruo;
        }
    }
    void hit10()
    {
        // hit10 animates this object rather than the boss. It faces nan1 during the first 0.2 s;
        // after that, speed comes from the boss's suijiqishen times shijianzanting, and both later
        // branches compute the same value.
        this.gameObject.GetComponent<Animation>().Play("beiji10");
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1 * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
        {
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = boss.GetComponent<SJAnimation>().suijiqishen * 1 * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = boss.GetComponent<SJAnimation>().suijiqishen * zhuangtai.shijianzanting;
        }
        this.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        // Slide only while clip time is between 0 and 0.55 s: movez = -dt*z*1.2, so z = 1 with a
        // 0.02 s step gives -0.024 per step.
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * z * 3 * 0.4f;
        }
        else
        {
            this.GetComponent<SJAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    void hitfukong()
    {
        // Launch arc by clip time. The upward movey shrinks over the first 0.15 s, there is no
        // vertical move from 0.15 to 0.22 s, and then the body falls. Clip speed drops from 0.777
        // to 0.1554 as the arc flattens, and movez keeps pushing by z. Times of exactly 0, 0.05,
        // 0.1, 0.15 or 0.22 fall through to the final falling branch.
        this.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            this.GetComponent<SJAnimation>().zhuan();
        }


        this.GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            this.GetComponent<SJAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.7770000f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 2.5f * z* 4;
            this.GetComponent<SJAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.7770000f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            this.GetComponent<SJAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160000f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            this.GetComponent<SJAnimation>().movey = 0;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554000f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            this.GetComponent<SJAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554000f;
        }
        else
        {
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            this.GetComponent<SJAnimation>().movey = -Time.deltaTime * 3 * y * 3;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554000f;
        }


        // Only motion is zeroed and the boss set to jumpdaiji; state is not reset here, but Update
        // resets it to hit0 once the boss is no longer in hit.
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > this.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {


            this.GetComponent<SJAnimation>().movez = 0;
            this.GetComponent<SJAnimation>().movey = 0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.jumpdaiji;
        }
    }

    void hit6()
    {
        // Plays on this object at a fixed speed of 1, not scaled by shijianzanting. Movement from
        // y and z applies only during the first 0.1 s and is zeroed after that.
        this.gameObject.GetComponent<Animation>().Play("beiji06");
        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            this.GetComponent<SJAnimation>().zhuan();
        }
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            this.GetComponent<SJAnimation>().movey = -Time.deltaTime * y * 3;
            this.GetComponent<SJAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            this.GetComponent<SJAnimation>().movey = 0;
            this.GetComponent<SJAnimation>().movez = 0;
        }
        // Unlike hit1 to hit3, this reaction hands the boss to jumpdaiji rather than idle when the
        // clip nears its end.
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time > this.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.jumpdaiji;
        }
    }
}
