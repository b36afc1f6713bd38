/*
 * Gives this object its health and its reactions to being hit. Start sets the starting life from a
 * table keyed on YaoluCaozuo.zhonglei and zhuangtai.hard. Update watches life, or life_host when
 * YaoluCaozuo.lianwang is set, and at zero or below runs the death sequence: it triggers the
 * wupin, effect, jingyuan and shuaguai objects, clears YaoluEffect.gou entries and destroys the
 * object. FixedUpdate calls AttackUpdate, which acts only while YaoluAnimation.state is hit. It
 * uses the state field to pick a reaction that plays its clip, writes per-step movement into
 * YaoluAnimation.movey and movez, and hands control back to idle or jumpdaiji near the clip's end.
 */
using System;
using UnityEngine;

public partial class YaoluHit : MonoBehaviour
{
    public Transform nv2zhua_target;

    /// <summary>
    /// Selects which reaction AttackUpdate runs. hit1, hit2, hit3, hit6, hit7, hit10 and hitdazhao
    /// set it back to hit0 when their clip nears its end; hitfukong leaves it unchanged.
    /// </summary>
    public YaoluHit.Hero_Hit state;

    private float z;

    private float y;

    /// <summary>
    /// Set once in Start by the int overload of Random.Range, whose upper bound is exclusive, so
    /// the value lies in 0 to 9.
    /// </summary>
    public int qtesuiji;

    public bool jiaoxue;

    public GameObject xiangjitarget;

    public GameObject qteanniu;

    public GameObject pomutexiao;

    private bool chufa;

    private bool laguai;

    /// <summary>
    /// Playback speed used by hitdazhao. Unlike the other reactions it is not multiplied by
    /// zhuangtai.shijianzanting. It starts at 1 from the constructor.
    /// </summary>
    private float dazhaosudu;

    public GameObject shoujiyinxiao;

    /// <summary>
    /// Paired with tm and tmpd. FixedUpdate adds the step time to tm until tm exceeds this limit,
    /// then sets tmpd. The same pattern repeats for the 2, 3, 4 and nv2dingshen groups below.
    /// </summary>
    private float mintime;

    private float tm;

    /// <summary>
    /// FixedUpdate only ever raises this flag. Nothing in this class lowers it or resets tm, so
    /// once set it stays set unless other code clears it.
    /// </summary>
    private bool tmpd;

    private float mintime2;

    private float tm2;

    private bool tmpd2;

    private float mintime3;

    private float tm3;

    private bool tmpd3;

    private float mintime4;

    private float tm4;

    private bool tmpd4;

    private float mintime_nv2dingshen;

    private float tm_nv2dingshen;

    private bool tmpd_nv2dingshen;

    public bool qianhoupd;

    private float luodilianzhao;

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

    /// <summary>
    /// Consulted only when zhuangtai.red is set and the object is grounded at death; true swaps the
    /// siwang effect for siwangkong.
    /// </summary>
    public bool xuejino;

    public GameObject siwang;

    public GameObject siwangkong;

    public GameObject pohuai_new;

    /// <summary>
    /// Starting value comes from the Start table. When lianwang is off, Update treats zero or below
    /// as death.
    /// </summary>
    public float life;

    /// <summary>
    /// Replaces life as the death test when YaoluCaozuo.lianwang is true. When that flag is set,
    /// life itself is ignored by Update.
    /// </summary>
    public float life_host;

    public float life_dunpai;

    private float life_powu;

    private int num_powu;

    private int max_powu;

    public GameObject dunpai;

    public GameObject dunpaibroke;

    public GameObject wupin;

    public Transform nan1;

    public Transform nan2;

    public Transform nv1;

    public Transform nv2;

    public GameObject[] jian;

    public GameObject jian_dingshen;

    private float oldlife;

    public GameObject jingyuan;

    public GameObject shuaguai;
    Quaternion cc;

