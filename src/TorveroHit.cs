/*
 * Drives an enemy's reactions to being hit and its death. Update handles per-frame presentation:
 * the two prompt objects, forcing the die state when life runs out for zhonglei 5 or 50, attaching
 * a one-time effect to the skeleton, and a red emission flash. FixedUpdate advances the shared
 * dazhongtime window and five latch timers, then calls AttackUpdate, which dispatches on state to
 * one reaction routine. Each routine re-plays its clip every step and sets its speed from the
 * clip's current time. It writes movey/movez on TorveroAnimation, and near the clip's end it hands
 * TorveroAnimation back to idle or jumpdaiji.
 */
using UnityEngine;
using System;


public partial class TorveroHit : MonoBehaviour {
    
	public Transform nv2zhua_target;

    /// <summary>
    /// Selects the routine AttackUpdate runs. Most routines reset it to hit0 at clip end; hitfukong
    /// leaves it unchanged and only leaves the hit animation state.
    /// </summary>
    public Hero_Hit state;
    /// <summary>
    /// Backward push scale: each routine sets movez to -deltaTime * z * factor, so doubling z
    /// doubles the distance knocked back.
    /// </summary>
    public float z;
    /// <summary>
    /// Vertical scale for hitfukong and hit6. It starts at 1 and nothing shown changes it.
    /// </summary>
    float y = 1;
    /// <summary>
    /// Set once in Start to a random int from 0 to 9; Random.Range with int arguments excludes the
    /// maximum.
    /// </summary>
    public int qtesuiji;
    public Transform shoujibianse;
    public Transform shoujibianse2;
    public Transform shoujibianse3;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;

    /// <summary>
    /// Flash timer. While positive, Update paints the emission red and decays it; the first Update
    /// at or below zero clears the colour and parks it at -10, so the clear runs only once per
    /// flash.
    /// </summary>
    float shoujibiansetime;
    /// <summary>
    /// Heavy-hit window: -1 or below is idle, and any value of 0 or more counts up in FixedUpdate.
    /// While it is above 0 and PersonAttack_nan1.dazhong is set, hit1, hit2, hit3 and hit10 nearly
    /// freeze their clip and cancel the push.
    /// </summary>
    float dazhongtime;
    bool chufa;
    bool shuajingyuan;
    bool zhensile;
    public bool xuegongpd;
    bool laguai;
    float dazhaosudu = 1;
    public GameObject shoujiyinxiao;
    /// <summary>
    /// The four mintime/tm/tmpd triples and the _nv2dingshen triple work the same way: tm grows by
    /// deltaTime until it exceeds 0.3 s, then tmpd becomes true and tm stops growing, so tmpd stays
    /// true until tm is set back elsewhere.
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

    /// <summary>
    /// Defaults to 100; Start replaces it with 1600 for zhonglei 5 and with 0 for zhonglei 6.
    /// </summary>
    public float life = 100;
    public float life_dunpai=200;
    /// <summary>
    /// Captured in Start after the zhonglei override, so a zhonglei 5 instance stores 1600 here.
    /// </summary>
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
    public GameObject jian_dingshen;
    float oldlife;



    public GameObject jingyuan;
    public GameObject shuaguai;
    Quaternion cc;

    // Use this for initialization
    void Start () {
        // Scene-wide name lookups used only when the Inspector left these unset; they stay null if
        // no object has that name.
        if (xiangjitarget == null) {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Guarantees an Obj_shake on this object without adding a second one.
        if (GetComponent<Obj_shake>())
        {
        }
        else
        {
            gameObject.AddComponent<Obj_shake>();
        }

        state = Hero_Hit.hit0;

        // Requires a TorveroCaozuo on the same object; Start and Update call GetComponent on it
        // without a null check.
        if (GetComponent<TorveroCaozuo>().zhonglei == 5) {
            life = 1600;
        } else if (GetComponent<TorveroCaozuo>().zhonglei == 6) {
            life = 0;
        }
        life_powu = life * 1;
        max_powu = 2;

        // Loaded from a Resources path only when no prefab was assigned.
        if (texiao3 == null) {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }


        qtesuiji = UnityEngine.Random.Range(0, 10);

        // The AI-controlled variant named "xiaohuaiqing_ai" is skipped, and every other instance
        // gets a xuetiao_torvero if it has none.
        if (gameObject.name != "xiaohuaiqing_ai")
        {
            if (!GetComponent<xuetiao_torvero>())
            {
                gameObject.AddComponent<xuetiao_torvero>();
            }
        }

        // Picks the three renderers the hit flash recolours. The chained Find throws if the child
        // "xiaohuaiqing_new" is absent, because the first Find then returns null.
        if (GetComponent<TorveroCaozuo>().zhonglei == 5) {
            shoujibianse = gameObject.transform.Find("xiaohuaiqing_new").Find("Shangyi");
            shoujibianse2 = gameObject.transform.Find("xiaohuaiqing_new").Find("PiaoDai01");
            shoujibianse3 = gameObject.transform.Find("xiaohuaiqing_new").Find("PiaoDai02");
        }
        
    }
	
	// Update is called once per frame
	void Update () {
        // The prompt is shown only while xuruotime is positive and nan1 has not set qibosspd; with
        // qibosspd set, the prompt keeps whatever active state it had.
        if (GetComponent<TorveroCaozuo>().xuruotime > 0) {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(true);
            }
        } else {
            qteanniu.SetActive(false);
        }

        if (GetComponent<TorveroCaozuo>().pomutime > 0) {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                pomutexiao.SetActive(true);
            }
        } else {
            pomutexiao.SetActive(false);
        }

