/*
 * Tracks this enemy's life and drives its hit reactions, death, and the grab sequences run by the
 * nv2 character. Start sets life from zhuangtai.hard. Update plays the death sequence once life is
 * spent and shows the health bar only while the character followed by MouseLookcc targets this
 * object. FixedUpdate first runs AttackUpdate, which picks a reaction method from state while
 * ChuiziAnimation is in its hit state. It then advances five cooldown timers. While nv2 holds this
 * object as target_guai, it reads nv2's clip times to pull, hold and damage the enemy. The z and y
 * fields carry knockback scale from those grab steps into the reaction methods, which write movey
 * and movez on ChuiziAnimation every step.
 */
using UnityEngine;
using InControl;
public partial class ChuiziHit : MonoBehaviour
{
    /// <summary>
    /// When true, Start does not aim xiangjitarget and Update's death block never runs.
    /// </summary>
    public bool xuegongpd;
    /// <summary>
    /// Point that nv2 is lerped toward during the pull phases of the grab sequences in FixedUpdate.
    /// </summary>
    public Transform nv2zhua_target;

    /// <summary>
    /// AttackUpdate has no case for hit0, so hit0 means no reaction is playing. Unity serializes
    /// enums by their integer value, so reordering these members changes what a saved public state
    /// field loads as.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit10,
        hit2,
        hit3,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
        fangyushouji
    }
    public  Hero_Hit state;
    /// <summary>
    /// Knockback scale multiplied into movez by the reaction methods, with the sign flipped. The
    /// grab code sets it to 0, 1, -2.5 or 2.5, so z = -2.5 gives a positive movez and 2.5 a
    /// negative one.
    /// </summary>
    private float z;
    /// <summary>
    /// Vertical scale used by hitfukong and hit6. It starts at 1 and is zeroed by the death block
    /// and the grab holds.
    /// </summary>
    private float y = 1;
    private Transform target_ren;
    public GameObject xiangjitarget;
    /// <summary>
    /// Seconds spent in the grounded death block. It counts from the first such frame and triggers
    /// Destroy once past 3.
    /// </summary>
    private float timesi=0;
    /// <summary>
    /// Latch that makes each grab swing deal damage once. It is set inside the damage window and
    /// cleared only after the clip moves past that window.
    /// </summary>
    private bool chufa = false;
    private bool laguai = false;
    /// <summary>
    /// Playback speed for beiji01 in hitdazhao. Nothing here changes it from 1.
    /// </summary>
    private float dazhaosudu = 1;
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;
    /// <summary>
    /// Each mintime/tm/tmpd triple works the same way. FixedUpdate adds the step time to tm while
    /// tm is at or below mintime, then sets tmpd. FixedUpdate never clears tm or tmpd. At a 0.02 s
    /// step, tm passes 0.3 after about 15 or 16 steps.
    /// </summary>
    private float mintime = 0.3f;
    private float tm = 0;
    private bool tmpd = false;
    private float mintime2 = 0.3f;
    private float tm2 = 0;
    private bool tmpd2 = false;
    private float mintime3 = 0.3f;
    private float tm3 = 0;
    private bool tmpd3 = false;
    private float mintime4 = 0.3f;
    private float tm4 = 0;
    private bool tmpd4 = false;
    /// <summary>
    /// Same timer pattern as the numbered triples, kept separately for nv2.
    /// </summary>
    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen = 0;
    private bool tmpd_nv2dingshen = false;
    public bool qianhoupd = false;
    private float luodilianzhao = 0.35f;
    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Default used when zhuangtai.hard is not 1, 2 or 3. Start replaces it for those three levels.
    /// </summary>
    public float life = 10000;
    public GameObject wupin;
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    /// <summary>
    /// Static, so every instance reads and writes the same count.
    /// </summary>
    public static int jiannum = 0;
    public GameObject jian_dingshen;
    public GameObject jingyuan;
    Quaternion cc;
    
    // Use this for initialization
    void Start()
    {
        // Starting at hit0 means AttackUpdate plays nothing until another caller picks a reaction.
        state = Hero_Hit.hit0;
        // GameObject.Find returns null when no object has this name, and reading .transform then
        // throws.
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty table: hard 1 gives 900, 2 gives 1200, 3 gives 1600; any other value keeps
        // the inspector value.
        if (zhuangtai.hard == 1)
        {
            life = 900;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 1200;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 1600;
        }
        if (!xuegongpd)
        {
            xiangjitarget.transform.LookAt(gameObject.transform);
        }
        // Falls back to a Resources asset only when the inspector left texiao3 empty.
        // Resources.Load yields null if the path does not exist.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Death waits until the controller is grounded, so an enemy killed in the air finishes
        // falling first.
        if (life <= 0 && !xuegongpd && this.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            z = 0;
            y = 0;
            this.gameObject.GetComponent<ChuiziAnimation>().movey = 0;
            this.gameObject.GetComponent<ChuiziAnimation>().movez = 0;
            // These components are switched off so they cannot override the zhanbai crossfade or
            // move the body while it plays.
            this.gameObject.GetComponent<ChuiziAnimation>().enabled = false;
            this.gameObject.GetComponent<ChuiziAttack>().enabled = false;
            this.gameObject.GetComponent<ChuiziEffect>().enabled = false;
            this.gameObject.GetComponent<Animation>().CrossFade("zhanbai", 0.2f);
            // Freezes the clip 0.25 s plus fps.ccyanchi before its end so the last pose holds. For
            // example, with a length of 2 and ccyanchi of 0.05, speed drops to 0 once time passes
            // 1.7.
            if (this.gameObject.GetComponent<Animation>()["zhanbai"].time >
                this.gameObject.GetComponent<Animation>()["zhanbai"].length - 0.25f - fps.ccyanchi)
            {
                this.gameObject.GetComponent<Animation>()["zhanbai"].speed = 0;
            }
            timesi += Time.deltaTime;
            if (timesi > 3)
            {
                // The return keeps the rest of Update from touching components on an object that
                // has just been queued for destruction.
                Destroy(this.gameObject);
                return;
            }
        }

        // Only one health bar shows at a time: the one on the enemy targeted by the character the
        // camera follows. If the followed person is none of the four, the bar keeps its last
        // enabled state.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
        {
            if (this.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            if (this.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            if (this.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            if (this.gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<xuetiao_chuizi>().enabled = false;
            }
        }
    }
    void FixedUpdate()
    {
        // AttackUpdate runs before the grab logic below. Any z, y or clip changes made here take
        // effect in the reaction code on the next step. Clip time and speed pinned below override
        // what the reaction method set in this same step.
        AttackUpdate();
        if (tm > mintime)
        {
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

        // Grab logic runs only when this enemy and nv2 target each other. The empty
        // runjian/attack3 branch makes the enemy ignore grabs during those attacks.
        if (this.gameObject.GetComponent<ChuiziCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
        {
            if (this.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || this.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
            {
                
            }
            else
            {
                // While nv2 is in shengzi_genjin past 0.02 s of laguai, the enemy gets no
                // knockback and the matching ground or air reaction is restarted.
                if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 0f;
                        y = 0f;
                        Houzihit1();
                        // hit1 sets speed to 1 earlier in the step, and this pins time back to
                        // 0.02 at speed 0.1. The net effect is that the clip holds near its start
                        // for as long as the grab lasts.
                        this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 0f;
                        y = 0f;
                        Houzihit6();
                        this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
                {
                    // dmshangtiao1 windows on kongzhongcaita time: below 0.2 nv2 is pulled in;
                    // from 0.2 to 0.6 the enemy is held with z = 1; from 0.6 to 0.8 one hit lands;
                    // past 0.8 the latch resets. Times of exactly 0.2, 0.6 or 0.8 match no branch.
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                    {
                        // Lerp by deltaTime * 10 closes a fixed fraction of the gap each step. At
                        // a 0.02 s step that is 20 percent, so nv2 eases in rather than snapping.
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                    {
                        y = 0f;
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1f;
                            Houzihit1();
                            this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1f;
                            Houzihit6();
                            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                    }        
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && chufa == false)
                    {
                        chufa = true;

                        mintime4 = 0.3f;
                        z = -2.5f;
                        Houzihit1();
                        // Damage is 20 plus a pingjia bonus (3: 2.5, 4: 5, 5: 10, 6: 17.5, 7: 25;
                        // other values add nothing), plus half of gongjiadd_nv2, plus
                        // buff_gongjiadd while either buff timer is positive. Example: pingjia 5,
                        // gongjiadd_nv2 8, no buff gives 20 + 10 + 4 = 34.
                        life -= 20;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        // life can drop below zero here. Update (or, with xuegongpd, the death
                        // block of OnTriggerEnter, called below) treats any life <= 0 as dead, so
                        // overshoot is harmless.
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= (zhuangtai.buff_gongjiadd);
                        }
                        // Hit feedback: spark and blood effects, the MouseLookcc flags, and a
                        // combo step. lianji is incremented and lianjidjs is reset to 1 on each
                        // landed hit.
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true; 
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
		                Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 2, 6);
		                // Reports the hit to lianjicc with a tag naming the move, so the two grab
		                // finishers are scored separately.
		                wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                    {
                        chufa = false;
                    }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
                {
                    // dmshangtiao2 pulls nv2 and holds the enemy together in the first 0.2 s of
                    // dimianshangti. It lands its hit between 0.2 and 0.4.
                    if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
                        y = 0f;
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1f;
                            Houzihit1();
                            this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1f;
                            Houzihit6();
                            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        mintime4 = 0.3f;
                        // Positive z here against -2.5 in dmshangtiao1 sends the enemy the
                        // opposite way along movez. This hit also plays Houzihit3 rather than
                        // Houzihit1.
                        z = 2.5f;
                        Houzihit3();
                        life -= 20;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2*0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2>0)
                        {
                            life -= (zhuangtai.buff_gongjiadd);
                        }
                        dajitexiao(texiao2,0,0,88,2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
		                Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 1.5f, 6);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                    {
                        chufa = false;
                    }
                }         
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
                {
                    // The zhongjie finisher only pulls nv2 in, until 0.9 s of
                    // kongzhong_zhongjieji. It deals no damage in this method.
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
                    }
                }
            }
        }
    }
    private void AttackUpdate()
    {
        // Reactions advance only while ChuiziAnimation is in hit. hit0 matches no case, so nothing
        // plays.
        if (this.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    hit1();
                    break;
                case Hero_Hit.hit2:
                    hit2();
                    break;
                case Hero_Hit.hit3:
                    hit3();
                    break;
                case Hero_Hit.hit10:
                    hit10();
                    break;
                case Hero_Hit.hitfukong:
                    hitfukong();
                    break;
                case Hero_Hit.hit6:
                    hit6();
                    break;
                case Hero_Hit.hit7:
                    hit7();
                    break;
                case Hero_Hit.hitxiapi:
                    hitxiapi();
                    break;
                case Hero_Hit.hitdazhao:
                    hitdazhao();
                    break;
                case Hero_Hit.fangyushouji:
                    fangyushouji();
                    break;
            }
        }

        // When nv2 has no target, CursorHit keeps whatever enabled state it last had.
        if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
            {
                this.gameObject.GetComponent<CursorHit>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<CursorHit>().enabled = false;
            }
        }
    }
    
    private void fangyushouji()
    {
        // Play runs every step. On a clip that is already playing it does not rewind, so time
        // keeps advancing from step to step.
        this.gameObject.GetComponent<Animation>().Play("fangyushouji");
        this.gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            // ChuiziAnimation.zhuan is called only during the first 0.2 s of the clip.
            GetComponent<ChuiziAnimation>().zhuan();
        }
        // A constant downward movey of 5 units per second keeps the controller pressed toward the
        // ground during the reaction.
        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["fangyushouji"].time > 0 && this.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            // Knockback lasts only the first 0.3 s and is scaled by half of z. At a 0.02 s step
            // with z = 1, that is -0.01 per step.
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        // The end threshold is length - 0.1 - fps.ccyanchi. For a 1 s clip with ccyanchi 0,
        // control returns at 0.9 s to hit0 with ChuiziAnimation idle.
        if (this.gameObject.GetComponent<Animation>()["fangyushouji"].time >
                this.gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Basic ground reaction on beiji01. Knockback is z * 1.2 for the first 0.3 s, then it returns
    /// to idle near the clip end.
    /// </summary>
    private void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else 
        {
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time >
                this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Reaction for hitdazhao. It replays beiji01 at dazhaosudu with no vertical push and a small
    /// constant drift of 0.1 units per second that ignores z.
    /// </summary>
    private void hitdazhao()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        GetComponent<ChuiziAnimation>().movey = 0;
        GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 0.1f;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time >
                this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same timing as hit1 on the beiji02 clip, with the same z * 1.2 slide for 0.3 s.
    /// </summary>
    private void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji02");
        this.gameObject.GetComponent<Animation>()["beiji02"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        GetComponent<ChuiziAnimation>().movey =  -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time >
                this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Like hit1 on beiji03, but the slide lasts 0.35 s at a factor of 1.
    /// </summary>
    private void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");
        this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        GetComponent<ChuiziAnimation>().movey =  -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 1f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time >
                this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays at speed 1 for the first 0.2 s, then at ChuiziAnimation.suijiqishen for the rest of
    /// the clip.
    /// </summary>
    private void hit10()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji10");
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<ChuiziAnimation>().suijiqishen;
        }

        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;
        // Two-stage slide: z * 0.7 until 0.55 s, then z * 0.3 until 0.75 s, then none.
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 0.7f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.55f && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.75f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 0.3f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time >
                this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch arc. Each time window sets a falling upward speed and a slower playback rate, so the
    /// body rises and hangs while the clip slows.
    /// </summary>
    private void hitfukong()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            // Upward multipliers run 14.5, 11.5, 8.5, 5.5, 2, 0 and then -1, each times y. At a
            // 0.02 s step with y = 1, the first window gives movey 0.29 per step. Meanwhile,
            // playback slows from 1 down to 0.2.
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = Time.deltaTime * 14.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = Time.deltaTime * 11.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = Time.deltaTime * 8.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = Time.deltaTime * 5.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = Time.deltaTime * 2f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = 0;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 1f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<ChuiziAnimation>().movez = 0;
            GetComponent<ChuiziAnimation>().movey = 0;
        }
        // At the clip end, all motion is zeroed and ChuiziAnimation moves to jumpdaiji.
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time >
                this.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<ChuiziAnimation>().movez = 0;
            this.gameObject.GetComponent<ChuiziAnimation>().movey = 0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Air reaction: a brief push down by y and back by z * 1.2 during the first 0.1 s, then no
    /// motion. At the clip end, state returns to hit0 with ChuiziAnimation in jumpdaiji.
    /// </summary>
    private void hit6()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji06");
        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<ChuiziAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["beiji06"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<ChuiziAnimation>().movey = -Time.deltaTime*y;
            GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else 
        {
            GetComponent<ChuiziAnimation>().movey = 0;
            GetComponent<ChuiziAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time >
                this.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.jumpdaiji;
        }
    }
}
