/*
 * Makes a scene object breakable by trigger colliders with listed names. Start caches the
 * renderer's red channel, finds the target object if none is assigned, puts the rigidbody to
 * sleep, and replaces jinghua_obj with a Resources prefab chosen by its name, adjusting
 * jinghua_num to match. Update keeps the rigidbody awake only within 38 units of target and fades
 * a flashed colour back. OnTriggerEnter filters each contact by collider name and by the boss,
 * baoxiang, shibei and jiejie flags. It then either calls Broke at once or spends life and spawns
 * dust. Broke spawns the broken model, smoke and pickups, then destroys this object.
 */
using DG.Tweening;
using UnityEngine;

public partial class Broken : MonoBehaviour {
    // 创建一个名为Broken的类，继承自MonoBehaviour。
    public bool chuanpd;

    public bool lookat; // lookat为布尔类型，表示是否让target看向该物体。

    public bool baoxiang; // baoxiang是一个布尔类型的变量

    public bool shibei; // "shibei"是一个布尔类型的变量

    /// <summary>
    /// Vertical offset added to this object's position for the smoke spawned in Broke and for the
    /// posuifenmo effect spawned on a hit that does not break.
    /// </summary>
    public float posy;

    /// <summary>
    /// Prefab spawned in Broke at this object's position; it must carry BrokenForce, because fuzi
    /// is set on it right after spawning.
    /// </summary>
    public GameObject obj_broke; // obj_broke是一个游戏物体对象

    public GameObject smoke; // 名为smoke的游戏物体

    public GameObject posuifenmo;

    /// <summary>
    /// Only whether it is null is read: with baoxiang set, a non-null value enables the one-time
    /// shuaguai activation and destoryobj removal in Broke.
    /// </summary>
    public GameObject wupin;

    public GameObject shuaguai;

    public GameObject destoryobj; // gameObject 变量 destoryobj

    /// <summary>
    /// Read once in Start; Update treats it as the resting grey level and fades any brighter colour
    /// back down to it.
    /// </summary>
    private float colorr; // colorr代表R通道的颜色值

    private MeshCollider[] meshpengzhuang; // 声明了一个名为meshpengzhuang的MeshCollider数组
    public bool diaoyouheng;

    public GameObject jinghua_obj;

    private GameObject youhengshi;

    /// <summary>
    /// Number of jinghua_obj copies Broke spawns; Start may override the Inspector value depending
    /// on the prefab's name.
    /// </summary>
    public int jinghua_num;

    /// <summary>
    /// Scale for the random pickup offsets in Broke, so 0 stacks every pickup on this object's
    /// position.
    /// </summary>
    public float jinghua_dis;

    /// <summary>
    /// If null, Start looks up an object named target. Update, Broke and lookat all use it, and
    /// Broke also needs its MouseLookcc component.
    /// </summary>
    public GameObject target; // target是一个游戏对象变量

    private float timeccyouhua;

    private float suijiyouhua;

    private float timeliang;

    private float goutime; // goutime存储了一个浮点数类型的变量

    private int gounum;

    /// <summary>
    /// Becomes 1 the first time Broke handles wupin, so shuaguai and destoryobj are acted on only
    /// once.
    /// </summary>
    private int wupindiao; // wupindiao是一个整型变量

    public bool boss;

    public bool jiejie;

    /// <summary>
    /// Hits left before a baoxiang or shibei object breaks. The contact after life reaches 0 calls
    /// Broke, so the default 16 at one point per hit breaks on the 17th.
    /// </summary>
    public int life;

    /// <summary>
    /// Set to 1 just before Broke. Destroy only takes effect at the end of the frame, so this stops
    /// later contacts in the same frame from breaking the object again.
    /// </summary>
    private int pdyh; // 声明pdyh变量
    Quaternion cc, cc_rotation;
    /// <summary>
    /// Added to this object's Euler angles to form the broken model's rotation; the constructor
    /// leaves it at zero.
    /// </summary>
    Vector3 brokejiaodu;

    /// <summary>
    /// Field initialisers for a MonoBehaviour; Unity serialisation then replaces public values such
    /// as life with the Inspector ones.
    /// </summary>
    public Broken() {
        life = 16; // 初始化生命值为16
        goutime = 4f; // 将goutime设置为4
        brokejiaodu = new Vector3(0f, 0f, 0f); // Vector3是一个结构体，用于存储三个浮点数。
        cc_rotation = default(Quaternion); // 正在获取Quaternion的默认值，并将结果赋给cc_rotation
        cc = default(Quaternion); // 使用Quaternion的默认值初始化cc变量
    }