    /// <summary>
    /// These are defaults from construction. Unity writes serialized public fields such as life
    /// over them afterwards, and Start then overwrites life again for the listed zhonglei and hard
    /// values.
    /// </summary>
    public YaoluHit()
    {
        this.y = 1f;
        this.dazhaosudu = 1f;
        this.mintime = 0.3f;
        this.mintime2 = 0.3f;
        this.mintime3 = 0.3f;
        this.mintime4 = 0.3f;
        this.mintime_nv2dingshen = 0.3f;
        this.luodilianzhao = 0.35f;
        this.cc = default(Quaternion);
        this.life = 100f;
        this.life_host = 100f;
        this.life_dunpai = 200f;
    }

    private void Start()
    {
        // The name lookups run only when the inspector left the field empty. Note that xueji3 is
        // filled from an object named xueji1.
        if (this.xiangjitarget == null)
        {
            this.xiangjitarget = GameObject.Find("target");
        }
        if (this.xueji3 == null)
        {
            this.xueji3 = GameObject.Find("xueji1");
        }
        // The component is added only when it is missing, so an object that already carries one
        // does not get a second.
        if (base.gameObject.GetComponent<Obj_shake>())
        {
        }
        else
        {
            base.gameObject.AddComponent<Obj_shake>();
        }
        this.state = YaoluHit.Hero_Hit.hit0;
        // Each zhonglei group has four tiers: hard 1, hard 2 to 4, hard 5 and hard 6. For example,
        // zhonglei 0 with hard 3 gives 320. Any zhonglei or hard value not listed, such as
        // zhonglei 9 or hard 0, leaves life at its serialized or constructor value.
        if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 0)
        {
            if (zhuangtai.hard == 1)
            {
                // Hard 1 is 0.9 of the middle tier in every group (288 = 320 × 0.9), and hard 5 is
                // 1.1 of it (352 = 320 × 1.1).
                this.life = 288f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 320f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 352f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 480f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 90f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 100f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 110f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 150f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 1 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 3 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 4)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 540f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 600f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 660f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 900f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 5)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 450f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 500f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 550f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 600f;
            }
            // In a network game this replaces whatever the hard tier gave, so zhonglei 5 always
            // starts at 1580 there.
            if (ralretix.NetMgr.isNetGame)
            {
                this.life = 1580f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 2070f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 2300f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 2530f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 2760f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 7 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 8)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 270f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 300f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 330f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 360f;
            }
        }
        else if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 10 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 11)
        {
            if (zhuangtai.hard == 1)
            {
                this.life = 540f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                this.life = 600f;
            }
            else if (zhuangtai.hard == 5)
            {
                this.life = 660f;
            }
            else if (zhuangtai.hard == 6)
            {
                this.life = 720f;
            }
        }
        // Copies life after the table has been applied. With the 1f factor, zhonglei 0 on hard 6
        // gives life_powu 480.
        this.life_powu = this.life * 1f;
        this.max_powu = 2;
        if (this.texiao3 == null)
        {
            this.texiao3 = (Resources.Load("texiao/fj_zhongjie_baodian") as GameObject);
        }
        this.qtesuiji = UnityEngine.Random.Range(0, 10);
    }

    /// <summary>
    /// Runs every frame and shows or hides the two indicator objects first, then checks for death.
    /// </summary>
    private void Update()
    {
        // While xuruotime is positive and nan1's qibosspd is true, the button is neither shown nor
        // hidden and keeps its last state. It is hidden only once xuruotime drops to zero or
        // below.
        if (base.gameObject.GetComponent<YaoluCaozuo>().xuruotime > 0f)
        {
            if (!this.nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                this.qteanniu.SetActive(true);
            }
        }
        else
        {
            this.qteanniu.SetActive(false);
        }
        if (base.gameObject.GetComponent<YaoluCaozuo>().pomutime > 0f)
        {
            if (!this.nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                this.pomutexiao.SetActive(true);
            }
        }
        else
        {
            this.pomutexiao.SetActive(false);
        }
        // Offline play tests life; with lianwang set, only life_host is tested. Both branches then
        // run the same death sequence.
        if (!base.gameObject.GetComponent<YaoluCaozuo>().lianwang)
        {
            if (this.life <= 0f)
            {
                if (this.wupin)
                {
                    // wupin is opened at this object's transform with 0.05 before the object moves
                    // away, so it receives the death position.
                    this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
                }
                // siwangkong is used whenever the object is airborne. On the ground, siwang is
                // used unless zhuangtai.red and xuejino are both set. Every choice uses the same
                // offsets.
                if (this.siwang)
                {
                    if (zhuangtai.red)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (!this.xuejino)
                            {
                                this.dajitexiao(this.siwang, -270f, 195f, -5f, -1.4f);
                            }
                            else
                            {
                                this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                            }
                        }
                        else
                        {
                            this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                        }
                    }
                    else if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.dajitexiao(this.siwang, -270f, 195f, -5f, -1.4f);
                    }
                    else
                    {
                        this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                    }
                }
                if (this.pohuai_new)
                {
                    this.dajitexiao(this.pohuai_new, -270f, 180f, 0f, 1.8f);
                }
                // The jingyuan handoff happens only when YaoluCaozuo has a target. jingyuan itself
                // must be assigned, or GetComponent throws here.
                if (base.gameObject.GetComponent<YaoluCaozuo>().target != null)
                {
                    this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<YaoluCaozuo>().target.gameObject;
                    this.jingyuan.GetComponent<jinghua_open>().open();
                }
                guai.chouhen = 0;
                // Destroy takes effect only after the current update loop, so the object still
                // exists for the rest of this frame. It is moved far out of the play space first.
                base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
                // Inactive gou entries are destroyed, and active ones are left alone. In a network
                // game, every entry still present with a GouHit gets life and life_host of -1.
                for (int i = 0; i < base.gameObject.GetComponent<YaoluEffect>().gou.Length; i++)
                {
                    if (base.gameObject.GetComponent<YaoluEffect>().gou[i] && !base.gameObject.GetComponent<YaoluEffect>().gou[i].activeSelf)
                    {
                        Destroy(base.gameObject.GetComponent<YaoluEffect>().gou[i]);
                    }
                    if (ralretix.NetMgr.isNetGame)
                    {
                        if (base.gameObject.GetComponent<YaoluEffect>().gou[i])
                        {
                            if (base.gameObject.GetComponent<YaoluEffect>().gou[i].GetComponent<GouHit>())
                            {
                                base.gameObject.GetComponent<YaoluEffect>().gou[i].GetComponent<GouHit>().life = -1f;
                                base.gameObject.GetComponent<YaoluEffect>().gou[i].GetComponent<GouHit>().life_host = -1f;
                            }
                        }
                    }
                }
                if (this.shuaguai)
                {
                    this.shuaguai.SetActive(true);
                }
                // The return ends Update here; the else branch below is only for the lianwang
                // case.
                Destroy(base.gameObject);
                return;
            }
        }
        else if (this.life_host <= 0f)
        {
            if (this.wupin)
            {
                this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
            }
            if (this.siwang)
            {
                if (zhuangtai.red)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (!this.xuejino)
                        {
                            this.dajitexiao(this.siwang, -270f, 195f, -5f, -1.4f);
                        }
                        else
                        {
                            this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                        }
                    }
                    else
                    {
                        this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                    }
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.dajitexiao(this.siwang, -270f, 195f, -5f, -1.4f);
                }
                else
                {
                    this.dajitexiao(this.siwangkong, -270f, 195f, -5f, -1.4f);
                }
            }
            if (this.pohuai_new)
            {
                this.dajitexiao(this.pohuai_new, -270f, 180f, 0f, 1.8f);
            }
            if (base.gameObject.GetComponent<YaoluCaozuo>().target != null)
            {
                this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<YaoluCaozuo>().target.gameObject;
                this.jingyuan.GetComponent<jinghua_open>().open();
            }
            guai.chouhen = 0;
            base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            for (int j = 0; j < base.gameObject.GetComponent<YaoluEffect>().gou.Length; j++)
            {
                if (base.gameObject.GetComponent<YaoluEffect>().gou[j] && !base.gameObject.GetComponent<YaoluEffect>().gou[j].activeSelf)
                {
                    Destroy(base.gameObject.GetComponent<YaoluEffect>().gou[j]);
                }
                if (ralretix.NetMgr.isNetGame)
                {
                    if (base.gameObject.GetComponent<YaoluEffect>().gou[j])
                    {
                        if (base.gameObject.GetComponent<YaoluEffect>().gou[j].GetComponent<GouHit>())
                        {
                            base.gameObject.GetComponent<YaoluEffect>().gou[j].GetComponent<GouHit>().life = -1f;
                            base.gameObject.GetComponent<YaoluEffect>().gou[j].GetComponent<GouHit>().life_host = -1f;
                        }
                    }
                }
            }
            if (this.shuaguai)
            {
                this.shuaguai.SetActive(true);
            }
            Destroy(base.gameObject);
        }
    }

    /// <summary>
    /// Draws life as plain text in the top-left corner, only for zhonglei 6.
    /// </summary>
    private void OnGUI()
    {
        if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6)
        {
            GUI.Label(new Rect(10f, 10f, 100f, 100f), this.life.ToString());
            GUI.Label(new Rect(10f, 10f, 100f, 100f), this.life.ToString());
        }
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step. With Unity's default 0.02 s, tm
    /// passes 0.3 after about 16 steps, and the flag is raised on the following step because the
    /// check comes before the add.
    /// </summary>
    private void FixedUpdate()
    {
        this.AttackUpdate();
        if (this.tm > this.mintime)
        {
            this.tmpd = true;
        }
        else
        {
            this.tm += Time.deltaTime;
        }
        if (this.tm2 > this.mintime2)
        {
            this.tmpd2 = true;
        }
        else
        {
            this.tm2 += Time.deltaTime;
        }
        if (this.tm3 > this.mintime3)
        {
            this.tmpd3 = true;
        }
        else
        {
            this.tm3 += Time.deltaTime;
        }
        if (this.tm4 > this.mintime4)
        {
            this.tmpd4 = true;
        }
        else
        {
            this.tm4 += Time.deltaTime;
        }
        if (this.tm_nv2dingshen > this.mintime_nv2dingshen)
        {
            this.tmpd_nv2dingshen = true;
        }
        else
        {
            this.tm_nv2dingshen += Time.deltaTime;
        }
    }

    /// <summary>
    /// Acts only while YaoluAnimation.state is hit. The outer switch handles hit1, hit2, hit3, hit6
    /// and hit7, and its default falls into a second switch for the remaining reactions. hit0 and
    /// any unlisted value do nothing.
    /// </summary>
    private void AttackUpdate()
    {
        if (base.gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.hit)
        {
            switch (this.state)
            {
                case YaoluHit.Hero_Hit.hit1:
                {
                    this.hit1();
                    break;
                }
                case YaoluHit.Hero_Hit.hit2:
                {
                    this.hit2();
                    break;
                }
                case YaoluHit.Hero_Hit.hit3:
                {
                    this.hit3();
                    break;
                }
                case YaoluHit.Hero_Hit.hit6:
                {
                    this.hit6();
                    break;
                }
                case YaoluHit.Hero_Hit.hit7:
                {
                    this.hit7();
                    break;
                }
                default:
                {
                    switch (this.state)
                    {
                        case YaoluHit.Hero_Hit.fangyushouji:
                        {
                            this.fangyushouji();
                            break;
                        }
                        case YaoluHit.Hero_Hit.fangyuzhongshouji:
                        {
                            this.fangyuzhongshouji();
                            break;
                        }
                        case YaoluHit.Hero_Hit.hit10:
                        {
                            this.hit10();
                            break;
                        }
                        case YaoluHit.Hero_Hit.hitfukong:
                        {
                            this.hitfukong();
                            break;
                        }
                        case YaoluHit.Hero_Hit.hitxiapi:
                        {
                            this.hitxiapi();
                            break;
                        }
                        case YaoluHit.Hero_Hit.hitdazhao:
                        {
                            this.hitdazhao();
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Called every physics step during the reaction. Calling Animation.Play on a clip that is
    /// already playing does not rewind it, so the clip time keeps advancing across steps.
    /// </summary>
    private void hit1()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        // For the first 0.2 s of clip time the object keeps facing nan1 at full speed, scaled by
        // shijianzanting. After that the clip slows to 0.7 of that speed.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.gameObject.transform.LookAt(this.nan1.transform);
            // Keeps only the yaw from LookAt, so a target at a different height does not tilt the
            // body.
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting;
        }
        // movey and movez are per-step values scaled by deltaTime. The negative movez pushes the
        // object back only while clip time is strictly between 0 and 0.3, and is zero otherwise.
        base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        // The reaction ends 0.1 s plus fps.ccyanchi before the clip length. For example, a 1.0 s
        // clip with ccyanchi 0.05 ends once time passes 0.85.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same flow as hit1, with three differences. The speed is fixed at dazhaosudu, the object
    /// faces nan1 only in the first 0.2 s, and there is no vertical push. The backward push is a
    /// constant 0.3 × deltaTime, which is 0.006 per 0.02 s step.
    /// </summary>
    private void hitdazhao()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.gameObject.transform.LookAt(this.nan1.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
        }
        base.GetComponent<YaoluAnimation>().movey = 0f;
        base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 0.1f * 3f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Identical to hit1 except that it uses the beiji02 clip.
    /// </summary>
    private void hit2()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji02");
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            base.gameObject.transform.LookAt(this.nan1.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting;
        }
        base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Like hit1, but the backward push lasts until 0.35 s of clip time and uses a factor of 1
    /// instead of 1.2.
    /// </summary>
    private void hit3()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji03");
        base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            base.gameObject.transform.LookAt(this.nan1.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting;
        }
        base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 1f * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Three speed phases. Before 0.2 s, the object faces nan1 at speed 1. From 0.2 s to 0.6 s, the
    /// speed is YaoluAnimation.suijiqishen. After 0.6 s it is twice that. Clip times of exactly 0.2
    /// to 0.6 fall in the middle phase.
    /// </summary>
    private void hit10()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji10");
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            base.gameObject.transform.LookAt(this.nan1.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<YaoluAnimation>().suijiqishen * 2f * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<YaoluAnimation>().suijiqishen * zhuangtai.shijianzanting;
        }
        base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            // The push back lasts until 0.55 s of clip time and has no extra 1.2 factor.
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A launch reaction driven by clip time. Strong upward movey in the first 0.05 s tapers
    /// through 0.1 and 0.15 s, holds at zero until 0.22 s, then turns downward. Each phase
    /// overwrites the default movey set just below.
    /// </summary>
    private void hitfukong()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            // YaoluAnimation.zhuan is used here instead of LookAt for the first 0.2 s.
            base.GetComponent<YaoluAnimation>().zhuan();
        }
        base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 3.5f * this.z * 4f;
            base.GetComponent<YaoluAnimation>().movey = Time.deltaTime * 18.5f * this.y * 3.3f;
            // The speeds step down from 0.777 to 0.6216 (0.777 × 0.8) and then to 0.1554 (0.777 ×
            // 0.2). Because clip time slows with them, the 0.07 s hold from 0.15 to 0.22 lasts
            // about 0.45 real seconds.
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 2.5f * this.z * 4f;
            base.GetComponent<YaoluAnimation>().movey = Time.deltaTime * 13.5f * this.y * 3.3f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
            base.GetComponent<YaoluAnimation>().movey = Time.deltaTime * 10.5f * this.y * 3f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
            base.GetComponent<YaoluAnimation>().movey = 0f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
            base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 1f * this.y * 3f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
            base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 3f * this.y * 3f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        // Zeroes both movements and hands control to jumpdaiji. It does not reset state to hit0.
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            base.GetComponent<YaoluAnimation>().movez = 0f;
            base.GetComponent<YaoluAnimation>().movey = 0f;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// The clip runs at a fixed speed of 1, ignoring shijianzanting, and zhuan turns the object for
    /// the first 0.2 s. Movement is applied only while clip time is strictly between 0 and 0.1.
    /// </summary>
    private void hit6()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji06");
        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            base.GetComponent<YaoluAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * this.y * 3f;
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movey = 0f;
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        // Unlike hit1, this reaction ends in jumpdaiji rather than idle, and resets state to hit0.
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Identical to hit6 except that it uses the beiji07 clip.
    /// </summary>
    private void hit7()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji07");
        base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            base.GetComponent<YaoluAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            base.GetComponent<YaoluAnimation>().movey = -Time.deltaTime * this.y * 3f;
            base.GetComponent<YaoluAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
        }
        else
        {
            base.GetComponent<YaoluAnimation>().movey = 0f;
            base.GetComponent<YaoluAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = YaoluHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.jumpdaiji;
        }
    }
}
