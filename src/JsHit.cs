/*
 * Drives how an enemy reacts to being struck. FixedUpdate first runs AttackUpdate, which plays the
 * knockback clip picked by state while JsAnimation is in its hit state. It then advances five
 * one-way timers and applies the nv2 grab-and-launch combo when nv2 has this enemy as both target
 * and target_guai. Each knockback method writes per-step displacement into JsAnimation.movey and
 * movez, scaled by the shared z and y fields, and all but hitfukong hand control back by setting
 * state to hit0. Separately, Update shows or hides the QTE button, destroys the enemy under two
 * conditions, and enables the health bar only on the enemy targeted by the hero the camera
 * follows.
 */
using UnityEngine;

public partial class JsHit : MonoBehaviour
{
    public Transform nv2zhua_target;
    /// <summary>
    /// Selects which knockback method AttackUpdate runs. hit0 matches no case, so it means no
    /// knockback is in progress, and every finished knockback except hitfukong sets it back to
    /// hit0.
    /// </summary>
    public Hero_Hit state = Hero_Hit.hit0;
    /// <summary>
    /// Horizontal scale read by the hit methods: movez is -deltaTime times z times a factor, so a
    /// positive z gives negative movez and a negative z the opposite. The nv2 combo sets it to 0,
    /// 1, -3.5 or 3.5.
    /// </summary>
    float z = 0f;
    /// <summary>
    /// Vertical scale read by hitfukong, hit6 and hit7. hitfukong lifts by +y early and lowers by
    /// -y late, while hit6 and hit7 only apply -y. The nv2 combo sets it to 0, 1 or 2.3.
    /// </summary>
    float y = 1f;
    Transform target_ren;
    /// <summary>
    /// Rolled once in Start by Random.Range(0, 10), an int from 0 to 9. Values 4 to 9 (six of ten)
    /// let the QTE button appear once life is 85 or less.
    /// </summary>
    public int qtesuiji;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    /// <summary>
    /// Latch that lets each nv2 launch apply its damage only once per swing. It is set when the
    /// damage window fires and cleared only after the attacker's clip passes that window;
    /// dmshangtiao1 and dmshangtiao2 share it.
    /// </summary>
    bool chufa;
    bool laguai;
    /// <summary>
    /// Playback speed hitdazhao applies to beiji01; starts at 1.
    /// </summary>
    float dazhaosudu = 1f;
    public GameObject shoujiyinxiao;
    /// <summary>
    /// Each tm/mintime/tmpd triple, here and below, is a one-way timer: FixedUpdate adds deltaTime
    /// to tm until it exceeds mintime, then sets tmpd true and stops adding. FixedUpdate never
    /// clears tm or tmpd.
    /// </summary>
    float mintime = 0.3f;
    float tm;
    bool tmpd;
    float mintime2 = 0.3f;
    float tm2;
    bool tmpd2;
    float mintime3 = 0.3f;
    float tm3;
    bool tmpd3;
    float mintime4 = 0.3f;
    float tm4;
    bool tmpd4;
    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen;
    bool tmpd_nv2dingshen;
    public bool qianhoupd;
    float luodilianzhao = 0.35f;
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
    public bool xuejino;
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Hit points. Start overwrites this default from zhuangtai.hard and the nv2 combo subtracts
    /// from it; at 0 or below the combo calls OnTriggerEnter.
    /// </summary>
    public float life = 100;
    public GameObject wupin;
    /// <summary>
    /// The four heroes the camera may follow; Update compares MouseLookcc.person against each of
    /// them to decide whether this enemy's health bar is shown.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    Quaternion cc;
    // Start is called before the first frame update
    void Start()
    {
        // Clears any serialized knockback so AttackUpdate dispatches nothing until a hit sets
        // state.
        state = Hero_Hit.hit0;
        // GameObject.Find returns null when no active object has this name, and reading .transform
        // on null would throw here in Start.
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Both branches assign the same numbers, so life depends only on zhuangtai.hard: 1 gives
        // 2250, 2 gives 369, 3 gives 410. Any other value keeps the serialized life, 100 by
        // default.
        if (!gameObject.GetComponent<JsCaozuo>().nan)
        {
            if (zhuangtai.hard == 1)
            {
                life = 2250;
            }
            else if (zhuangtai.hard == 2)
            {
                life = 369;
            }
            else if (zhuangtai.hard == 3)
            {
                life = 410;
            }
        }
        else
        {
            if (zhuangtai.hard == 1)
            {
                life = 2250;
            }
            else if (zhuangtai.hard == 2)
            {
                life = 369;
            }
            else if (zhuangtai.hard == 3)
            {
                life = 410;

            }
        }
        // Falls back to a prefab from Resources when none is assigned. Load yields null for a
        // missing path, and the as cast also yields null for an asset that is not a GameObject.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);
    }
    
