/*
 * Moves men between two heights when the player presses the right trigger nearby, optionally in
 * step with a networked game. Start hides this object's own renderer, records the low height of
 * men and, when shangsheng is set, starts men raised. Each Update picks the player object from
 * zhuangtai.fjwuqi. Within about 2.18 units it sets the shared xuetiao_zhujue.jiaohuui flag, and a
 * trigger press sets kaimen. A set kaimen flips direction and starts menmove, which steps men
 * toward its end height with sound, camera shake and dust, then clears the flags and blocks input
 * for 1.58 s.
 */
using UnityEngine;
using ralretix;

public class yaogan_men : MonoBehaviour {
    // 声明C#有一个叫做yaogan_men的类，继承自MonoBehaviour
    public GameObject fj;

    private GameObject fj_obj;
    private GameObject fl_obj;

    public GameObject men;

    public GameObject chilun;

    public bool shengjiangtai;

    public GameObject tuigan;

    public GameObject chentu;

    /// <summary>
    /// Low local y of men; the raised height is gaodu plus gaoduadd.
    /// </summary>
    private float gaodu;

    /// <summary>
    /// Lift height: 4 by default, 20 when shengjiangtai is set.
    /// </summary>
    private float gaoduadd = 4f;
    /// <summary>
    /// Current direction: true means men is at, or heading to, the raised height. Each switch flips
    /// it before moving.
    /// </summary>
    public bool shangsheng;

    public bool lianwang;

    public bool net_open; // 如果该门是联网通道，此项为true时门打开，false时门关闭

    /// <summary>
    /// Switch request, set by the trigger press or by net_open in a networked game; cleared when
    /// movement ends.
    /// </summary>
    private bool kaimen;

    public bool menmove; // 如果门在移动，此项为true，else为false

    private bool jinrufanwei;

    private int duihuanum;

    /// <summary>
    /// Makes this object clear jiaohuui only on the frame the player leaves range, and leave the
    /// shared flag alone after that.
    /// </summary>
    private int uipd;

    /// <summary>
    /// Cooldown; while it is positive, Update returns right after choosing the player object.
    /// </summary>
    private float timepd;

    /// <summary>
    /// Time since movement started; used only when chilun is set.
    /// </summary>
    private float chiluntimecc;