    // 开始方法，在游戏启动时调用
    private void Start()
    {
        // Only baoxiang objects with a Renderer take part in the flash and fade, so colorr stays 0
        // for all others.
        if (baoxiang && (bool)base.gameObject.GetComponent<Renderer>()) // 如果baoxiang为真，且base.gameObject.GetComponent<Renderer>()存在
        {
            colorr = base.gameObject.GetComponent<Renderer>().material.color.r;
        }

        if (target == null) // 如果目标为空
        {
            target = GameObject.Find("target");
        }

        // Integer Random.Range excludes 100, so this gives 3.0 to 9.9 in steps of 0.1.
        suijiyouhua = UnityEngine.Random.Range(30, 100) * 0.1f;
        // The rigidbody starts asleep; Update decides every frame whether it should be awake.
        base.gameObject.GetComponent<Rigidbody>().Sleep(); // 睡眠游戏对象的刚体组件
        if (lookat) // 如果lookat为真
        {
            target.transform.LookAt(base.gameObject.transform.position); // 目标看向游戏对象的位置
        }

        // jinghua_obj must be assigned, because its name is read here. The names matched below are
        // swapped for Resources prefabs, and any other prefab is kept as assigned.
        if (jinghua_obj.name == "projectile02") // 如果jinghua_obj的名字是"projectile02"
        {
            // Values 9 to 99 pick diaoluo_jingyuan, a 91 in 100 chance; values 0 to 8 pick
            // diaoluo_jiaxue.
            if (UnityEngine.Random.Range(0, 100) > 8) // 如果随机数介于0到100之间，且大于8
            {
                jinghua_obj = Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
            }
            else
            {
                jinghua_obj = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
            }

            // Caps only this prefab's count: 60 becomes 30, while 50 stays 50.
            if (jinghua_num > 50) // 如果jinghua_num大于50
            {
                jinghua_num = 30; // 将jinghua_num设置为30
            }
        }
        else if (jinghua_obj.name == "projectile02_lv") // 如果jinghua_obj的名称是"projectile02_lv"
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject; // 将jinghua_obj设置为从Resources加载的对象
            jinghua_num = 20; // 将jinghua_num设置为20
        }
        else if (jinghua_obj.name == "projectile03_nuqi") // 如果jinghua_obj的名字是"projectile03_nuqi"
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_nuqi") as GameObject;
            jinghua_num = 20; // 将jinghua_num设置为20
            // Also makes Broke spawn one youhengshi pickup.
            diaoyouheng = true; // 设置diaoyouheng为真
        }
        else if (jinghua_obj.name.StartsWith("diaoluo_wu", System.StringComparison.Ordinal))
        {
            // The integer range has an exclusive max, so this gives 2 or 3 copies and replaces any
            // Inspector value.
            jinghua_num = UnityEngine.Random.Range(2, 4);
        }

        // Loaded for every object, because Broke uses it whenever diaoyouheng is set, including
        // when it is set in the Inspector.
        youhengshi = Resources.Load("diaoluo/diaoluo_youhengshi") as GameObject; // 设置youhengshi变量为从Resources文件夹加载的对象
    }
    private void Update() {
        timeccyouhua += Time.deltaTime; // 将timeccyouhua的值增加Time.deltaTime的时间
        // 1444 is 38 squared, so the rigidbody is awake only within 38 units of target; comparing
        // squared lengths avoids a square root.
        if (Vector3.SqrMagnitude(base.gameObject.transform.position - target.transform.position) <
            1444f) // Vector3.SqrMagnitude方法返回两个向量之间的平方距离
        {
            base.gameObject.GetComponent<Rigidbody>().WakeUp();
        }
        else
        {
            base.gameObject.GetComponent<Rigidbody>().Sleep();
        }

        if (baoxiang && (bool)base.gameObject.GetComponent<Renderer>()) // 如果baoxiang为真，且(bool)base.gameObject.GetComponent<Renderer>()存在

        {
            // After a flash, all three channels drop by 8 per second until red is no longer above
            // colorr, then snap to a grey of colorr with full alpha; a 0.6 excess fades in about
            // 0.075 s.
            if (base.gameObject.GetComponent<Renderer>().material.color.r >
                colorr) // 如果base.gameObject.GetComponent<Renderer>().material.color.r大于colorr
            {
                base.gameObject.GetComponent<Renderer>().material.color -= new Color(Time.deltaTime * 8f,
                    Time.deltaTime * 8f, Time.deltaTime * 8f, 0f);
            }
            else
            {
                base.gameObject.GetComponent<Renderer>().material.color = new Color(colorr, colorr, colorr, 1f);
            }
        }
    }

    // 声明一个名为Broke的方法，没有返回类型
    public void Broke() // 声明一个名为Broke的方法，该方法没有返回类型
    {
        // brokejiaodu is zero by default, so the broken model keeps this object's current
        // rotation.
        Vector3 vector = base.gameObject.transform.rotation.eulerAngles + brokejiaodu;
            cc_rotation.eulerAngles = vector; // 将cc_rotation的欧拉角设置为vector
        // These two named instances spawn their broken model 3.5 units lower; every other object
        // uses its own position.
        if (base.gameObject.name == "DG_ShiZhu01 (11)" || base.gameObject.name == "DG_ShiZhu01 (10)") // 如果base.gameObject的名称是"DG_ShiZhu01 (11)"或"DG_ShiZhu01 (10)"
        {
            GameObject gameObject =
                UnityEngine.Object.Instantiate(obj_broke, base.gameObject.transform.position + new Vector3(0f, -3.5f, 0f), cc_rotation); // 创建一个游戏物体，其位置为base.gameObject.transform.position加上一个新的三维向量(0f, -3.5f, 0f)，旋转为cc_rotation
            gameObject.GetComponent<BrokenForce>().fuzi =
                target.GetComponent<MouseLookcc>().person;
        }
        else
        {
            GameObject gameObject =
                UnityEngine.Object.Instantiate(obj_broke, base.gameObject.transform.position, cc_rotation);
            gameObject.GetComponent<BrokenForce>().fuzi =
                target.GetComponent<MouseLookcc>().person;
        }

        UnityEngine.Object.Instantiate(smoke, base.gameObject.transform.position + new Vector3(0f, posy, 0f),
            new Quaternion(0f, 0f, 0f, 0f));
        // Each pickup gets a random offset. Integer Range(-5,5) gives -5 to 4 and Range(2,7) gives
        // 2 to 6, each times jinghua_dis; with 0.5, a pickup lands 1 to 3 units up and -2.5 to 2
        // across.
        for (int i = 0; i < jinghua_num; i++) // 对于i小于jinghua_num的每个整数值
        {
            GameObject gameObject =
                UnityEngine.Object.Instantiate(jinghua_obj, base.gameObject.transform.position + new Vector3(
                    UnityEngine.Random.Range(-5, 5) * jinghua_dis,
                    UnityEngine.Random.Range(2, 7) * jinghua_dis, UnityEngine.Random.Range(-5, 5) * jinghua_dis),
                    base.gameObject.transform.rotation);
            gameObject.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 350),
                UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350));
            // Only pickups with jinghua_move get a target: the MouseLookcc person's transform
            // normally, or target itself when chuanpd is set.
            if ((bool)gameObject.GetComponent<jinghua_move>())
            {
                if (!chuanpd)
                {
                    gameObject.GetComponent<jinghua_move>().target =
                        target.GetComponent<MouseLookcc>().person.transform; // 设置目标为原始目标的人物变换。
                }
                else
                {
                    gameObject.GetComponent<jinghua_move>().target = target.gameObject.transform; // 设置gameObject的目标为target的变换
                }
            }
        }

        // One extra youhengshi pickup, placed by the same random offset rule.
        if (diaoyouheng) // 如果diaoyouheng为真
        {
            GameObject obj = UnityEngine.Object.Instantiate(youhengshi, base.gameObject.transform.position + new Vector3(
                UnityEngine.Random.Range(-5, 5) * jinghua_dis,
                UnityEngine.Random.Range(2, 7) * jinghua_dis, UnityEngine.Random.Range(-5, 5) * jinghua_dis),
                base.gameObject.transform.rotation);
        }

        // Runs only for baoxiang objects with wupin assigned; shuaguai and destoryobj are each
        // optional.
        if (wupin != null && baoxiang && wupindiao == 0) // 如果wupin不为空且baoxiang为真且wupindiao等于0
        {
            wupindiao = 1;
            if ((bool)shuaguai)
            {
                shuaguai.SetActive(true);
            }

            if ((bool)destoryobj)
            {
                UnityEngine.Object.Destroy(destoryobj);
            }
        }

        zhuangtai.fjjiansu = 1f; // 设置 zhuangtai 的 fjjiansu 为 1
        // Comes after all spawns, which read this object's transform; the object itself goes at
        // the end of the frame.
        UnityEngine.Object.Destroy(base.gameObject); // 销毁基础游戏对象
    }
    
    // 检查是否当前物体碰撞器与其他物体发生碰撞
    private void OnTriggerEnter(Collider other) // 声明一个名为OnTriggerEnter的方法，参数为Collider类型的other变量
    {
        if (pdyh == 1)
        {
            return;
        } // 如果pdyh等于1则返回

        // Non-boss objects pass through name filters and hit counting; boss objects skip to the
        // final branch and break at once on a smaller set of names.
        if (!boss) // 如果boss为false
        {
            // Range(0,100) < 40 matches 40 of the 100 values, so jian(Clone) contacts are ignored
            // 40% of the time.
            if (other.gameObject.name == "jian(Clone)" && UnityEngine.Random.Range(0, 100) < 40) // 如果other.gameObject的名称是"jian(Clone)"，并且在0到100之间的随机范围内小于40
            {
                return;
            }

            // These sources get the same 40% miss roll; they are also in the list below, so a
            // contact that survives the roll still counts.
            if (other.gameObject.name == "qishou1(Clone)" || other.gameObject.name == "qishou2" ||
                other.gameObject.name == "bing1(Clone)" || other.gameObject.name == "bing2(Clone)" ||
                other.gameObject.name == "bing3(Clone)" || other.gameObject.name == "huo1(Clone)" ||
                other.gameObject.name == "huo2(Clone)" || other.gameObject.name == "huo3") // 如果other.gameObject.name等于"qishou1(Clone)"，或"qishou2"，或"bing1(Clone)"，或"bing2(Clone)"，或"bing3(Clone)"，或"huo1(Clone)"，或"huo2(Clone)"，或"huo3"
            {
                if (UnityEngine.Random.Range(0, 100) < 40)
                {
                    return;
                }
            }

            // Only contacts named in this list can break or damage a non-boss object; wuqi_duoshan
            // counts only when baoxiang is false.
            if (other.gameObject.name == "wuqi_nan1" ||
                other.gameObject.name == "wuqi_nan2" ||
                other.gameObject.name == "jianqi1" ||
                other.gameObject.name == "hua_fangli" ||
                other.gameObject.name == "jian_huali1(Clone)" ||
                other.gameObject.name == "jian_konghuali1(Clone)" ||
                other.gameObject.name == "jian_zhongji(Clone)" ||
                other.gameObject.name == "jian_zhongji1(Clone)" ||
                other.gameObject.name == "jian(Clone)" ||
                other.gameObject.name == "qigong(Clone)" ||
                other.gameObject.name == "qishou1(Clone)" ||
                other.gameObject.name == "qishou2" ||
                other.gameObject.name == "bing1(Clone)" ||
                other.gameObject.name == "bing2(Clone)" ||
                other.gameObject.name == "bing3(Clone)" ||
                other.gameObject.name == "huo1(Clone)" ||
                other.gameObject.name == "huo2(Clone)" ||
                other.gameObject.name == "huo3" ||
                other.gameObject.name == "chuan_all" ||
                other.gameObject.name == "wuqi_hundun" ||
                other.gameObject.name == "jianqi_hundun" ||
                (other.gameObject.name == "wuqi_duoshan" && !baoxiang ||
                 other.gameObject.name == "Bip001 R Hand" || other.gameObject.name == "huoqiu" ||
                 other.gameObject.name == "Shadan_wuqi" ||
                 other.gameObject.name == "nuhou_wuqi" || other.gameObject.name == "jianqi_shadan" ||
                 other.gameObject.name == "Shixue_wuqi" ||
                 other.gameObject.name == "shixue_baofa" || other.gameObject.name == "SJ_wuqi" ||
                 other.gameObject.name == "Garrovel_wuqi" ||
                 other.gameObject.name == "tufu_wuqi" || other.gameObject.name == "xlx_wuqi" ||
                 other.gameObject.name == "gou_wuqi" ||
                 other.gameObject.name == "m_DXym001_wuqi" || other.gameObject.name == "Hf_wuqi" ||
                 other.gameObject.name == "wuqi_fangjin" ||
                 other.gameObject.name == "gongjian(Clone)"))
            {
                // For baoxiang objects while fjwuqi is 0, the hit is dropped with no damage in two
                // cases: zhuwuqipd is true and zhuangbei_zhuwuqi is 0, or zhuwuqipd is false and
                // zhuangbei_fuwuqi is 0.
                if (baoxiang && zhuangtai.fjwuqi == 0) // 如果baoxiang为真且zhuangtai.fjwuqi等于0
                {
                    if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi == 0) // 如果zhuangtai.zhuwuqipd为真且zhuangtai.zhuangbei_zhuwuqi等于0
                    {
                        return;
                    }

                    if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi == 0)
                    {
                        return;
                    }
                }

                // Objects that are neither baoxiang nor shibei ignore life and break on the first
                // valid contact, with a shake from shoubing_shake.
                if (!baoxiang && !shibei) // 如果baoxiang和shibei都为false
                {
                    pdyh = 1; // 将pdyh设置为1
                    Broke(); // 调用 Broke() 方法
                    shoubing_shake.Shake(base.gameObject, 1f, 0.2f);
                    // Only these sources advance achievement 10001 by 1.
                    if (other.gameObject.name == "wuqi_nan1" || other.gameObject.name == "wuqi_nan2" ||
                        other.gameObject.name == "jianqi1" ||
                        other.gameObject.name == "qishou1(Clone)" ||
                        other.gameObject.name == "wuqi_duoshan" && !baoxiang) // 如果other.gameObject.name等于"wuqi_nan1"或"wuqi_nan2"或"jianqi1"或"qishou1(Clone)"或"wuqi_duoshan"且baoxiang为false
                    {
                        ralretix.Achievement.IncreaseCurrent(10001, 1, true);
                    }
                }
                else if (life <= 0)
                {
                    // baoxiang and shibei objects break on a contact only after earlier contacts
                    // have brought life down to 0.
                    pdyh = 1;
                    Broke();
                }
                else
                {
                    if (baoxiang && (bool)base.gameObject.GetComponent<Renderer>())
                    {
                        // A hit without a break flashes a chest and spawns dust at the hit
                        // height.
                        base.gameObject.GetComponent<Renderer>().material.color =
                            new Color(colorr * 2.2f, colorr * 2.2f, colorr * 2.2f, 1f);
                    }

                    // posuifenmo spawns with this object's rotation, posy units above its
                    // position; the AudioSource is optional.
                    Vector3 vector = base.transform.rotation.eulerAngles + new Vector3(0f, 0f, 0f);
                    cc.eulerAngles = vector; // 将欧拉角设置为向量
                    UnityEngine.Object.Instantiate(posuifenmo, base.gameObject.transform.position + new Vector3(0f, posy, 0f),
                        cc);
                    if ((bool)base.gameObject.GetComponent<AudioSource>())
                    {
                        base.gameObject.GetComponent<AudioSource>().Play();
                    } // 如果base.gameObject.GetComponent中的AudioSource可用则播放
                }

                // jiejie objects lose life only while zhuangtai.qiboss is set and only from
                // wuqi_nan1; the flash and dust above still happen for other contacts.
                if (jiejie)
                {
                    if (!zhuangtai.qiboss)
                    {
                        return;
                    } // 如果zhuangtai.qiboss为false，则返回

                    if (other.gameObject.name != "wuqi_nan1")
                    {
                        return;
                    } // 如果other.gameObject.name不等于"wuqi_nan1"则返回
                }

                // Life lost per counted contact depends on zhuangtai.fjwuqi: 0 or 1 removes 1, any
                // other value removes 2, so 16 life lasts 16 or 8 contacts.
                if (zhuangtai.fjwuqi != 0 && zhuangtai.fjwuqi != 1) // 如果zhuangtai.fjwuqi不等于0且zhuangtai.fjwuqi不等于1
                {
                    life -= 2; // 将life减去2
                }

                if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 0) // 如果zhuangtai.fjwuqi等于1或0
                {
                    life--; // 将life减1
                }
            }
        }
        else if (other.gameObject.name == "wuqi_nan1" && zhuangtai.qiboss || other.gameObject.name == "Shixue_wuqi" ||
                 other.gameObject.name == "shixue_baofa" ||
                 other.gameObject.name == "Shadan_wuqi" && zhuangtai.cjname != "sence_fenjidi5" ||
                 other.gameObject.name == "nuhou_wuqi") // 如果other.gameObject.name等于"wuqi_nan1"并且zhuangtai.qiboss为真，或者other.gameObject.name等于"Shixue_wuqi"、"shixue_baofa"、"Shadan_wuqi"（并且zhuangtai.cjname不等于"sence_fenjidi5"）、"nuhou_wuqi"
        {
            // Reached only for boss objects, which have no life count. They break on Shixue_wuqi,
            // shixue_baofa or nuhou_wuqi, on wuqi_nan1 only while qiboss is set, and on
            // Shadan_wuqi unless cjname is sence_fenjidi5.
            pdyh = 1;
            Broke();
        }
    }
}
