/*
 * Gives one unit its starting and restored life values, its reactions to being struck, and the
 * per-frame effects that follow from those values, with state shared through fields that sibling
 * components and other classes also read and write. Start picks life from the table keyed by
 * zhuangtai.hard and the sibling BTaldenixCaozuo.zhonglei. Update rescales life to a 0–100 value,
 * toggles qteanniu and pomutexiao, calls siwangfangfa once life runs out, and restores the unit
 * after it has been parked below y -8888. FixedUpdate advances the dazhongtime slowdown timer and
 * five cooldown timers, then AttackUpdate runs one handler chosen by state while
 * BTaldenixAnimation is in its hit state. Each handler plays its clip, turns toward nan1 once,
 * sets clip speed and movement through BTaldenixAnimation.movez and movey, and sets state back to
 * hit0 near the clip's end.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public partial class BTaldenixHit : MonoBehaviour {
    public Transform nv2zhua_target;
    //目标宝箱
    // Use this for initialization
    public Hero_Hit state = Hero_Hit.hit0;
    /// <summary>
    /// Sign and scale of the push in hit1, hit2, hit3 and hit10, where movez is -deltaTime * z *
    /// ... . hitdazhao negates it when it turns the unit around, and the new sign stays for every
    /// later hit.
    /// </summary>
    public float z = 1;
    private float y = 1;
    /// <summary>
    /// Set once in Start with the int overload of Random.Range, so the value is 0 to 9 inclusive.
    /// </summary>
    public int qtesuiji;
    /// <summary>
    /// Life rescaled so that the full life for the current zhonglei and hard reads 100. It is
    /// recomputed every Update.
    /// </summary>
    public float lifexuetiao;
    /// <summary>
    /// Trails lifexuetiao through a Lerp, so after a drop it stays above lifexuetiao for a while
    /// before closing the gap.
    /// </summary>
    public float lifexuetiaoyanchi;//用于各种血条
    private GameObject fuhuofu;
    /// <summary>
    /// Mesh tinted while shoujibiansetime is positive. It is found by child path in Start, and
    /// Update checks it before use.
    /// </summary>
    public Transform shoujibianse;
    /// <summary>
    /// Scratch rotation used only for the Instantiate call; the spawned object's local angles are
    /// zeroed right after.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Position captured in Start; the restore branch in Update teleports the unit back here.
    /// </summary>
    Vector3 posold;
    void Start()
    {
        // Names are looked up only when the inspector left the field empty; GameObject.Find
        // returns null when no active object has that name.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Adds Obj_shake only when none is attached, so this code never stacks a second copy.
        if (this.gameObject.GetComponent<Obj_shake>())
        {

        }
        else
        {
            this.gameObject.AddComponent<Obj_shake>();
        }
        state = Hero_Hit.hit0;
        // Life table: hard 1 gives 90% of the base, hard 2–4 the base, hard 5 110% and hard 6
        // 120%. The base is 720 for zhonglei 1 and 640 for zhonglei 2 and 3, so zhonglei 1 on hard
        // 6 gives 720 × 1.2 ≈ 864. Any other hard or zhonglei leaves life at its serialized value.
        // The restore branch repeats this table and Update's multipliers are derived from it, so
        // all three must change together.
        if (zhuangtai.hard == 1)
        {
            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
            {
                life = 720 * 0.9f;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
            {
                life = 640 * 0.9f;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
            {
                life = 640 * 0.9f;
            }
        }
        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
            {
                life = 720;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
            {
                life = 640;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
            {
                life = 640;
            }
        }
        else if (zhuangtai.hard == 5)
        {
            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
            {
                life = 792;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
            {
                life = 704;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
            {
                life = 704;
            }
        }
        else if (zhuangtai.hard == 6)
        {
            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
            {
                life = 864.00006f;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
            {
                life = 768;
            }
            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
            {
                life = 768;
            }
        }
        // life_powu starts equal to life. max_powu is 2 here on every hard, while the restore
        // branch uses 1 for hard 1–4.
        life_powu = life * 1;

        max_powu = 2;

        if (texiao3 == null)
        {
            // Loaded from Resources only when nothing was assigned in the inspector.
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);
        // jingyuan must be assigned, or this access throws and the rest of Start is skipped.
        jingyuan.GetComponent<jinghua_open>().wupinname1 = "linglongxin";
        // Taken after the table so it records the starting life for this hard and zhonglei.
        lifemax = life;
        // Transform.Find returns null for a missing child, so a missing gaojimoyao_new would make
        // the second Find throw. A missing Damoyao_body only leaves the field null.
        shoujibianse = this.gameObject.transform.Find("gaojimoyao_new").Find("Damoyao_body");
        posold = this.gameObject.transform.position;
        // Only units flagged fuhuopd load this prefab.
        if (fuhuopd)
        {
            fuhuofu = Resources.Load("diaoluo/diaoluo_shipin1") as GameObject;
        }
    }
    /// <summary>
    /// Life as of Start or the last restore.
    /// </summary>
    public float lifemax;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    /// <summary>
    /// Seconds spent below y -8888. It is reset only when the restore actually happens.
    /// </summary>
    private float fuhuotinmecc;
    /// <summary>
    /// GUI-space screen point 1.6 units above Bip01_Spine1. It keeps its last value whenever
    /// xuetiao_show has run out or dis is 324 or more.
    /// </summary>
    public Vector2 zb;
    // Update is called once per frame
    void Update()
    {
        // Each multiplier is 100 divided by that case's life from the table. For zhonglei 1 on
        // hard 1 the life is 648, and 0.15432099 ≈ 100/648, so life 324 gives 50. zhonglei 2 and 3
        // share the 640-based values (576, 640, 704, 768).
        if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.15432099f;

            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.13888889f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.12626262f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.11574074f;
            }

        }
        else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.17361112f;

            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.15625f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.14204545f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.13020833f;
            }


        }

        else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.17361112f;

            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.15625f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.14204545f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.13020833f;
            }

        }





        // Closes about 1.75 × deltaTime of the remaining gap each frame. At 60 fps that is about
        // 2.9% per frame, so roughly 97% of a drop is made up after two seconds.
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime * 1.75f);

        // qteanniu shows while xuruotime is positive. When PersonAnimation_nan1.qibosspd is true
        // it is left as it was, not hidden; it is hidden only once xuruotime reaches 0 or below.
        if (this.gameObject.GetComponent<BTaldenixCaozuo>().xuruotime > 0)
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
        // Same rule for pomutexiao, driven by pomutime.
        if (this.gameObject.GetComponent<BTaldenixCaozuo>().pomutime > 0)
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
        // Offline (lianwang false), siwangfangfa runs only when BTaldenixAnimation is in attack,
        // the pofangcaizhi1 material's _Alpha is above 0 and life is 0 or below. With lianwang
        // set, life_host alone decides, whatever the animation state. Both paths pass the beiji10
        // clip name.
        if (!this.gameObject.GetComponent<BTaldenixCaozuo>().lianwang)
        {
            if (this.gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
            {
                if ((this.gameObject.GetComponent<BTaldenixEffect>().pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0) && (this.life <= 0))
                {
                    siwangfangfa("beiji10");
                }
            }
        }
        else
        {
            if (life_host <= 0)
            {
                siwangfangfa("beiji10");
            }
        }

        // Creates the yanshizhadan effect once, as soon as Bip01_Spine1 exists. Unity's null check
        // is also true for a destroyed object, so a destroyed effect is recreated on the next
        // frame.
        if (yanshizhadan_jianqi == null)
        {
            if (this.gameObject.GetComponent<BTaldenixCaozuo>().Bip01_Spine1 != null)
            {
                GameObject yuanshi_yanshizhadan = Resources.Load("texiao/yanshizhadan") as GameObject;
                Vector3 rotEular = transform.rotation.eulerAngles;
                cc.eulerAngles = rotEular;
                GameObject texiaos = GameObject.Instantiate<GameObject>(yuanshi_yanshizhadan, transform.position + new Vector3(0, 0, 0), cc);
                // Parented to the spine's parent before the local position is set, so the offset
                // is measured from that bone and the effect follows the skeleton.
                texiaos.transform.parent = this.gameObject.GetComponent<BTaldenixCaozuo>().Bip01_Spine1.parent;
                texiaos.transform.localPosition = new Vector3(-0.08000560f, 0.3180f, 0.08100705f);
                texiaos.transform.localEulerAngles = new Vector3(0, 0, 0);
                yanshizhadan_jianqi = texiaos;
            }

        }

        // Counts down every frame; whatever sets xuetiao_show positive keeps zb updating for that
        // many seconds.
        xuetiao_show -= Time.deltaTime;
        if (xuetiao_show > 0)
        {
            if (this.GetComponent<BTaldenixCaozuo>().dis < 324)
            {
                zb = (Vector2)Camera.main.WorldToScreenPoint(this.GetComponent<BTaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, 1.6f, 0));
                // WorldToScreenPoint measures y from the bottom of the screen, while GUI
                // coordinates measure from the top, so y is flipped.
                zb = new Vector2(zb.x, Screen.height - zb.y);
            }
        }
        // This decrement uses fixedDeltaTime × 11.8 once per rendered frame, so the tint lasts a
        // number of frames rather than a fixed time. With a 0.02 fixed step, a value of 1 lasts
        // about 4 to 5 frames.
        if (shoujibiansetime > 0)
        {
            shoujibiansetime -= Time.fixedDeltaTime * 11.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.188f, 0, 0));
            }
        }
        else
        {
            // Setting -10 makes the black reset run once. The value then stays below -5 until
            // something sets it positive again.
            if (shoujibiansetime > -5)
            {
                shoujibiansetime = -10;
                if (shoujibianse)
                {
                    shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
                }
            }
        }
        // Once the unit sits below y -8888 for over 20 seconds and
        // zhulinroubo_luoji.daojishi_zhulin is above 500, it is moved back and its life is
        // restored. If daojishi_zhulin is not above 500, fuhuotinmecc keeps growing, and the
        // restore happens on the first frame the condition holds.
        if (fuhuopd)
        {
            if (this.gameObject.transform.position.y < -8888)
            {
                fuhuotinmecc += Time.deltaTime;
                if (fuhuotinmecc > 20)
                {
                    if (zhulinroubo_luoji.daojishi_zhulin > 500)
                    {
                        if (siwangnum1_zhulin)
                        {
                            siwangnum1_zhulin = false;
                        }
                        this.gameObject.transform.position = posold;
                        // xunluo_zhulin_BTaldenix must be attached; it is enabled and its xunluopd
                        // flag is set.
                        this.gameObject.GetComponent<xunluo_zhulin_BTaldenix>().enabled = true;
                        this.gameObject.GetComponent<xunluo_zhulin_BTaldenix>().xunluopd = true;
                        fuhuotinmecc = 0;
                        // Same life table as Start, keyed by zhuangtai.hard and zhonglei.
                        if (zhuangtai.hard == 1)
                        {
                            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 720 * 0.9f;
                            }

                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 640 * 0.9f;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 640 * 0.9f;
                            }
                        }
                        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 720;
                            }

                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 640;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 640;
                            }
                        }
                        else if (zhuangtai.hard == 5)
                        {
                            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 792;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 704;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 704;
                            }
                        }
                        else if (zhuangtai.hard == 6)
                        {
                            if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 864.00006f;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 768;
                            }
                            else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 768;
                            }
                        }

                        life_powu = life * 1;

                        // Unlike Start, max_powu here depends on hard: 1 for hard 1–4 and 2 for
                        // hard 5–6.
                        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                        {
                            max_powu = 1;
                        }
                        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            max_powu = 1;
                        }
                        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                        {
                            max_powu = 2;
                        }
                        // Only life, life_powu, max_powu and lifemax are restored here; life_host
                        // and num_powu keep their values.
                        lifemax = life;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Slowdown timer: it counts up only while 0 or above and drops to -1 once it passes 0.1. Hit
    /// handlers slow their clip to 0.01 speed while it is positive and PersonAttack_nan1.dazhong is
    /// set.
    /// </summary>
    private float dazhongtime;
    private bool chufa;
    private bool laguai;
    void FixedUpdate()
    {
        // With ysbs and dundao both 1 the rate is 2.8 × 0.3 = 0.84 per second. Starting from 0
        // with a 0.02 step, it passes 0.1 after 6 steps, about 0.12 s of slowdown.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1;
        }
        if (dazhongtime >= 0)
        {
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
        }
        // These checks come after the increment, so in networked games and in that scene the timer
        // is forced to -1 every step and the slowdown never takes effect.
        if (ralretix.NetMgr.isNetGame)
        {
            dazhongtime = -1;
        }
        if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            dazhongtime = -1;
        }
        // Runs before the cooldown timers, so the hit handlers see the flags from the previous
        // step.
        AttackUpdate();//更新攻击相关行为

        // Each cooldown counts up until it exceeds 0.3 s, then sets its flag true and stops
        // counting. From 0 with a 0.02 step that takes about 16 steps.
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

    }
    private float shoujibiansetime;
    public float xuetiao_show;
    /// <summary>
    /// Works only while BTaldenixAnimation.state is hit, so setting state alone does nothing until
    /// the animation side enters hit.
    /// </summary>
    void AttackUpdate()
    {
        if (this.gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
        {
            // Only the listed values have handlers; hit0 and any other value fall through and do
            // nothing.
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
                case Hero_Hit.fangyuzhongshouji:
                    fangyuzhongshouji();
                    break;
            }
        }
    }
    private bool hit1lookpd;
    private float dazhaosudu = 1;
    /// <summary>
    /// Reaction for beiji01. Clip speed, turning and push are set every fixed step, so changes made
    /// elsewhere are overwritten on the next step.
    /// </summary>
    void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            // The flag makes LookAt run once per hit. It is cleared after the first 0.2 s, so the
            // next hit can turn again. The euler reset keeps only yaw so the unit stays upright.
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            }
            // Slowdown: while dazhong is set and dazhongtime is positive the clip crawls at 0.01.
            // Otherwise it plays at 1.18 × zhuangtai.shijianzanting for the first 0.2 s and half
            // that afterwards.
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }

        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        // movey is pushed down every step regardless of phase.
        this.GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;
        // The push lasts only the first 0.15 s of the clip and is zeroed during slowdown. With z
        // 1, shijianzanting 1 and a deltaTime of 1/60, movez ≈ -(1.2 × 3 × 2.08)/60 ≈ -0.125 per
        // call.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }
            else
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;
            }

        }
        else
        {
            this.GetComponent<BTaldenixAnimation>().movez = 0;

        }
        // Ends 0.1 s plus fps.ccyanchi before the clip's length. It resets state and sets
        // BTaldenixAnimation back to idle.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > (this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        // siwangfangfa is called only after 0.1 s minus fps.ccyanchi into the clip. It checks life
        // when lianwang is false and life_host when it is true.
        if (!this.gameObject.GetComponent<BTaldenixCaozuo>().lianwang)
        {
            if (this.life <= 0 && this.gameObject.GetComponent<Animation>()["beiji01"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji01");
            }
        }
        else
        {
            if (life_host <= 0 && this.gameObject.GetComponent<Animation>()["beiji01"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji01");
            }
        }
    }
    //重击攻击大
    private void hitdazhao()
    {
        // Plays beiji01 at the fixed dazhaosudu speed, ignoring shijianzanting and the slowdown.
        // Its push does not use z, and it has no life check, so siwangfangfa is never called from
        // here.
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                // An angle above 100 degrees between the two forward vectors means the unit and
                // nan1 face roughly opposite ways, so it simply turns toward nan1. Otherwise it
                // turns to face away from nan1 and negates z, which also reverses the push in
                // later hit1, hit2, hit3 and hit10 calls.
                if (Vector3.Angle(transform.forward, nan1.forward) > 100)
                {
                    this.gameObject.transform.LookAt(nan1.transform);
                    this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                }
                else
                {
                    this.gameObject.transform.LookAt(nan1.transform);
                    this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y + 180, 0);
                    z *= -1;
                }

            }

        }
        else
        {
            hit1lookpd = false;
        }
        this.GetComponent<BTaldenixAnimation>().movey = 0;
        // A constant small push of 0.3 × deltaTime per step, with no vertical movement.
        this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * 0.1f * 3;

        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > (this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }
    private bool hit2lookpd;
    /// <summary>
    /// Same flow as hit1, using the beiji02 clip: 0.2 s turning window, 0.15 s push, same slowdown
    /// and end rules.
    /// </summary>
    void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji02");
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            if (!hit2lookpd)
            {
                hit2lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            }
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }

        }
        else
        {
            hit2lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        this.GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;

        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }
            else
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;
            }

        }
        else
        {
            this.GetComponent<BTaldenixAnimation>().movez = 0;

        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > (this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        if (!this.gameObject.GetComponent<BTaldenixCaozuo>().lianwang)
        {
            if (this.life <= 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji02");
            }
        }
        else
        {
            if (life_host <= 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji02");
            }
        }
    }
    private bool hit3lookpd;
    private void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");
        // This speed is overwritten by one of the branches below in the same call.
        this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            if (!hit3lookpd)
            {
                hit3lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            }

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }

        }
        else
        {
            hit3lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        this.GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;
        // A longer push window of 0.175 s, and a factor of 1 instead of hit1's 1.2.
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.175f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1f * 3 * 0;
            }
            else
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 1f * 3 * zhuangtai.shijianzanting * 2.08f;
            }

        }
        else
        {
            this.GetComponent<BTaldenixAnimation>().movez = 0;

        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > (this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        if (!this.gameObject.GetComponent<BTaldenixCaozuo>().lianwang)
        {
            if (this.life <= 0 && this.gameObject.GetComponent<Animation>()["beiji03"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji03");
            }
        }
        else
        {
            if (life_host <= 0 && this.gameObject.GetComponent<Animation>()["beiji03"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji03");
            }
        }
    }
    private bool hit10lookpd;
    /// <summary>
    /// Same flow as hit1 for beiji10, but without the 1.18 factor. After 0.6 s the speed becomes
    /// twice BTaldenixAnimation.suijiqishen and ignores the slowdown.
    /// </summary>
    private void hit10()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji10");

        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            if (!hit10lookpd)
            {
                hit10lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            }
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }


        }
        else
        {
            hit10lookpd = false;
            if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<BTaldenixAnimation>().suijiqishen * 2 * zhuangtai.shijianzanting;
            }
            else
            {
                if (PersonAttack_nan1.dazhong && dazhongtime > 0)
                {
                    this.gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
                }
                else
                {
                    this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<BTaldenixAnimation>().suijiqishen * zhuangtai.shijianzanting;
                }
            }

        }
        this.GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;
        // The push lasts 0.55 s and drops hit1's 1.2 and 2.08 factors: -deltaTime × z × 3 ×
        // shijianzanting.
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else
            {
                this.GetComponent<BTaldenixAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting;
            }

        }
        else
        {
            this.GetComponent<BTaldenixAnimation>().movez = 0;

        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > (this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        if (!this.gameObject.GetComponent<BTaldenixCaozuo>().lianwang)
        {
            if (this.life <= 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji10");
            }
        }
        else
        {
            if (life_host <= 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji10");
            }
        }
    }
    public GameObject shoujiyinxiao;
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
    /// Overwritten in Start whenever hard and zhonglei match the table; otherwise this value is
    /// kept.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// Checked in place of life for the siwangfangfa calls whenever lianwang is set.
    /// </summary>
    public float life_host = 100;//宿主血量
    public float life_dunpai = 200;//宿主盾牌血量
    public GameObject buwawa;
    /// <summary>
    /// Cooldown pairs: each tm counts up in FixedUpdate, and its tmpd flag turns true once tm
    /// exceeds its mintime.
    /// </summary>
    private float tm;
    private bool tmpd;
    private float mintime = 0.3f;
    private float tm2;
    private bool tmpd2;
    private float mintime2 = 0.3f;
    private float tm3;
    private bool tmpd3;
    private float mintime3 = 0.3f;
    private float tm4;
    private bool tmpd4;
    private float mintime4 = 0.3f;
    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen;
    private float mintime_nv2dingshen = 0.3f;
    public bool qianhoupd;//0前 1后
    private float luodilianzhao = 0.35f;//掉落连招时间 
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;//装备
    public Transform nan1;
    public Transform fj;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    /// <summary>
    /// Starts equal to life in Start and on each restore.
    /// </summary>
    private float life_powu = 100;
    private int num_powu = 0;
    /// <summary>
    /// Set to 2 in Start and to 1 or 2 by hard on restore.
    /// </summary>
    private int max_powu = 2;
    private float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    private bool siwangnum1_zhulin;
    /// <summary>
    /// Enables loading fuhuofu in Start and the restore branch in Update.
    /// </summary>
    public bool fuhuopd;
    public GameObject daoguang;



}