        // Re-applied every frame, so for zhonglei 5 or 50 any other hit state is overridden while
        // life is 0 or below.
        if ((life <= 0 && GetComponent<TorveroCaozuo>().zhonglei == 5) || (life <= 0 && GetComponent<TorveroCaozuo>().zhonglei == 50)) {
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
            GetComponent<TorveroHit>().state = TorveroHit.Hero_Hit.die;
        }

        // Spawned once, when a spine bone exists. Storing the instance blocks repeats, but
        // destroying it makes the Unity null check true again and a new one is spawned.
        if (yanshizhadan_jianqi == null && GetComponent<TorveroCaozuo>().Bip01_Spine1!=null) {
            GameObject yanshizhadan = Resources.Load("texiao/yanshizhadan") as GameObject;
            Vector3 rot = transform.rotation.eulerAngles;
            // The Quaternion field is used only to turn this object's Euler angles into the spawn
            // rotation; the local values set after parenting replace that rotation anyway.
            cc.eulerAngles = rot;
            GameObject obj = Instantiate(yanshizhadan, transform.position + new Vector3(0, 0, 0), cc);
            // Parented to the spine bone's parent, so the effect follows the skeleton, at a fixed
            // local offset with zero local rotation.
            obj.transform.parent = GetComponent<TorveroCaozuo>().Bip01_Spine1.parent;
            obj.transform.localPosition = new Vector3(-0.0800056f, 0.18f, 0.01f);
            obj.transform.localEulerAngles = new Vector3(0, 0, 0);

            yanshizhadan_jianqi = obj;
        }