    // Update is called once per frame
    void Update()
    {
        #region
        // The button turns on only while life is at most 85, the roll is 4 or more, and nan1's
        // qibosspd is false. When qibosspd is true the button keeps its current state, since only
        // the else branch hides it.
        if (life <= 85 && qtesuiji > 3)
        {

            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(true);
            }

        }
        else
        {
            qteanniu.SetActive(false);
        }

        // Removes this enemy while the static MhxhqHit.life lies strictly between 1 and 50; at
        // exactly 1 or 50, or outside that range, the enemy stays.
        if (MhxhqHit.life > 1f && MhxhqHit.life < 50f)
        {
            GameObject.Destroy(this.gameObject);
        }
        #endregion


        // Destroy takes effect after the current frame, so the rest of Update still runs this
        // frame once the enemy drops below world height 0.
        if (this.gameObject.transform.position.y < 0)
        {
            GameObject.Destroy(this.gameObject);
        }

        // Enables the health bar only when this enemy is the target_guai of the hero the camera's
        // MouseLookcc follows, testing nv2, nan2, nan1 and nv1 in that order. If the camera
        // follows none of the four, the bar's enabled flag is left unchanged.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)

        {
            if (this.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                GetComponent<xuetiao_js_dao>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_js_dao>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)

        {
            if (this.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                GetComponent<xuetiao_js_dao>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_js_dao>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)

        {
            if (this.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                GetComponent<xuetiao_js_dao>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_js_dao>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)

        {
            if (this.gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                GetComponent<xuetiao_js_dao>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_js_dao>().enabled = false;
            }
        }
    }
    void FixedUpdate()
    {
        // Knockback runs before the timers and the nv2 combo. Any y, z or clip changes the combo
        // makes this step are therefore read by AttackUpdate on the next step.
        AttackUpdate();
        #region 时间控制
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so each timer grows by a
        // constant amount per call. With a 0.02 step, tm passes 0.3 after about 15 or 16
        // additions, and tmpd turns true on the following call.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm = tm + Time.deltaTime;
        }
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 = tm2 + Time.deltaTime;
        }
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 = tm3 + Time.deltaTime;
        }
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 = tm4 + Time.deltaTime;
        }
      
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen = tm_nv2dingshen + Time.deltaTime;
        }
        #endregion
        #region  nv2
        // The whole nv2 block applies only when this enemy's JsCaozuo target is nv2 and nv2's
        // target_guai is this enemy; every other enemy skips it.
        if (this.gameObject.GetComponent<JsCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
        {

            // Once nv2's laguai clip is past 0.02, this enemy's z and y are zeroed. Its hit clip
            // is pinned at time 0.02 with speed 0.1 on every step, holding it early in the
            // grounded (beiji01) or airborne (beiji06) hit pose.
            if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 0f;
                    y = 0f;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else
                {
                    z = 0f;
                    y = 0f;
                    Houzihit6();
                    gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                }

            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp with factor deltaTime * 10 moves nv2 a fixed fraction of the remaining
                    // gap each step. With a 0.02 step that is 20%, so after 5 steps about 67% of
                    // the gap is closed (1 - 0.8^5).
                    nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10f);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    y = 0f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1f;
                        Houzihit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }

                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && chufa == false)
                {
                    // The latch is set first, so later steps inside the same 0.6 to 0.8 window
                    // skip this block.
                    chufa = true;
                    mintime4 = 0.3f;
                    // These launch scales are read later by hit6 and hitfukong. With y = 2.3 and z
                    // = -3.5, hit6 gives movez = -0.02 * -3.5 * 2.4 = +0.168 per 0.02 step, the
                    // opposite sign from the hold phases where z is 1.
                    y = 2.3f;
                    z = -3.5f;
                    // Damage is 20, plus a bonus for zhuangtai.pingjia (3: 2.5, 4: 5, 5: 10, 6:
                    // 17.5, 7: 25, otherwise 0), plus half of gongjiadd_nv2, plus buff_gongjiadd
                    // while either nv2 buff timer is positive. Example: pingjia 5, gongjiadd_nv2
                    // 10 and no buff give 20 + 10 + 5 = 35.
                    life = life - 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life = life - 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life = life - 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life = life - 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life = life - 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life = life - 25f;
                    }
                    life = life - zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {

                        life = life - zhuangtai.buff_gongjiadd;
                    }

                    // Each landed launch adds 5 to nv2's static nuqi; no limit is applied here.
                    zhuangtai.nuqi_nv2 = zhuangtai.nuqi_nv2 + 5f;
                    Houzihit6();
                    dajitexiao(texiao2, 0f, 0f, 88, 2.5f);
                    // Sets MouseLookcc's static layuan flag and layuanfx value, increments the
                    // static combo count lianji, and sets lianjidjs back to 1.
                    MouseLookcc.layuan = true; MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++; lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    // The Shake arguments evaluate to 2 and 6; the dmshangtiao2 branch uses 1.5
                    // and 6.
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 0.2f * 10f, 0.6f * 10);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                    // When life is 0 or below, OnTriggerEnter is called directly, with this
                    // enemy's own CharacterController passed as the collider argument.
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // chufa is cleared only here and in the matching dmshangtiao2 branch, so it
                    // stays set until one of nv2's clips passes the end of its window.
                    chufa = false;

                }
            }


            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {

                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10f);
                    y = 0f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1f;
                        Houzihit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }

                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && chufa == false)
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    // y = 1 and z = 3.5 feed hitfukong's lift. In its first 0.05 of clip time,
                    // with a 0.02 step, movey = 0.02 * 18.5 * 1 * 3 = 1.11 and movez = -0.02 * 3.5
                    // * 3.5 * 3 = -0.735.
                    y = 1f;
                    z = 3.5f;
                    life = life - 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life = life - 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life = life - 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life = life - 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life = life - 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life = life - 25f;
                    }
                    life = life - zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {

                        life = life - zhuangtai.buff_gongjiadd;
                    }

                    zhuangtai.nuqi_nv2 = zhuangtai.nuqi_nv2 + 5f;
                    // Here the launch goes through Houzihitfukong, where the dmshangtiao1 branch
                    // calls Houzihit6.
                    Houzihitfukong();
                    dajitexiao(texiao2, 0f, 0f, 88, 2.5f);
                    MouseLookcc.layuan = true; MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++; lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 0.15f * 10f, 0.6f * 10);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    chufa = false;

                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
            {

                nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2zhua_target.transform.position, Time.deltaTime * 10f);

            }

        }
        #endregion


    }
    /// <summary>
    /// Runs the knockback method chosen by state only while JsAnimation reports the hit state. Once
    /// a method switches JsAnimation to idle or jumpdaiji, dispatch stops even if state was left
    /// unchanged; hit0 and unlisted values do nothing.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)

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

            }
        }
    }
    /// <summary>
    /// Grounded knockback on beiji01. Play is called every step, but because the clip is already
    /// playing it carries on instead of rewinding, so its time keeps advancing.
    /// </summary>
    void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");

        // For the first 0.2 of clip time the enemy turns via zhuan at full speed; after that the
        // clip slows to 0.7 for the rest of the reaction.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)

        {
            GetComponent<JsAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        }

        // movey is a constant negative value every step, -0.1 with a 0.02 step.
        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5f;
        // The slide lasts only while clip time is between 0 and 0.3, with movez = -deltaTime * z *
        // 3.6. That is -0.072 per 0.02 step with z = 1, and 0 with z = 0 as during the nv2 hold.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0f;
        }

        // The reaction ends 0.1 plus fps.ccyanchi before the clip's length; for a 1.0 length and
        // ccyanchi 0.05, that is once time passes 0.85. Then state goes to hit0 and JsAnimation to
        // idle, which stops AttackUpdate calling this method.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays beiji01 at dazhaosudu with no speed change after the turn window, and ignores z and y.
    /// movey is 0 and movez is a fixed -deltaTime * 0.3 (-0.006 per 0.02 step); it ends on the same
    /// clip-end rule as hit1.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<JsAnimation>().zhuan();
        }

        GetComponent<JsAnimation>().movey = 0;
        GetComponent<JsAnimation>().movez = -Time.deltaTime * 0.1f * 3;

        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same as hit1 on the beiji02 clip: turn at full speed for the first 0.2, speed 0.7 after,
    /// movez scaled by z * 3.6 for the first 0.3 of clip time, then hit0 and idle near the clip
    /// end.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");

        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)

        {
            GetComponent<JsAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        }

        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern on beiji03, but the slide lasts until 0.35 and uses z * 3, so with z = 1 and a
    /// 0.02 step movez is -0.06. The speed of 1 set before the branch is always replaced by one of
    /// the two branches.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)

        {
            GetComponent<JsAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        }

        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 1f * 3;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Between 0.2 and 0.6 of clip time the playback speed is JsAnimation.suijiqishen, and past 0.6
    /// it is twice that; e.g. suijiqishen 0.8 gives 0.8, then 1.6. The slide runs until 0.55 with
    /// movez = -deltaTime * z * 3.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");

        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)

        {
            GetComponent<JsAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<JsAnimation>().suijiqishen * 2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<JsAnimation>().suijiqishen;
        }
        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 3f;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Launch arc on beiji_tiao. Clip time is split into windows where the upward movey step
    /// shrinks (18.5, 13.5, 10.5, 5.5, then 2 times deltaTime * y * 3), is 0 from 0.22 to 0.28,
    /// then turns downward (-1, then -3). Meanwhile the clip slows from 1 to 0.2, and movez drifts
    /// by z throughout, larger in the first 0.1.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");

        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)

        {
            GetComponent<JsAnimation>().zhuan();
        }
        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 3.5f * z * 3;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 18.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 2.5f * z * 3;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 13.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 5.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 2f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 1f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<JsAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 3f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }


        // At the clip end both movement values are zeroed and JsAnimation moves to jumpdaiji.
        // state stays hitfukong, so this method runs again only if JsAnimation returns to the hit
        // state.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<JsAnimation>().movez = 0;
            GetComponent<JsAnimation>().movey = 0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.jumpdaiji;

        }
    }

    /// <summary>
    /// Airborne knockback on beiji06. Movement applies only in the first 0.1 of clip time, as movey
    /// = -deltaTime * y * 3 and movez = -deltaTime * z * 2.4, and is 0 afterward. On finishing,
    /// JsAnimation goes to jumpdaiji instead of idle.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<JsAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<JsAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<JsAnimation>().movey = 0f;
            GetComponent<JsAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.jumpdaiji;
        }
    }


    /// <summary>
    /// Identical to hit6 except that it plays the beiji07 clip.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<JsAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<JsAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<JsAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<JsAnimation>().movey = 0f;
            GetComponent<JsAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.jumpdaiji;
        }
    }
}
