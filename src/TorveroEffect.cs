/*
 * Drives a Torvero character's visual effects, and some timed side effects, each frame from its
 * animation and attack state. Start finds the spine bone for TorveroCaozuo and creates a ghost
 * object parented to the character; its Phantom component is later asked to draw afterimages.
 * Update first runs a reset block, chosen by the mode in TorveroCaozuo.zhonglei, that hides shared
 * effect objects the current attack does not use. A switch on TorveroAttack.state then reads the
 * current clip's time and shows, fades, places or spawns effects inside fixed time windows.
 * One-shot spawns share the chufa latch, which is set inside a window and cleared once the clip
 * time leaves it.
 */
using UnityEngine;

public class TorveroEffect : MonoBehaviour
{
    //破防猎物的材质
    public GameObject pofangcaizhi1;
    /// <summary>
    /// Both material objects are always switched on and off together and faded through their
    /// material's _Alpha property toward 0.2. In the attack1 to attack4 cases pofangcaizhi1 (above)
    /// fades only while zhuangtai.shijianzanting is 1 and is otherwise held at 0, while this one
    /// fades either way.
    /// </summary>
    public GameObject pofangcaizhi2;
    /// <summary>
    /// If this prefab is left unassigned in the inspector, Start loads it from Resources at
    /// texiao/torvero_Ghost before creating the instance.
    /// </summary>
    public GameObject Ghost;
    /// <summary>
    /// The live instance made in Start, parented to this character. Every Phantom_Start call in
    /// Update goes through it, so Start must have run before any attack2, duoshan_you or
    /// duoshan_zuo window is reached.
    /// </summary>
    public GameObject ghostcc;
    //检测是否要触发表演
    private bool chufa = false;
    //枪刺圆形攻击光效预设
    public GameObject gongji1;
    //枪刺圆形攻击光效目标位置
    public GameObject gongji1_1target;
    /// <summary>
    /// Each of attack1's five spawn windows uses its own target in order, 1 to 5. Only the spawn
    /// position is read from a target; the rotation comes from the character plus a fixed euler
    /// offset.
    /// </summary>
    public GameObject gongji1_2target;
    public GameObject gongji1_3target;
    public GameObject gongji1_4target;
    public GameObject gongji1_5target;
    /// <summary>
    /// Prefab spawned only in attack1's fifth window (2.25 to 2.40 s), in place of gongji1.
    /// </summary>
    public GameObject gongji1_2;
    //枪刺直线攻击光效预设
    public GameObject gongji2;
    //拳头攻击光效预设
    public GameObject gongji3_1;
    /// <summary>
    /// gongji3_1 above is a scene object shown while gongji03 is between 1.40 and 4.20 s. This
    /// prefab is spawned once per pass through 4.80 to 5.00 s, one unit above the character.
    /// </summary>
    public GameObject gongji3_2;
    //拳头攻击冲击波
    public GameObject gongji3target;
    //lv4攻击，定格光效
    public GameObject gongji4;
    //拳头攻击冲击波
    public GameObject gongji4target;
    //防反光效
    public GameObject fangfan;
    //士郎剑投射保护罩
    public GameObject shibei;
    //士郎剑投射保护罩
    public GameObject shibeitarget;
    //分身爆点光效
    public GameObject fenshentexiao;
    //重生光环
    public GameObject zishajingyuan;
    /// <summary>
    /// Each yaoluN is paired with dapaoN. During huixue, once yaoluN tests false (destroyed or
    /// never assigned), dapaoN is deactivated. When all three dapao are inactive, the huixue branch
    /// ends.
    /// </summary>
    public GameObject yaolu1;
    public GameObject dapao1;
    public GameObject yaolu2;
    public GameObject dapao2;
    public GameObject yaolu3;
    public GameObject dapao3;
    /// <summary>
    /// Shown from 0.58 s into huixue with glow and alpha held at 0, eased up after 3.5 s, and
    /// hidden again by either huixue exit.
    /// </summary>
    public GameObject jiejie;
    //土地
    public GameObject[] dizi;
    /// <summary>
    /// Only the x and z of these targets are used. Each yaolu keeps its own height when it is
    /// moved.
    /// </summary>
    public GameObject yaolutarget1;
    public GameObject yaolutarget2;
    public GameObject yaolutarget3;
    /// <summary>
    /// Seconds spent in the huixue attack. It is private and only the huixue case writes it, always
    /// by adding Time.deltaTime, so every huixue window is measured from the first huixue frame
    /// this component saw.
    /// </summary>
    private float jiejietime;
    //body object
    private Transform[] trancc;
    /// <summary>
    /// Scratch rotation shared by every spawn. Its eulerAngles are overwritten just before each
    /// Instantiate that uses it, so no value carries over between spawns.
    /// </summary>
    private Quaternion cc = new Quaternion();
    /// <summary>
    /// Finds the "Bip01 Spine1" bone and hands it to TorveroCaozuo. If several children share that
    /// name, the last one found wins. If none matches, the field is left as it was.
    /// </summary>
    void Start()
    {
        // With no argument, GetComponentsInChildren returns only active objects, so a spine bone
        // whose object is inactive at Start is not found.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (var xxx in trancc)
        {
            if (xxx.gameObject.name == "Bip01 Spine1")
            {
                // TorveroCaozuo is looked up only when a name matches. A missing TorveroCaozuo
                // therefore only fails here if the bone exists.
                gameObject.GetComponent<TorveroCaozuo>().Bip01_Spine1 = xxx;
            }
        }
        // Unity's bool test on Ghost is false both when the field is unassigned and when it points
        // to a destroyed object. In either case the resource is loaded.
        if (!Ghost)
        {
            Ghost = Resources.Load("texiao/torvero_Ghost") as GameObject;
        }
        // The ghost is created at the character's current world position and rotation. Parenting
        // it on the next line keeps that world pose, and from then on it moves with the character.
        ghostcc = Instantiate(Ghost, gameObject.transform.position, gameObject.transform.rotation);
        ghostcc.transform.parent = gameObject.transform;
        // Phantom is told which model it belongs to before any Phantom_Start call can reach it
        // from Update.
        ghostcc.GetComponent<Phantom>().MainModel = gameObject;
    }
    //攻击特效
    void Update()
    {
        //时间零
        if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 || gameObject.GetComponent<TorveroCaozuo>().zhonglei == 50)
        {
            // Reset block for modes 5 and 50. Outside the attack state it hides both faded
            // materials and sets their alpha to 0, so the next fade starts from zero. It also
            // hides gongji2 and gongji3_1.
            if (gameObject.GetComponent<TorveroAnimation>().state != TorveroAnimation.Hero_State.attack)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                gongji2.SetActive(false);
                gongji3_1.SetActive(false);
            }
            else
            {
                // During an attack the materials are cleared unless the attack is one of the seven
                // listed here. This mode also exempts fenshen, unlike modes 6 and 0 below. The
                // switch further down runs later in the same frame, so whatever it writes for the
                // current attack is what stays at frame end.
                if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.zhaohuan1 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.fenshen)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                }
                // gongji2 belongs only to the three attack2 variants and gongji3_1 only to
                // attack3. Any other attack switches them off here.
                if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1
                && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2
                && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3)
                {
                    gongji2.SetActive(false);
                }
                if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3)
                {
                    gongji3_1.SetActive(false);
                }
            }
        }
            //时间亦可赛艇
            else if(gameObject.GetComponent<TorveroCaozuo>().zhonglei==6)
            {
                // Mode 6 uses the same checks as modes 5 and 50 but does not exempt fenshen. In
                // fenshen the materials are hidden here and then switched back on by the fenshen
                // case later in the frame.
                if (gameObject.GetComponent<TorveroAnimation>().state != TorveroAnimation.Hero_State.attack)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    gongji2.SetActive(false);
                    gongji3_1.SetActive(false);
                }
                else
                {
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.zhaohuan1 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3)
                    {
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    }
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1
                    && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2
                    && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3)
                    {
                        gongji2.SetActive(false);
                    }
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3)
                    {
                        gongji3_1.SetActive(false);
                    }
                }
            }
            //无
            else if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 0)
            {
                // Mode 0 repeats mode 6 exactly. If zhonglei holds any value other than 0, 5, 6 or
                // 50, no reset block runs and the effect objects keep their last state.
                if (gameObject.GetComponent<TorveroAnimation>().state != TorveroAnimation.Hero_State.attack)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    gongji2.SetActive(false);
                    gongji3_1.SetActive(false);
                }
                else
                {
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.zhaohuan1 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1 &&
                    gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2 &&
                gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3)
                    {
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    }
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1
                    && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2
                    && gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3)
                    {
                        gongji2.SetActive(false);
                    }
                    if (gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3)
                    {
                        gongji3_1.SetActive(false);
                    }
                }
            }
        // Per-attack effects run only in the attack state. Each case reads its clip's time in
        // seconds through the legacy Animation component, so the named clip must exist on this
        // object or the indexer returns null.
        if (gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<TorveroAttack>().state)
            {
                // Timeline for huixue, measured in seconds of jiejietime. From 0 to 0.8 s the
                // character faces the camera. From 0.8 to 1.5 s the yaolu are placed. From 0.58 to
                // 3.5 s the barrier is shown but hidden by zero alpha. After 3.5 s the barrier
                // fades in and life regenerates. From 6.5 to 7.3 s the dizi are shown. The two
                // exit checks run on every frame.
                case TorveroAttack.Hero_Attack.huixue:
                    jiejietime += Time.deltaTime;
                    if (jiejietime < 0.8f)
                    {
                        // Camera.main is the camera tagged MainCamera. LookAt can tilt the
                        // character, so the next line keeps only the yaw by zeroing the x and z
                        // euler angles.
                        gameObject.transform.LookAt(Camera.main.gameObject.transform);
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    }
                    if (jiejietime > 0.8f && jiejietime < 1.5f)
                    {
                        // This repeats every frame in the window, so a target that moves during it
                        // is followed. Each yaolu keeps its own y and is then activated.
                        yaolu1.transform.position = new Vector3(yaolutarget1.transform.position.x, yaolu1.transform.position.y, yaolutarget1.transform.position.z);
                        yaolu2.transform.position = new Vector3(yaolutarget2.transform.position.x, yaolu2.transform.position.y, yaolutarget2.transform.position.z);
                        yaolu3.transform.position = new Vector3(yaolutarget3.transform.position.x, yaolu3.transform.position.y, yaolutarget3.transform.position.z);
                        yaolu1.SetActive(true);
                        yaolu2.SetActive(true);
                        yaolu3.SetActive(true);
                    }
                    // This window starts before the camera-facing one ends, so from 0.58 to 0.8 s
                    // both apply. Glow and alpha are forced to 0 on every frame until 3.5 s, which
                    // gives the fade after 3.5 s a known start.
                    if (jiejietime > 0.58f && jiejietime < 3.5f)
                    {
                        this.jiejie.SetActive(true);
                        this.jiejie.GetComponent<Renderer>().material.SetFloat("_GlowStrength", 0);
                        this.jiejie.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    }
                    if (jiejietime > 3.5f)
                    {
                        // Lerp uses t = deltaTime × 0.1. At 50 fps t is 0.002, so from zero the
                        // glow rises by 0.2 × 0.002 = 0.0004 and the alpha by 0.13 × 0.002 =
                        // 0.00026 on the first frame. Both then creep toward 0.2 and 0.13.
                        this.jiejie.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(this.jiejie.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.2f, Time.deltaTime * 0.1f));
                        this.jiejie.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(this.jiejie.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.13f, Time.deltaTime * 0.1f));
                        // Life regenerates at 58.8 per second only while it is below 1600. On hard
                        // 6 another 25.8 per second is added with no cap. For example, at 1500 on
                        // hard 6 the combined 84.6 per second reaches the 1588 exit in about 1.04
                        // s.
                        if (gameObject.GetComponent<TorveroHit>().life < 1600)
                        {
                            gameObject.GetComponent<TorveroHit>().life += Time.deltaTime * 58.8f;
                        }
                        if (zhuangtai.hard == 6)
                        {
                            gameObject.GetComponent<TorveroHit>().life += Time.deltaTime * 25.8f;
                        }
                    }
                    if (jiejietime > 6.5f && jiejietime < 7.3f)
                    {
                        // Shown on every frame of the window. Null or destroyed entries are
                        // skipped, so the array may contain gaps.
                        for (int i = 0; i < dizi.Length; i++)
                        {
                            if (dizi[i])
                            {
                                dizi[i].SetActive(true);
                            }
                        }
                    }
                    // A yaolu tests false once it is destroyed. Its dapao is then deactivated, and
                    // that feeds the all-inactive exit below.
                    if (!yaolu1)
                    {
                        dapao1.SetActive(false);
                    }
                    if (!yaolu2)
                    {
                        dapao2.SetActive(false);
                    }
                    if (!yaolu3)
                    {
                        dapao3.SetActive(false);
                    }
                    // Exit when all three dapao are inactive, whatever made them so. Mode becomes
                    // 5, the animation state becomes hit, Houzihit10 is called and z is set to 6.
                    // Because this check runs on every huixue frame, dapao that are already
                    // inactive end the branch on its first frame.
                    if ((dapao1.activeSelf == false) && (dapao2.activeSelf == false) && (dapao3.activeSelf == false))
                    {
                        gameObject.GetComponent<TorveroCaozuo>().zhonglei = 5;
                        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
                        gameObject.GetComponent<TorveroHit>().Houzihit10();
                        gameObject.GetComponent<TorveroHit>().z = 6;
                        this.jiejie.SetActive(false);
                    }
                    // Exit by life, at 12 below the 1600 regeneration cap. It calls Houzihit3,
                    // sets z to 1 and sets the life of each remaining yaolu's YaoluHit to 0. Both
                    // exits can fire in one frame, and then this one runs second, so z ends as 1.
                    if (gameObject.GetComponent<TorveroHit>().life >= 1588)
                    {
                        gameObject.GetComponent<TorveroCaozuo>().zhonglei = 5;
                        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
                        gameObject.GetComponent<TorveroHit>().Houzihit3();
                        gameObject.GetComponent<TorveroHit>().z = 1;
                        this.jiejie.SetActive(false);
                        if (yaolu1)
                        {
                            yaolu1.GetComponent<YaoluHit>().life = 0;
                        }
                        if (yaolu2)
                        {
                            yaolu2.GetComponent<YaoluHit>().life = 0;
                        }
                        if (yaolu3)
                        {
                            yaolu3.GetComponent<YaoluHit>().life = 0;
                        }
                    }
                    break;
                // Materials fade in while zhaohuan is between 0 and 5.2 s. A single event between
                // 2.2 and 2.4 s then removes the character from play.
                case TorveroAttack.Hero_Attack.zisha:
                    //施放魔术使用
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0 && gameObject.GetComponent<Animation>()["zhaohuan"].time < 5.2f)
                    {
                        // With t = deltaTime × 3, at 60 fps t is 0.05. From zero, alpha becomes
                        // 0.01, then 0.0195, and so on, approaching 0.2 without passing it.
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // The one-shot spawns the split effect one unit above the character, shakes
                    // the camera and opens the ring targeted at TorveroCaozuo.benti. It then
                    // zeroes life, moves the object far away and deactivates it. Unity calls no
                    // Update on an inactive object, so this branch does not run again until the
                    // object is reactivated.
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 2.2f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 2.4f && !chufa)
                    {
                        chufa = true;
                        Quaternion rot1 = transform.rotation;
                        // Multiplying by Quaternion.Euler of a zero vector leaves rot1 equal to
                        // transform.rotation, so cc ends as the character's own rotation.
                        rot1 = rot1 * Quaternion.Euler(new Vector3(0, 0, 0));
                        cc.eulerAngles = rot1.eulerAngles; ;
                        GameObject obj1 = Instantiate(fenshentexiao, transform.position + new Vector3(0f, 1f, 0f), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.20f, 7f);
                        //重生光环特效
                        zishajingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<TorveroCaozuo>().benti;
                        zishajingyuan.GetComponent<jinghua_open>().open();

                        gameObject.GetComponent<TorveroHit>().life = 0;
                        gameObject.transform.position = new Vector3(10000, -10000, 100000);
                        gameObject.SetActive(false);
                    }
                    else
                    {
                        // The latch is cleared only strictly outside the window. At exactly 2.2 or
                        // 2.4 s it is neither set nor cleared.
                        if (gameObject.GetComponent<Animation>()["zhaohuan"].time < 2.2f || gameObject.GetComponent<Animation>()["zhaohuan"].time > 2.4f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same material fade and 2.2 to 2.4 s split effect as zisha, but the character
                // stays in play. Between 3.2 and 3.35 s the TorveroCaozuo.fenshen clone is brought
                // out.
                case TorveroAttack.Hero_Attack.fenshen:
                    //施放魔术使用
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0 && gameObject.GetComponent<Animation>()["zhaohuan"].time < 5.2f)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 2.2f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 2.4f && !chufa)
                    {
                        chufa = true;
                        Quaternion rot1 = transform.rotation;
                        rot1 = rot1 * Quaternion.Euler(new Vector3(0, 0, 0));
                        cc.eulerAngles = rot1.eulerAngles; ;
                        GameObject obj1 = Instantiate(fenshentexiao, transform.position + new Vector3(0f, 1f, 0f), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.20f, 7f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["zhaohuan"].time < 2.2f || gameObject.GetComponent<Animation>()["zhaohuan"].time > 2.4f)
                        {
                            chufa = false;
                        }
                    }
                    // This block has no chufa guard, so it runs on every frame of the 0.15 s
                    // window, about 9 frames at 60 fps. On each of them it forces the clone into
                    // attack2_3, moves its gongji02_5 clip to 0.6 s, and resets its life and pose.
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 3.2f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 3.35f)
                    {
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.SetActive(true);
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_3;
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<Animation>()["gongji02_5"].time = 0.6f;
                        // Clone life depends on difficulty: hard 1 or 2 gives 230, hard 3 or 4
                        // gives 270, and hard 5 or 6 gives 350. Any other value leaves the clone's
                        // life unchanged.
                        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                        {
                            gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<TorveroHit>().life = 230f;
                        }
                        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<TorveroHit>().life = 270f;
                        }
                        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                        {
                            gameObject.GetComponent<TorveroCaozuo>().fenshen.GetComponent<TorveroHit>().life = 350;
                        }
                        // The forward term is multiplied by 0, so the clone is placed at the
                        // character's position raised 0.5 on y, with the same euler angles.
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.transform.position = gameObject.transform.position + gameObject.transform.forward * (0f) + new Vector3(0, 0.5f, 0);
                        gameObject.GetComponent<TorveroCaozuo>().fenshen.transform.eulerAngles = gameObject.transform.eulerAngles;
                    }
                    break;
                // Materials fade while zhaohuan is between 0 and 3.2 s. The shield is placed at
                // shibeitarget and shown once per pass through 0.25 to 0.40 s.
                case TorveroAttack.Hero_Attack.zhaohuan1:
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0 && gameObject.GetComponent<Animation>()["zhaohuan"].time < 3.2f)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0.25f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.40f && !chufa)
                    {
                        chufa = true;
                        shibei.transform.position = shibeitarget.transform.position;
                        shibei.SetActive(true);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.25f || gameObject.GetComponent<Animation>()["zhaohuan"].time > 0.4f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Uses the mubei clip instead of zhaohuan and has no material fade. Because
                // zhaohuan2 is not exempt in the reset blocks, the materials stay off here. The
                // shield appears once per pass through 0.65 to 0.80 s.
                case TorveroAttack.Hero_Attack.zhaohuan2:
                    if (gameObject.GetComponent<Animation>()["mubei"].time > 0.65f && gameObject.GetComponent<Animation>()["mubei"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        shibei.transform.position = shibeitarget.transform.position;
                        shibei.SetActive(true);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["mubei"].time < 0.65f || gameObject.GetComponent<Animation>()["mubei"].time > 0.8f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Materials are shown until gongji01 reaches 2.5 s. Five separate windows each
                // spawn one effect, and the latch is cleared in the gaps between them.
                case TorveroAttack.Hero_Attack.attack1:
                    if (gameObject.GetComponent<Animation>()["gongji01"].time < 2.50f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // The spawn rotation is the character's euler angles plus a fixed offset. For
                    // example, at euler (0, 30, 0) this first window gives (6, −90, 312) and the
                    // second gives (0, −150, 98).
                    if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(6, -120, 312f);
                        cc.eulerAngles = rot1;
                        GameObject obj1 = Instantiate(gongji1, gongji1_1target.transform.position + new Vector3(0, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.80f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.95f && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(0, -180, 98);
                        cc.eulerAngles = rot1;
                        GameObject obj1 = Instantiate(gongji1, gongji1_2target.transform.position + new Vector3(0, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.15f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.30f && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(355, -200, 147f);
                        cc.eulerAngles = rot1;
                        GameObject obj1 = Instantiate(gongji1, gongji1_3target.transform.position + new Vector3(0, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.55f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.70f && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(337f, -200, 342f);
                        cc.eulerAngles = rot1;
                        GameObject obj1 = Instantiate(gongji1, gongji1_4target.transform.position + new Vector3(0, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.25f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.40f && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(0, -200, 0);
                        cc.eulerAngles = rot1;
                        // The fifth window uses gongji1_2 rather than gongji1, at the fifth
                        // target.
                        GameObject obj1 = Instantiate(gongji1_2, gongji1_5target.transform.position + new Vector3(0, 0f, 0), cc);
                    }
                    else
                    {
                        // The latch is cleared before the first window, in each gap and after the
                        // last window. Each window fires once only if at least one frame lands in
                        // the gap before it. The shortest gaps are 0.2 s, so a frame step longer
                        // than that would skip the next spawn.
                        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.45f ||
                        (gameObject.GetComponent<Animation>()["gongji01"].time > 0.60f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.80f) ||
                        (gameObject.GetComponent<Animation>()["gongji01"].time > 0.95f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.15f) ||
                        (gameObject.GetComponent<Animation>()["gongji01"].time > 1.30f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.55f) ||
                        (gameObject.GetComponent<Animation>()["gongji01"].time > 1.70f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.25f) ||
                        gameObject.GetComponent<Animation>()["gongji01"].time > 2.40f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Materials are shown until gongji02_1 reaches 1.0 s. The line effect gongji2 is
                // shown on every frame from 0.65 to 1.10 s, and three afterimages plus a camera
                // shake are started once in the same window.
                case TorveroAttack.Hero_Attack.attack2_1:
                    if (gameObject.GetComponent<Animation>()["gongji02_1"].time < 1.0f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_1"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_1"].time < 1.10f)
                    {
                        gongji2.SetActive(true);
                    }
                    else
                    {
                        gongji2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_1"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_1"].time < 1.10f && !chufa)
                    {
                        chufa = true;
                        // The three afterimages differ in their numeric arguments and in their z
                        // offset of −3, −2 and −1. How those arguments are used is decided by
                        // Phantom.
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_1", 0.4f, 0.1f, 0.2f, false, true, new Vector3(0f, 0f, -3f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_1", 0.6f, 0.09f, 0.2f, false, true, new Vector3(0f, 0f, -2f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_1", 0.8f, 0.08f, 0.2f, false, true, new Vector3(0f, 0f, -1f), 0);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.40f, 5f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji02_1"].time < 0.65f || gameObject.GetComponent<Animation>()["gongji02_1"].time > 1.10f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same timings and effects as attack2_1, driven by the gongji02_2 clip.
                case TorveroAttack.Hero_Attack.attack2_2:
                    if (gameObject.GetComponent<Animation>()["gongji02_2"].time < 1.0f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_2"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_2"].time < 1.10f)
                    {
                        gongji2.SetActive(true);
                    }
                    else
                    {
                        gongji2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_2"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_2"].time < 1.10f && !chufa)
                    {
                        chufa = true;
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_2", 0.4f, 0.1f, 0.2f, false, true, new Vector3(0f, 0f, -3f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_2", 0.6f, 0.09f, 0.2f, false, true, new Vector3(0f, 0f, -2f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_2", 0.8f, 0.08f, 0.2f, false, true, new Vector3(0f, 0f, -1f), 0);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.40f, 5f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji02_2"].time < 0.65f || gameObject.GetComponent<Animation>()["gongji02_2"].time > 1.10f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Same pattern again on the gongji02_5 clip. This is the attack the fenshen case
                // forces onto the clone, starting its clip at 0.6 s, just before the 0.65 s
                // window.
                case TorveroAttack.Hero_Attack.attack2_3:
                    if (gameObject.GetComponent<Animation>()["gongji02_5"].time < 1.0f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_5"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_5"].time < 1.10f)
                    {
                        gongji2.SetActive(true);
                    }
                    else
                    {
                        gongji2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji02_5"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02_5"].time < 1.10f && !chufa)
                    {
                        chufa = true;
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_5", 0.4f, 0.1f, 0.2f, false, true, new Vector3(0f, 0f, -3f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_5", 0.6f, 0.09f, 0.2f, false, true, new Vector3(0f, 0f, -2f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("gongji02_5", 0.8f, 0.08f, 0.2f, false, true, new Vector3(0f, 0f, -1f), 0);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.40f, 5f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji02_5"].time < 0.65f || gameObject.GetComponent<Animation>()["gongji02_5"].time > 1.10f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Materials stay until gongji03 reaches 5.2 s. gongji3_1 is held on from 1.4 to
                // 4.2 s, and the shockwave spawns once between 4.8 and 5.0 s.
                case TorveroAttack.Hero_Attack.attack3:
                    if (gameObject.GetComponent<Animation>()["gongji03"].time < 5.20f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));

                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.40f && gameObject.GetComponent<Animation>()["gongji03"].time < 4.20f)
                    {
                        gongji3_1.SetActive(true);
                    }
                    else
                    {
                        gongji3_1.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 4.80f && gameObject.GetComponent<Animation>()["gongji03"].time < 5.0F && !chufa)
                    {
                        chufa = true;
                        Quaternion rot1 = transform.rotation;
                        rot1 = rot1 * Quaternion.Euler(new Vector3(0, 0, 0));
                        cc.eulerAngles = rot1.eulerAngles; ;
                        GameObject obj1 = Instantiate(gongji3_2, transform.position + new Vector3(0f, 1f, 0f), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.20f, 7f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji03"].time < 4.80f || gameObject.GetComponent<Animation>()["gongji03"].time > 5.0F)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Three windows are chained through nested else branches. At 1.10 to 1.25 s one
                // effect spawns with +45 roll, at 1.40 to 1.55 s one with −40 roll, and at 2.10 to
                // 2.25 s both spawn. Each spawn also shakes the camera.
                case TorveroAttack.Hero_Attack.attack4:
                    if (gameObject.GetComponent<Animation>()["gongji04"].time < 2.50f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.10f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.25F && !chufa)
                    {
                        chufa = true;
                        Vector3 rot1 = transform.rotation.eulerAngles;
                        rot1 += new Vector3(0, 0, 45);
                        cc.eulerAngles = rot1;
                        GameObject obj1 = Instantiate(gongji4, transform.position + new Vector3(0f, 1.5f, 0f), cc);
                        // The spawned effect's HouziQuantou.guai object has its own
                        // HouziQuantou.guai set to this character. The spawned prefab must
                        // therefore already reference an object that carries HouziQuantou.
                        obj1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.50f, 7f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.40f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.55F && !chufa)
                        {
                            chufa = true;
                            Vector3 rot1 = transform.rotation.eulerAngles;
                            rot1 += new Vector3(0, 0, -40);
                            cc.eulerAngles = rot1;
                            GameObject obj1 = Instantiate(gongji4, transform.position + new Vector3(0f, 1.5f, 0f), cc);
                            obj1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.50f, 6f);
                        }
                        else
                        {
                            if (gameObject.GetComponent<Animation>()["gongji04"].time > 2.10f && gameObject.GetComponent<Animation>()["gongji04"].time < 2.25F && !chufa)
                            {
                                chufa = true;
                                Vector3 rot1 = transform.rotation.eulerAngles;
                                rot1 += new Vector3(0, 0, -40);
                                cc.eulerAngles = rot1;
                                GameObject obj1 = Instantiate(gongji4, transform.position + new Vector3(0f, 1.5f, 0f), cc);
                                obj1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                                // rot1 is rebuilt from the transform, so the second spawn gets +45
                                // on the character's roll rather than +45 added on top of the −40.
                                rot1 = transform.rotation.eulerAngles;
                                rot1 += new Vector3(0, 0, 45);
                                cc.eulerAngles = rot1;
                                obj1 = Instantiate(gongji4, transform.position + new Vector3(0f, 1.5f, 0f), cc);
                                obj1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.20f, 7f);
                            }
                            else
                            {
                                if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.10f ||
                                (gameObject.GetComponent<Animation>()["gongji04"].time > 1.25f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.40f)
                                 || (gameObject.GetComponent<Animation>()["gongji04"].time > 1.55f && gameObject.GetComponent<Animation>()["gongji04"].time < 2.10f)
                                 || gameObject.GetComponent<Animation>()["gongji04"].time > 2.25f)
                                {
                                    chufa = false;
                                }
                            }
                        }
                    }
                    break;
                // Spawns the counter effect one unit below the character, with its rotation, once
                // per pass through 0.60 to 0.75 s of the fangfan clip.
                case TorveroAttack.Hero_Attack.fangfan:
                    if (gameObject.GetComponent<Animation>()["fangfan"].time > 0.60 && gameObject.GetComponent<Animation>()["fangfan"].time < 0.75 && !chufa)
                    {
                        chufa = true;
                        Quaternion rot1 = transform.rotation;
                        rot1 = rot1 * Quaternion.Euler(new Vector3(0, 0, 0));
                        cc.eulerAngles = rot1.eulerAngles; ;
                        GameObject obj1 = Instantiate(fangfan, transform.position + new Vector3(0, -1f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.20f, 6f);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["fangfan"].time < 0.60 || gameObject.GetComponent<Animation>()["fangfan"].time > 0.75)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Three afterimages start once between 0.10 and 0.30 s of the clip, offset along x
                // by 0.5, 1 and 1.5.
                case TorveroAttack.Hero_Attack.duoshan_you:
                    if (gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.10 && gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.30 && !chufa)
                    {
                        chufa = true;
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_you", 0.5f, 0.1f, 0.2f, false, true, new Vector3(0.5f, 0f, 0f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_you", 0.3f, 0.09f, 0.2f, false, true, new Vector3(1f, 0f, 0f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_you", 0.1f, 0.08f, 0.2f, false, true, new Vector3(1.5f, 0f, 0f), 0);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.10 || gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.30)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Mirror of duoshan_you, with x offsets of −0.5, −1 and −1.5.
                case TorveroAttack.Hero_Attack.duoshan_zuo:
                    if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.10 && gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.30 && !chufa)
                    {
                        chufa = true;
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_zuo", 0.5f, 0.1f, 0.2f, false, true, new Vector3(-0.5f, 0f, 0f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_zuo", 0.3f, 0.09f, 0.2f, false, true, new Vector3(-1f, 0f, 0f), 0);
                        ghostcc.GetComponent<Phantom>().Phantom_Start("duoshan_zuo", 0.1f, 0.08f, 0.2f, false, true, new Vector3(-1.5f, 0f, 0f), 0);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.10 || gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.30)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Reads the kongzhongzhengtuo clip. It only sets and clears the latch and creates
                // no effect.
                case TorveroAttack.Hero_Attack.houkongfan:
                    if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.10 && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.30 && !chufa)
                    {
                        chufa = true;
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.10 || gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.30)
                        {
                            chufa = false;
                        }
                    }
                    break;
                // Like houkongfan, it only sets and clears the latch, here from the qiankongfan
                // clip.
                case TorveroAttack.Hero_Attack.qiankongfan:
                    if (gameObject.GetComponent<Animation>()["qiankongfan"].time > 0.10 && gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.30 && !chufa)
                    {
                        chufa = true;
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.10 || gameObject.GetComponent<Animation>()["qiankongfan"].time > 0.30)
                        {
                            chufa = false;
                        }
                    }
                    break;
            }
        }
    }
}