            if (shoujibiansetime > 0) {
            // Decays by fixedDeltaTime * 8.8 per rendered frame, not per second. With a
            // fixedDeltaTime of 0.02, a value of 1.0 lasts about six frames (0.176 each).
            shoujibiansetime -= Time.fixedDeltaTime*8.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.238f, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.238f, 0, 0));
            }
            if (shoujibianse3)
            {
                shoujibianse3.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.238f, 0, 0));
            }
        } else if (shoujibiansetime > -5) {
            shoujibiansetime = -10;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse3)
            {
                shoujibianse3.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
        
    }

    void FixedUpdate() {

        // The cap runs before the increment. With zhuangtai.ysbs and zhuangtai.dundao at 1 and a
        // 0.02 s step, each step adds 0.0168, so a start at 0 reaches 0.1008 after six steps and
        // becomes -1 on the seventh.
        if (dazhongtime > 0.1f) {
            dazhongtime = -1;
        }

        if (dazhongtime >= 0) {
            dazhongtime += Time.deltaTime * 2.8f*zhuangtai.ysbs*zhuangtai.dundao*0.3f;
        }

        // Runs the hit routines at the fixed step, so their Time.deltaTime is the fixed step
        // length.
        AttackUpdate();

        // Once tm passes mintime it is no longer incremented; only the flag is rewritten each
        // step.
        if (tm> mintime)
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
        

    }

	void AttackUpdate () {
        // Hit routines run only while TorveroAnimation is in the hit state. A hit routine ends by
        // switching TorveroAnimation to idle or jumpdaiji, which stops this dispatch.
        if (GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit) {
            switch (state) {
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
                case Hero_Hit.fangyuzhongshouji:
                    fangyuzhongshouji();
                    break;




                case Hero_Hit.die:
                    die();
                    break;
                



            }
        }
    }

    void die() {
        // Called every step; Animation.Play does not rewind a clip that is already playing, so the
        // time checks below see the clip advance.
        GetComponent<Animation>().Play("die");

        // Timeline: during the first 0.2 s it faces nan1 on the Y axis at full speed, then plays
        // at 0.75 speed. After 2.6 s it freezes at speed 0, and the object is destroyed there if
        // xuegongpd is set.
        if (GetComponent<Animation>()["die"].time < 0.2f) {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting * 1f;
        } else if(GetComponent<Animation>()["die"].time > 2.6f) {
            GetComponent<Animation>()["die"].speed = 0f * zhuangtai.shijianzanting * 1f;

            if (xuegongpd) {
                Destroy(gameObject);
            }
        } else {
            GetComponent<Animation>()["die"].speed = 0.75f * zhuangtai.shijianzanting * 1f;
        }


        // A constant downward push every step. The backward slide applies only between 0.2 s and
        // 0.75 s of the clip.
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime*5;
        if (GetComponent<Animation>()["die"].time > 0.2f && GetComponent<Animation>()["die"].time < 0.75f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 5;
        } else {
            GetComponent<TorveroAnimation>().movez = 0;
        }

        // The end margin is 0.1 s plus fps.ccyanchi, so a larger ccyanchi hands control back
        // earlier.
        if (GetComponent<Animation>()["die"].time > GetComponent<Animation>()["die"].length-0.1f- fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }

        // zhonglei 50 dies without the reward steps below.
        if (GetComponent<TorveroCaozuo>().zhonglei == 50) return; 

        // Death counts as final only if, within the first 1.5 s, the fenshen object is unset or
        // inactive; an active fenshen keeps zhensile false.
        if (GetComponent<Animation>()["die"].time < 1.5f) {
            if (GetComponent<TorveroCaozuo>().fenshen)
            {
                if (!GetComponent<TorveroCaozuo>().fenshen.activeSelf)
                {
                    zhensile = true;
                }
            }
            else
            {
                zhensile = true;
            }
        }

        // shuajingyuan latches so the drop, essence, aggro reset, spawner activation and
        // achievement increment happen once, after 2.5 s of the clip and only while life is 0 or
        // below.
        if (GetComponent<Animation>()["die"].time > 2.5f && zhensile && life <= 0 && !shuajingyuan) {
            shuajingyuan = true;
            wupin.GetComponent<wupin>().open(transform, 0.05f);

            jingyuan.GetComponent<jinghua_open>().target = GetComponent<TorveroCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();

            guai.chouhen = 0;

            if (shuaguai)
            {
                shuaguai.SetActive(true);
            }

            ralretix.Achievement.IncreaseCurrent(20010, 1, true);
        }
    }

    /// <summary>
    /// hit1, hit2 and hit3 share one pattern: face nan1 for 0.2 s, then play at 70% speed, with the
    /// same heavy-hit freeze. With shijianzanting at 1, speed is 1.18 for the first 0.2 s and then
    /// 0.826.
    /// </summary>
    void hit1() {
        GetComponent<Animation>().Play("beiji01");

        if (GetComponent<Animation>()["beiji01"].time < 0.2f) {
            if (nan1) {
                gameObject.transform.LookAt(nan1.transform);
            }
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting*1.18f;
            }
        } else {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting * 1.18f;
            }
        }

        // Holds the body down each step; the backward push only applies in the early window below.
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;

        if (GetComponent<Animation>()["beiji01"].time > 0.0f && GetComponent<Animation>()["beiji01"].time < 0.15f) {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }else {
                // Example: deltaTime 0.02, z 1 and shijianzanting 1 give 0.02 * 1.2 * 3 * 2.18, a
                // movez of about -0.157 per step for the first 0.15 s.
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.18f;
            }
        } else {
            GetComponent<TorveroAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays at the fixed dazhaosudu speed with no heavy-hit check, no vertical push and a small
    /// constant backward drift of 0.3 * deltaTime.
    /// </summary>
    void hitdazhao() {
        GetComponent<Animation>().Play("beiji01");
        GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (GetComponent<Animation>()["beiji01"].time < 0.2f) {
            // Unlike hit1, this reads nan1.transform without a null check.
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        GetComponent<TorveroAnimation>().movey = 0;
        GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 0.1f*3;

        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length-0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same pattern and timings as hit1 on the beiji02 clip.
    /// </summary>
    void hit2() {
        GetComponent<Animation>().Play("beiji02");

        if (GetComponent<Animation>()["beiji02"].time < 0.2f) {
            if (nan1) {
                gameObject.transform.LookAt(nan1.transform);
            }
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting * 1.18f;
            }
        } else {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting * 1.18f;
            }
        }

        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji02"].time > 0.0f && GetComponent<Animation>()["beiji02"].time < 0.15f) {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }else {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.18f;
            }
        } else {
            GetComponent<TorveroAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same pattern as hit1 on beiji03, but the push window runs to 0.175 s and drops the 1.2
    /// factor.
    /// </summary>
    void hit3() {
        GetComponent<Animation>().Play("beiji03");

        if (GetComponent<Animation>()["beiji03"].time < 0.2f) {
            if (nan1) {
                gameObject.transform.LookAt(nan1.transform);
            }
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting * 1.18f;
            }
        } else {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting * 1.18f;
            }
        }

        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;
        // With deltaTime 0.02, z 1 and shijianzanting 1, movez is 0.02 * 3 * 2.18, about -0.131
        // per step.
        if (GetComponent<Animation>()["beiji03"].time > 0.0f && GetComponent<Animation>()["beiji03"].time < 0.175f) {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1 * 3*0;
            }
            else {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1 * 3 * zhuangtai.shijianzanting * 2.18f;
            }
        } else {
            GetComponent<TorveroAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Recovery speed after 0.2 s comes from TorveroAnimation.suijiqishen and is doubled after 0.6
    /// s. The heavy-hit freeze affects only the first 0.2 s of clip speed and the push.
    /// </summary>
    void hit10() {
        GetComponent<Animation>().Play("beiji10");
        if (GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            if (nan1)
            {
                gameObject.transform.LookAt(nan1.transform);
            }
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else {
                GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }
        } else if (GetComponent<Animation>()["beiji10"].time > 0.6f) {
            GetComponent<Animation>()["beiji10"].speed = GetComponent<TorveroAnimation>().suijiqishen*2f * zhuangtai.shijianzanting;
        }
            else
        {
            GetComponent<Animation>()["beiji10"].speed = GetComponent<TorveroAnimation>().suijiqishen * zhuangtai.shijianzanting;
        }


        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;
        // A longer 0.55 s push window without the 2.18 factor: with deltaTime 0.02 and z 1, movez
        // is -0.06 per step.
        if (GetComponent<Animation>()["beiji10"].time > 0.0f && GetComponent<Animation>()["beiji10"].time < 0.55f) {

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else {
                GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting;
            }
        } else {
            GetComponent<TorveroAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }


    /// <summary>
    /// Launch arc: upward speed falls across three windows up to 0.15 s, hangs level from 0.15 to
    /// 0.22 s at slowed clip speed, then descends. Example: at deltaTime 0.02 and y 1, the first
    /// window gives movey 0.02 * 18.5 * 3.3, about 1.22 per step.
    /// </summary>
    void hitfukong() {
        GetComponent<Animation>().Play("beiji_tiao");

        if (GetComponent<Animation>()["beiji_tiao"].time < 0.2f) {
            GetComponent<TorveroAnimation>().zhuan();
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;

        // The bounds are strict, so a time exactly on a boundary, including 0 on the first step,
        // falls to the final descending branch.
        if (GetComponent<Animation>()["beiji_tiao"].time > 0 && GetComponent<Animation>()["beiji_tiao"].time < 0.05f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        } else if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f && GetComponent<Animation>()["beiji_tiao"].time < 0.1f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        } else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && GetComponent<Animation>()["beiji_tiao"].time < 0.15f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.6216f;
        } else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && GetComponent<Animation>()["beiji_tiao"].time < 0.22f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TorveroAnimation>().movey = 0;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        } else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f && GetComponent<Animation>()["beiji_tiao"].time < 0.28f) {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        } else {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 3 * y * 3;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }

        // Zeroes motion and switches only TorveroAnimation to jumpdaiji. state keeps hitfukong,
        // and AttackUpdate stops calling it because the animation state is no longer hit.
        if (GetComponent<Animation>()["beiji_tiao"].time > GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi) {
            GetComponent<TorveroAnimation>().movez = 0;
            GetComponent<TorveroAnimation>().movey = 0;

            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Clip speed is fixed at 1 and ignores shijianzanting. It has a short downward and backward
    /// nudge during the first 0.1 s, then no motion until it resets to hit0 and jumpdaiji at the
    /// clip end.
    /// </summary>
    void hit6() {
        GetComponent<Animation>().Play("beiji06");
        GetComponent<Animation>()["beiji06"].speed = 1f;

        if (GetComponent<Animation>()["beiji06"].time < 0.2f) {
            GetComponent<TorveroAnimation>().zhuan();
        }

        if (GetComponent<Animation>()["beiji06"].time > 0 && GetComponent<Animation>()["beiji06"].time < 0.1f) {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        } else {
            GetComponent<TorveroAnimation>().movey = 0;
            GetComponent<TorveroAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji06"].time > GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.jumpdaiji;
        }
    }
}