    private void Start() // 声明一个名为Start的方法，不返回任何值
    {
        // Resets the shared donghuaspeed.chilun_close flag at load; the end of each chilun switch
        // then sets it to the new direction.
        donghuaspeed.chilun_close = false; // 将donghuaspeed.chilun_close的值设为false
        if (fj == null) // 如果fj对象为空
        {
            fj = GameObject.Find("fj");
        }

        // Whichever model field of PersonAttack_nan1 is set takes one role, and fj itself takes
        // the other.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model) // 如果fj对象的方力模型为真
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)

        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }

        base.GetComponent<Renderer>().enabled = false; // 通过base.GetComponent<Renderer>()引用的游戏对象，将其Renderer组件的enabled属性设置为false
        if (shengjiangtai) // 如果shengjiangtai为真
        {
            gaoduadd = 20f; // 将gaoduadd设置为20
        }

        // Without shangsheng, men starts low at its scene height. With it, the scene height still
        // becomes gaodu and men is lifted by gaoduadd, so the first switch lowers it.
        if (!shangsheng) // 如果shangsheng为false
        {
            if ((bool)men) // 如果men为真
            {
                gaodu = men.transform.localPosition.y; // 变量gaodu的值为men的localPosition的.y属性
            }
        }
        else
        {
            if ((bool)men)
            {
                gaodu = men.transform.localPosition.y; // 变量gaodu等于men的localPosition的y坐标值
                men.transform.localPosition = new Vector3(men.transform.localPosition.x, gaodu + gaoduadd,
                    men.transform.localPosition.z);
            }

            // Starting raised, tuigan shows the -58 angle that a raising switch also sets.
            tuigan.transform.localEulerAngles = new Vector3(-58f, 0f, 0f); // 将推杆的局部欧拉角度设置为（-58、0、0）
        }
    }

    private void Update() // 声明一个名为Update()的私有方法，该方法不返回任何值
    {
        // 如果使用网络游戏、联网状态和网络开门状态，并且门未打开，则执行以下操作：
        if (NetMgr.isNetGame && lianwang && net_open && !kaimen)
        {
            kaimen = true; // 设置 kaimen 为 true
        }

        // From here on, fj holds the active player object rather than the Inspector value.
        if (zhuangtai.fjwuqi == 4) // 如果zhuangtai中的fjwuqi等于4
        {
            if (fj != fl_obj) // 如果fj不等于fl_obj
            {
                fj = fl_obj; // 将fj设置为fl_obj
            }
        }
        else if (fj != fj_obj) // 如果fj不等于fj_obj
        {
            fj = fj_obj;
        }

        timepd -= Time.deltaTime; // 从timepd变量中减去自上一帧以来经过的时间
        if (timepd > 0f) // 如果timepd大于0f
        {
            return;
        }

        float sqrMagnitude = (fj.transform.position - base.gameObject.transform.position)
            .sqrMagnitude;
        // 4.7524004 is 2.18 squared, so the interaction range is 2.18 units.
        if (sqrMagnitude < 4.7524004f) // 如果sqrMagnitude小于4.7524004f
        {
            jinrufanwei = true; // 设置jinrufanwei为真
            // The flag is set only while idle; during a move it is cleared even in range.
            if (!kaimen && !menmove) // 如果kaimen不为真且menmove不为真
            {
                xuetiao_zhujue.jiaohuui = true; // 设置 xuetiao_zhujue 的 jiaohuui 为 true
            }
            else
            {
                xuetiao_zhujue.jiaohuui = false;
            }

            uipd = 1; // 将uipd设置为1
        }
        else
        {
            if (uipd == 1) // 如果uipd等于1
            {
                xuetiao_zhujue.jiaohuui = false;
                uipd = 0;
            }

            jinrufanwei = false;
        }

        if (jinrufanwei && !kaimen) // 如果jinrufanwei为真且kaimen为假
        {
            // A press counts only in range and while no switch is pending; JoyStickMapping may be
            // absent.
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
            {
                kaimen = true; // 设置 kaimen 为 true
            }
        }

        // Each switch flips shangsheng, sets tuigan to -58 when raising or 58 when lowering, and
        // seeks both sounds; in a linked networked game it also reports the switch through NetMgr.
        if (kaimen && !menmove) // 如果kaimen为真且menmove为假
        {
            if (NetMgr.isNetGame && lianwang) // 如果使用网络游戏和联网
            {
                NetMgr.Instance.Do_SwtichDoor(base.gameObject);
            }

            if (!shangsheng) // 如果shangsheng为false
            {
                tuigan.transform.localEulerAngles = new Vector3(-58f, 0f, 0f);
                tuigan.GetComponent<AudioSource>().Play();
                // Set after Play, so tuigan's sound plays from 62.58 s into its clip.
                tuigan.GetComponent<AudioSource>().time = 62.58f;
                base.gameObject.GetComponent<AudioSource>().time = 3f;
                menmove = true; // 设置menmove为true
                shangsheng = true; // 设置shangsheng为真
            }
            else
            {
                tuigan.transform.localEulerAngles = new Vector3(58f, 0f, 0f);
                tuigan.GetComponent<AudioSource>().Play();
                tuigan.GetComponent<AudioSource>().time = 62.58f;
                base.gameObject.GetComponent<AudioSource>().time = 3f;
                menmove = true; // 设置menmove为真
                shangsheng = false; // 设置shangsheng为假
            }
        }

        if (!menmove)
        {
            return;
        } // 如果menmove为假则返回

        if (shangsheng) // 如果shangsheng为真
        {
            if ((bool)men)
            {
                // Moves 1.5 units per second, or 7.5 with shengjiangtai; with the default lifts of
                // 4 and 20, both take about 2.7 s.
                if (men.transform.localPosition.y < gaodu + gaoduadd) // 如果men.transform.localPosition.y小于gaodu + gaoduadd
                {
                    if (!shengjiangtai)
                    {
                        men.transform.localPosition += new Vector3(0f, Time.deltaTime * 1.5f, 0f);
                    }
                    else
                    {
                        men.transform.localPosition +=
                            new Vector3(0f, Time.deltaTime * 1.5f * 5f, 0f);
                    }

                    // Restarts the sound at 3 s whenever it has stopped during the move.
                    if (!base.gameObject.GetComponent<AudioSource>().isPlaying) // 如果base.gameObject.GetComponent中的AudioSource不是正在播放的声音
                    {
                        base.gameObject.GetComponent<AudioSource>().Play();
                        base.gameObject.GetComponent<AudioSource>().time = 3f;
                    }

                    if ((bool)Camera.main.GetComponent<CameraShake>()) // 如果Camera.main.GetComponent<CameraShake>()存在
                    {
                        Camera.main.GetComponent<CameraShake>()
                            .Shake(base.gameObject, 1f, 2f);
                    }

                    if ((bool)chentu)
                    {
                        if (!chentu.GetComponent<ParticleSystem>().isPlaying)
                        {
                            chentu.GetComponent<ParticleSystem>().Play();
                        }
                    } // 如果chentu.GetComponent<ParticleSystem>().isPlaying为假，则播放chentu.GetComponent<ParticleSystem>()
                }
                else
                {
                    // On arrival: a 1.58 s cooldown, the dust stops, and the flags clear so the
                    // next press switches back.
                    timepd = 1.58f; // 将timepd设置为1.58f

                    if ((bool)chentu) // 如果chentu存在
                    {
                        if (chentu.GetComponent<ParticleSystem>().isPlaying) // 如果chentu.GetComponent中的粒子系统在播放中
                        {
                            chentu.GetComponent<ParticleSystem>().Stop();
                        }
                    }

                    kaimen = false; // 将kaimen设置为false
                    menmove = false; // 设置menmove为false

                    // Clearing net_open keeps the first check in Update from requesting the same
                    // switch again.
                    if (NetMgr.isNetGame && lianwang) // 如果使用网络游戏和联网
                    {
                        net_open = false; // 将net_open设置为false
                    }
                }
            }

            // Without chilun, movement ends only when men arrives. With chilun, it ends 0.58 s
            // after starting, whether or not men has arrived, and chilun_close records the
            // direction.
            if (!chilun)
            {
                return;
            } // 如果chilun不存在则返回

            chiluntimecc += Time.deltaTime; // 将chiluntimecc增加Time.deltaTime的时间
            if (chiluntimecc > 0.58f) // 如果chiluntimecc大于0.58f
            {
                chiluntimecc = 0f; // 将chiluntimecc设置为0
                donghuaspeed.chilun_close = true; // 设置donghuaspeed.chilun_close的值为true
                kaimen = false; // 将kaimen设置为false
                menmove = false; // 设置menmove为false

                if (NetMgr.isNetGame && lianwang) // 如果使用网络游戏和联网
                {
                    net_open = false; // 将net_open设置为false
                }
            }
        }
        else
        {
            if ((bool)men) // 如果men为真
            {
                // Lowering mirrors raising and stops once men is no longer above gaodu.
                if (men.transform.localPosition.y > gaodu) // 如果men.transform.localPosition.y大于gaodu
                {
                    if (!shengjiangtai) // 如果shengjiangtai为false
                    {
                        men.transform.localPosition -= new Vector3(0f, Time.deltaTime * 1.5f, 0f);
                    }
                    else
                    {
                        men.transform.localPosition -=
                            new Vector3(0f, Time.deltaTime * 1.5f * 5f, 0f);
                    }

                    if (!base.gameObject.GetComponent<AudioSource>().isPlaying) // 如果 base.gameObject.GetComponent中的 AudioSource 没有播放音频
                    {
                        base.gameObject.GetComponent<AudioSource>().Play();
                        base.gameObject.GetComponent<AudioSource>().time = 3f;
                    }

                    if ((bool)Camera.main.GetComponent<CameraShake>())
                    {
                        Camera.main.GetComponent<CameraShake>()
                            .Shake(base.gameObject, 1f, 2f);
                    }

                    if ((bool)chentu)
                    {
                        if (!chentu.GetComponent<ParticleSystem>().isPlaying)
                        {
                            chentu.GetComponent<ParticleSystem>().Play();
                        }
                    } // 如果chentu.GetComponent<ParticleSystem>().isPlaying为假则播放chentu.GetComponent<ParticleSystem>
                }
                else
                {
                    timepd = 1.58f; // 将timepd设置为1.58f

                    if ((bool)chentu) // 如果chentu存在
                    {
                        if (chentu.GetComponent<ParticleSystem>().isPlaying) // 如果chentu.GetComponent中的粒子系统在播放
                        {
                            chentu.GetComponent<ParticleSystem>().Stop();
                        }
                    }

                    kaimen = false; // 将kaimen设置为false
                    menmove = false; // 设置menmove为false
                    if (NetMgr.isNetGame && lianwang) // 如果使用网络游戏和联网
                    {
                        net_open = false; // 将net_open设置为false
                    }
                }
            }

            if (!chilun)
            {
                return;
            } // 如果chilun不存在则返回

            chiluntimecc += Time.deltaTime; // 将chiluntimecc增加Time.deltaTime的值
            if (chiluntimecc > 0.58f) // 如果chiluntimecc大于0.58f
            {
                chiluntimecc = 0f; // 将chiluntimecc设置为0
                // A lowering switch with chilun leaves chilun_close false.
                donghuaspeed.chilun_close = false; // 将donghuaspeed.chilun_close设置为false
                kaimen = false; // 将kaimen设置为false
                menmove = false; // 设置menmove为false
                if (NetMgr.isNetGame && lianwang) // 如果使用网络游戏和联网
                {
                    net_open = false; // 将net_open设置为false
                }
            }
        }
    }
}
