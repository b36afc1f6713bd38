/*
 * Lifts this object away while playing a flight clip once the tracked player object comes within
 * range, and snaps it back to its start pose with an idle clip otherwise. Start stores the local
 * pose and reads both player objects from fj's PersonAttack_nan1. Update picks which one to track
 * from zhuangtai.fjwuqi and sets pd from the distance. It then calls fly or di every frame, and
 * xiaoniaonewpd selects which set of clip names is used.
 */
using UnityEngine;

public partial class birdbig : MonoBehaviour {
    // 创建一个名为birdbig的类，继承自MonoBehaviour
    public GameObject fu;

    public GameObject fj;

    /// <summary>
    /// Filled in Start from fj's PersonAttack_nan1: whichever of its two model fields is set takes
    /// one role, and fj itself takes the other.
    /// </summary>
    private GameObject fj_obj;

    private GameObject fl_obj;

    private GameObject ren;

    public bool xiaoniaonewpd;

    private bool pd;

    private System.Random suiji = new System.Random(); // 创建一个新的随机数生成器suiji

    /// <summary>
    /// Animation speed while flying; set to 3 at take-off and ramped toward 7.
    /// </summary>
    private float flysudu = 5f; // 设置flysudu为5

    /// <summary>
    /// Climb rate; reset to 1 at take-off and grown by 35 per second while climbing.
    /// </summary>
    private float flysudu1 = 3f; // 将flysudu1设置为3

    /// <summary>
    /// Take-off radius, compared as its square, so the default 20 means 400.
    /// </summary>
    public float rendistance = 20f; // 浮动rendistance = 20
    Vector3 pos, angle;

    private void Start() // 声明一个名为Start的私有方法，没有返回类型
    {
        pos = base.transform.localPosition;
        angle = base.transform.localEulerAngles; // 将变量angle设置为该物体的局部欧拉角
        if ((bool)fj.GetComponent<PersonAttack_nan1>().fangli_model) // 如果该物体实例化的PersonAttack_nan1组件的fangli_model为真
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if ((bool)fj.GetComponent<PersonAttack_nan1>().fangjin_model) // 如果(bool)fj.GetComponent<PersonAttack_nan1>().fangjin_model为真

        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
    }


    private void Update() // 声明一个名为Update的方法，该方法不返回任何值
    {
        // fjwuqi 4 tracks fl_obj; any other value tracks fj_obj.
        if (zhuangtai.fjwuqi == 4) // 如果zhuangtai中的fjwuqi等于4
        {
            if (ren != fl_obj) // 如果ren不等于fl_obj
            {
                ren = fl_obj; // 将ren设置为fl_obj
            }
        }
        else if (ren != fj_obj) // 如果ren不等于fj_obj

        {
            ren = fj_obj;
        }

        // In range, and while maincc.gamenum is not 4, Next(0,10) returns 9 one time in ten, so
        // take-off happens on about one frame in ten.
        if (Vector3.SqrMagnitude(fu.transform.position - ren.transform.position) <
            rendistance * rendistance && maincc.gamenum != 4)
        {
            if (suiji.Next(0, 10) == 9)
            {
                pd = true; // 设置pd为true
                flysudu = 3f; // 设置flysudu为3
                flysudu1 = 1f; // 设置flysudu1为1
            }
        }

        // Beyond 38 units (1444 is 38 squared) pd clears and di takes over; between rendistance
        // and 38 units, a flight that has started carries on.
        if (Vector3.SqrMagnitude(fu.transform.position - ren.transform.position) > 1444f) // 如果(fu.transform.position - ren.transform.position)的向量幅度平方大于1444
        {
            flysudu = 9f; // 将flysudu设置为9
            pd = false; // 将pd设置为false
        }

        if (pd)
        {
            fly();
        } // 如果 pd 为真，则执行 fly() 方法
        else
        {
            di();
        }
    }

    private void fly() // 声明一个名为fly的方法，不返回任何值
    {
        if (!xiaoniaonewpd) // 如果xiaoniaonewpd为false
        {
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying) // 如果 base.gameObject.GetComponent 中的 AudioSource 不是正在播放的
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }

            base.GetComponent<Animation>().CrossFade("Flight", 0.3f);
            base.gameObject.GetComponent<Animation>().Blend("Flight", 8.1f,
                0.3f);
            // Speed grows by 5 per second; from 3 it passes 7 after about 0.8 s and then stops
            // growing.
            if (flysudu < 7f) // 如果flysudu小于7f
            {
                flysudu += Time.deltaTime * 5f;
            }

            base.gameObject.GetComponent<Animation>()["Flight"].speed = flysudu;
            // Climbs until 200 units above the stored local height. Each frame it steps flysudu1
            // times 0.035 along local up and forward, so at flysudu1 36, about 1 s after take-off,
            // a frame moves 1.26 units on each axis.
            if (base.gameObject.transform.localPosition.y < pos.y + 200f) // 如果base.gameObject.transform.localPosition的y坐标小于pos的y坐标加200f
            {
                flysudu1 += Time.deltaTime * 35f; // 将flysudu1增加Time.deltaTime的35倍
                base.gameObject.transform.Translate(new Vector3(0f, flysudu1 * 0.035f,
                    flysudu1 * 0.035f));
                // Restores the stored local rotation after each step.
                base.gameObject.transform.localEulerAngles = angle;
            }
        }
        else
        {
            if (!base.gameObject.GetComponent<AudioSource>().isPlaying) // 如果 base.gameObject.GetComponent 中的 AudioSource 不是正在播放的
            {
                base.gameObject.GetComponent<AudioSource>().Play();
            }

            base.GetComponent<Animation>().CrossFade("Flap", 0.3f);
            base.gameObject.GetComponent<Animation>().Blend("Flap", 8.1f,
                0.3f);
            if (flysudu < 7f) // 如果flysudu小于7f
            {
                flysudu += Time.deltaTime * 5f;
            }

            base.gameObject.GetComponent<Animation>()["Flap"].speed = flysudu;
            if (base.gameObject.transform.localPosition.y < pos.y + 200f) // 如果base.gameObject.transform.localPosition的y坐标小于pos的y坐标加200f
            {
                flysudu1 += Time.deltaTime * 35f; // 将flysudu1增加Time.deltaTime的35倍
                base.gameObject.transform.Translate(new Vector3(0f, flysudu1 * 0.035f,
                    flysudu1 * 0.035f));
                base.gameObject.transform.localEulerAngles = angle;
            }
        }
    }

    // 声明了一个名为di的方法
    private void di() // 方法名为di
    {
        // Runs every frame while pd is false: stops the sound and pins the object to its start
        // position, with an idle clip at normal speed.
        if (!xiaoniaonewpd) // 如果xiaoniaonewpd为false
        {
            base.gameObject.GetComponent<AudioSource>().Stop();
            base.transform.localPosition = pos; // 将基本变换的本地位置设置为pos
            base.GetComponent<Animation>().CrossFade("Idle_Ground",
                0.3f);
            base.gameObject.GetComponent<Animation>().Blend("Idle_Ground", 8.1f,
                0.3f);
            base.gameObject.GetComponent<Animation>()["Idle_Ground"].speed = 1f;
        }
        else
        {
            base.gameObject.GetComponent<AudioSource>().Stop();
            base.transform.localPosition = pos;
            base.GetComponent<Animation>().CrossFade("Idle", 0.3f);
            base.gameObject.GetComponent<Animation>().Blend("Idle", 8.1f,
                0.3f);
            base.gameObject.GetComponent<Animation>()["Idle"].speed = 1f;
        }
    }
}
