/*
 * Drives hit reactions, health, death, loot drops and optional respawn for one enemy object,
 * working alongside TufuCaozuo, TufuAnimation and TufuAttack on the same GameObject. Start sets
 * life from zhuangtai.hard and caches scene and resource references. Update maintains the
 * health-bar values, the QTE and effect indicators, the death timeline and respawn, and the red
 * flash after a hit. FixedUpdate advances the hit-stop timer and calls AttackUpdate, which runs
 * one beiji/die handler per step while TufuAnimation is in its hit state. Each handler plays its
 * clip, steers TufuAnimation.movey/movez, and returns state to hit0 and animation to idle near the
 * clip's end.
 */
using UnityEngine;
using ralretix;

public partial class TufuHit : MonoBehaviour
{
    /// <summary>
    /// Current hit reaction; AttackUpdate dispatches on it, and the handlers put it back to hit0
    /// when their clip nears its end. Other components set it to start a reaction.
    /// </summary>
    public Hero_Hit state;
    /// <summary>
    /// Knockback scale used by hit1, hit2, hit3 and hit10 in movez. hitdazhao can negate it, and
    /// that sign change stays for later hits.
    /// </summary>
    public float z;
    float y = 1;
    public int qtesuiji;
    /// <summary>
    /// Health-bar value recomputed each frame when TufuCaozuo.zhonglei is 1. The per-difficulty
    /// factor is 100 divided by that difficulty's starting life (e.g. 1692 × 0.059101656 ≈ 100), so
    /// a full bar reads about 100.
    /// </summary>
    public float lifexuetiao;
    /// <summary>
    /// Trailing bar value that eases toward lifexuetiao at a rate of 1.75 × deltaTime per frame, so
    /// damage shows as a lagging drain.
    /// </summary>
    public float lifexuetiaoyanchi;
    /// <summary>
    /// Drop prefab loaded in Start only when fuhuopd is set; die spawns it for revivable enemies.
    /// </summary>
    GameObject fuhuofu;
    /// <summary>
    /// Child "Shanzei01" whose SkinnedMeshRenderer emission is tinted red while shoujibiansetime is
    /// positive.
    /// </summary>
    public Transform shoujibianse;
    public float lifemax;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    /// <summary>
    /// Seconds spent dead while fuhuopd is set; once it passes 30, and
    /// zhulinroubo_luoji.daojishi_zhulin is above 500, the enemy respawns.
    /// </summary>
    public float fuhuotinmecc;
    /// <summary>
    /// When true the enemy is not destroyed after death: it respawns at posold with fresh life and
    /// gets the fj-only drop branch in die.
    /// </summary>
    public bool fuhuopd;
    /// <summary>
    /// Screen position for the overhead health bar, in top-left-origin coordinates.
    /// </summary>
    public Vector2 zb;
    /// <summary>
    /// Flash timer: counts down while positive and tints the mesh red; the first frame it is at or
    /// below zero clears the tint and parks it at -10.
    /// </summary>
    float shoujibiansetime;
    /// <summary>
    /// Seconds the overhead bar stays visible; decremented every frame and set by other code.
    /// </summary>
    public float xuetiao_show;
    /// <summary>
    /// Seconds since life reached zero; drives disabling the controller, sinking, and destruction
    /// or respawn.
    /// </summary>
    public float dietime;
    /// <summary>
    /// Hit-stop timer. While it is in (0, 0.1] and PersonAttack_nan1.dazhong is true, the hit
    /// handlers slow their clip to 0.01 speed and cancel knockback.
    /// </summary>
    float dazhongtime;
    bool chufa;
    /// <summary>
    /// Guards the one-time loot drop inside die's 3.3–3.49 s window; cleared after 3.5 s so a
    /// respawned enemy can drop again on its next death.
    /// </summary>
    bool shuajingyuan;
    bool laguai;
    /// <summary>
    /// Each lookpd flag makes the matching handler turn to face nan1 only once during the first 0.2
    /// s of its clip. The flag resets after 0.2 s so the next hit turns again.
    /// </summary>
    bool hit1lookpd;
    /// <summary>
    /// Playback speed of beiji01 during hitdazhao, applied every step.
    /// </summary>
    float dazhaosudu = 1;
    bool hit2lookpd;
    bool hit3lookpd;
    bool hit10lookpd;
    public GameObject shoujiyinxiao;

    /// <summary>
    /// Five timer/flag pairs advanced in FixedUpdate: each tm grows by deltaTime until it exceeds
    /// its 0.3 s limit, after which its tmpd flag is set true and the timer stops growing. Nothing
    /// in this class resets them.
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
    /// Current health. Start and respawn overwrite it by difficulty; for hard values outside 1–6 it
    /// keeps this default of 100.
    /// </summary>
    public float life = 100;
    public float life_host = 100;
    public float life_dunpai = 200;
    /// <summary>
    /// Set to life in Start and on respawn; max_powu is 2 from Start and 1 or 2 by difficulty on
    /// respawn.
    /// </summary>
    float life_powu;
    int num_powu;
    int max_powu;
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    public Transform nan1;
    public Transform fj;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    public GameObject daoguang;
    public GameObject buwawa;
    /// <summary>
    /// Scratch rotation built from this object's euler angles when spawning yanshizhadan.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Spawn position recorded in Start; respawn teleports back here.
    /// </summary>
    Vector3 posold;
    // Attack flags and stun time that make Houzihit1/2 ignore light hits; no script sets them.
    class AttackFlags { public bool atk1, atk2, atk3, atk4, atk5, atk6, atk019, atk536, atk010; public float yunyinglz65 = -1f; }
    AttackFlags g0 = new AttackFlags();
    void Start()
    {
        // Falls back to scene lookups by name when the inspector fields are empty.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Ensures an Obj_shake exists on this object, adding one only if absent.
        if (this.gameObject.GetComponent<Obj_shake>())
        { }
        else
        {
            this.gameObject.AddComponent<Obj_shake>();
        }
        state = Hero_Hit.hit0;
        // Starting life by difficulty: 1692 for hard 1, 1880 for 2–4, 2068 for 5, 2256 for 6.
        // These same values appear again in the respawn block below and are the bases behind the
        // lifexuetiao factors in Update.
        if (zhuangtai.hard == 1)
        {
            life = 1692;
        }
        else if (zhuangtai.hard == 2||zhuangtai.hard==3 || zhuangtai.hard==4)
        {
            life = 1880;
        }
        else if (zhuangtai.hard == 5)
        {
            life = 2068;
        }
        else if (zhuangtai.hard == 6)
        {
            life = 2256;
        }
        life_powu = life * 1;
        max_powu = 2;
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        // An integer from 0 to 9; Random.Range with int arguments excludes the upper bound.
        qtesuiji = Random.Range(0, 10);
        jingyuan.GetComponent<jinghua_open>().wupinname1 = "linglongxin";
        // lifemax records the starting life after the difficulty adjustment.
        lifemax = life;
        shoujibianse = this.gameObject.transform.Find("Shanzei01");
        posold = transform.position;
        if (fuhuopd)
        {
            fuhuofu = Resources.Load("diaoluo/diaoluo_shipin1") as GameObject;
        }
    }
    void Update()
    {
        // Health-bar scaling only happens for zhonglei 1. For difficulties outside 1–6 lifexuetiao
        // keeps its last value.
        if (this.gameObject.GetComponent<TufuCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.059101656f;
            }
            else if (zhuangtai.hard == 2||zhuangtai.hard==3 || zhuangtai.hard==4)
            {
                lifexuetiao = life * 0.05319149f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.0483559f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.04432624f;
            }
        }
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime * 1.75f);
        // The QTE prompt appears while TufuCaozuo.xuruotime is positive and nan1's qibosspd is
        // false. It is hidden only when xuruotime is no longer positive; if qibosspd is true it
        // stays as it was.
        if (this.gameObject.GetComponent<TufuCaozuo>().xuruotime > 0)
        {
            if (nan1.GetComponent<PersonAnimation_nan1>().qibosspd==false)
            {
                qteanniu.SetActive(true);
            }
        }
        else
        {
            qteanniu.SetActive(false);
        }
        // Same pattern for the pomutexiao effect, keyed on TufuCaozuo.pomutime.
        if (this.gameObject.GetComponent<TufuCaozuo>().pomutime > 0)
        {
            if (nan1.GetComponent<PersonAnimation_nan1>().qibosspd == false)
            {
                pomutexiao.SetActive(true);
            }
        }
        else
        {
            pomutexiao.SetActive(false);
        }
        // Death timeline, counted by dietime: the controller is disabled after 3.88 s, the body
        // sinks 0.18 units per second after 12 s, and at 20 s it is destroyed. A revivable enemy
        // instead clears dietime and the bar timer, so the 12–20 s sinking can run again while it
        // waits to respawn.
        if (life <= 0)
        {
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.hit;
            this.gameObject.GetComponent<TufuHit>().state = Hero_Hit.die;
            this.gameObject.GetComponent<AudioSource>().enabled = false;
            dietime += Time.deltaTime;
            if (dietime > 3.88f)
            {
                this.GetComponent<CharacterController>().enabled = false;
            }
            if (dietime > 12)
            {
                this.GetComponent<CharacterController>().enabled = false;
                this.gameObject.transform.position -= new Vector3(0, Time.deltaTime * 0.18f, 0);
                if (dietime > 20)
                {
                    if (fuhuopd == false)
                    {
                        Destroy(this.gameObject);
                    }
                    else
                    {
                        xuetiao_show = 0;
                        dietime = 0;
                    }
                }
            }
            // Revivable enemies stop patrolling while dead; respawn turns xunluo_zhulin_tufu back
            // on.
            if (fuhuopd)
            {
                this.gameObject.GetComponent<xunluo_zhulin_tufu>().enabled = false;
                this.gameObject.GetComponent<xunluo_zhulin_tufu>().xunluopd = false;
            }
        }
        // life <= 0 != false parses as (life <= 0) != false, so this runs while a revivable enemy
        // is dead.
        if (fuhuopd && life <= 0 != false)
        {
            fuhuotinmecc += Time.deltaTime;
            // Respawn needs both 30 s dead and daojishi_zhulin above 500; if the second is not met
            // the counter keeps growing and respawn happens on the first frame both hold.
            if (fuhuotinmecc > 30 && zhulinroubo_luoji.daojishi_zhulin > 500)
            {
                this.gameObject.transform.position = posold;
                this.gameObject.GetComponent<xunluo_zhulin_tufu>().enabled = true;
                this.gameObject.GetComponent<xunluo_zhulin_tufu>().xunluopd = true;
                fuhuotinmecc = 0;
                if (zhuangtai.hard == 1)
                {
                    life = 1692;
                }
                else if (zhuangtai.hard == 2 ||zhuangtai.hard==3 || zhuangtai.hard==4)
                {
                    life = 1880;
                }
                else if (zhuangtai.hard == 5)
                {
                    life = 2068;
                }
                else if (zhuangtai.hard == 6)
                {
                    life = 2256;
                }
                // Respawn resets life, life_powu, max_powu and lifemax by difficulty, returns to
                // hit0/idle, and re-enables the controller. dietime is zeroed so the death
                // sequence starts fresh next time.
                life_powu = life * 1;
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
                lifemax = life;
                state = Hero_Hit.hit0;
                this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                this.GetComponent<CharacterController>().enabled = true;
                dietime = 0;
            }
        }
        // While not attacking and not in the jiaohu attack, if the target's PersonAnimation_nan1
        // has locked onto this enemy and the target is in its hit/tufujiaohu state, the target's
        // Personhit4 is called. This check runs every frame the conditions hold.
        if (this.gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack && this.gameObject.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.jiaohu)
        {
            if (this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>() && this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                if (this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai.gameObject == this.gameObject)
                {
                    if (this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu)
                    {
                        this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonHit_nan1>().Personhit4();
                    }
                }
            }
        }
        // Creates the yanshizhadan effect when the reference is empty and the spine bone exists,
        // parents it under the spine's parent at a fixed local offset, and stores it. A destroyed
        // instance compares equal to null in Unity, so it would be created again.
        if (yanshizhadan_jianqi == null && this.gameObject.GetComponent<TufuCaozuo>().Bip01_Spine1 != null)
        {
            GameObject yanshizhadan = Resources.Load("texiao/yanshizhadan") as GameObject;
            Vector3 yanshizhadananlge = transform.rotation.eulerAngles;
            cc.eulerAngles = yanshizhadananlge;
            GameObject as1 = Instantiate(yanshizhadan, transform.position + new Vector3(0, 0, 0), cc);
            as1.transform.parent = this.gameObject.GetComponent<TufuCaozuo>().Bip01_Spine1.parent;
            as1.transform.localPosition = new Vector3(-8.00056e-2f,0.518f,8.100705e-2f);
            as1.transform.localEulerAngles = new Vector3(0, 0, 0);
            yanshizhadan_jianqi = as1;
        }
        xuetiao_show -= Time.deltaTime;
        // The bar position is updated only while xuetiao_show is positive and dis is below 324 (18
        // squared). The y flip converts WorldToScreenPoint's bottom-left origin to the top-left
        // origin used for GUI drawing.
        if (xuetiao_show > 0 && GetComponent<TufuCaozuo>().dis <18*18)
        {
            zb = Camera.main.WorldToScreenPoint(GetComponent<TufuCaozuo>().Bip01_Spine1.position + new Vector3(0, 1.6f, 0));
            zb = new Vector2(zb.x, Screen.height - zb.y);
        }
        if (shoujibiansetime > 0)
        {
            // Uses fixedDeltaTime although this runs per frame. With fixedDeltaTime 0.02, a timer
            // of 1 loses 0.236 per frame and stays red for about five frames.
            shoujibiansetime -= Time.fixedDeltaTime * 11.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.188f, 0f, 0f));
            }
        }
        else if (shoujibiansetime > -5)
        {
            shoujibiansetime = -10;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
            }
        }
    }
	void FixedUpdate()
	{
        // The timer grows from 0 until it passes 0.1, then is parked at -1 until other code sets
        // it back to 0. With fixedDeltaTime 0.02 and ysbs and dundao at 1, each step adds 0.0168,
        // so it is positive for six steps.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1;
        }
        if (dazhongtime >= 0)
        {
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*0.3f;
        }
        // Network games and the sence_zhulindaroubo scene force the timer to -1, which disables
        // hit-stop.
        if (NetMgr.isNetGame)
        {
            dazhongtime = -1;
        }
        if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            dazhongtime = -1;
        }
        // Hit handlers run from FixedUpdate, so their movey/movez values use fixedDeltaTime
        // through Time.deltaTime.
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
    }
	void AttackUpdate()
    {
        // Handlers run only while TufuAnimation reports hit; states not listed in the switch, such
        // as hit0, do nothing.
        if (this.gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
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
                case Hero_Hit.fangyuzhongshouji:
                    fangyuzhongshouji();
                    break;
                case Hero_Hit.die:
                    die();
                    break;
            }
        }
    }

    /// <summary>
    /// Plays die each step. For the first 0.2 s it faces nan1 on the yaw axis only, from 0.2 to 3.5
    /// s it plays at 0.66 speed, and after 3.5 s the speed is 0, which freezes the clip. It pushes
    /// the body downward and stops forward motion.
    /// </summary>
    void die()
    {
        this.gameObject.GetComponent<Animation>().Play("die");
        if (this.gameObject.GetComponent<Animation>()["die"].time < 0.2f)
        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            this.gameObject.GetComponent<Animation>()["die"].speed = 1 * zhuangtai.shijianzanting * 1;
        }
        else if (this.gameObject.GetComponent<Animation>()["die"].time > 3.5f)
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 0 * zhuangtai.shijianzanting * 1;
            // Clearing the flag after the drop window lets a respawned enemy drop loot again; the
            // frozen clip keeps time past 3.49, so the window cannot trigger twice in one death.
            shuajingyuan = false;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 0.66f * zhuangtai.shijianzanting * 1;
        }
        this.gameObject.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        this.gameObject.GetComponent<TufuAnimation>().movez = 0;
        // The drop window is 3.3–3.49 s into the clip. shuajingyuan makes it fire once even though
        // several steps fall inside it.
        if (this.gameObject.GetComponent<Animation>()["die"].time > 3.3f && this.gameObject.GetComponent<Animation>()["die"].time < 3.49f &&life <= 0&& !shuajingyuan)
        {
            shuajingyuan = true;
            // Non-revivable enemies always drop wupin and open jingyuan toward the current target,
            // and set guai.chouhen to 0.
            if (fuhuopd == false)
            {
                wupin.GetComponent<wupin>().open(this.gameObject.transform, 0.05f);
                jingyuan.GetComponent<jinghua_open>().target = this.gameObject.GetComponent<TufuCaozuo>().target.gameObject;
                jingyuan.GetComponent<jinghua_open>().open();
                guai.chouhen = 0;
            }
            else
            {
                // Revivable enemies drop only when wupin's guai target is named "fj" and this
                // enemy's target has an enabled PersonAnimation_nan1.
                if (wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && this.gameObject.GetComponent<TufuCaozuo>().target
                    && this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>() && this.gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled != false)
                {
                    wupin.GetComponent<wupin>().open(this.gameObject.transform, 0.05f);
                    jingyuan.GetComponent<jinghua_open>().target = this.gameObject.GetComponent<TufuCaozuo>().target.gameObject;
                    jingyuan.GetComponent<jinghua_open>().open();

                    int jinengsuiji = -3;
                    if (Random.Range(0, 10) < 70)
                    {
                        // Each prefab in zhuangtai.suijijinengshu gets its own roll: cc > 85
                        // passes for 86–99, a 14% chance. jinengsuiji starts at -3 and must be at
                        // most 1 to spawn, so at most five spawn (-3 → 2).
                        for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
                        {
                            int cc = Random.Range(0, 100);
                            if (cc > 85 && jinengsuiji <= 1)
                            {
                                jinengsuiji += 1;
                                // Integer Random.Range excludes the upper bound: the x and z
                                // offsets are -5..4 × 0.2 (-1.0 to 0.8) and the height is 2..6 ×
                                // 0.2 (0.4 to 1.2). Rotations are whole degrees from 0 to 349.
                                GameObject fj_jinengdingshen_obj = Instantiate(zhuangtai.suijijinengshu[i], this.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), this.gameObject.transform.rotation);
                                fj_jinengdingshen_obj.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                                if (fj_jinengdingshen_obj.GetComponent<jinghua_move>())
                                {
                                    fj_jinengdingshen_obj.GetComponent<jinghua_move>().target = this.gameObject.GetComponent<TufuCaozuo>().target;
                                }
                            }
                        }
                    }
                    // 0–6 out of 0–9, so a 70% chance to also drop fuhuofu.
                    if (Random.Range(0, 10) < 7)
                    {
                        GameObject fuhuofuwupin = Instantiate(fuhuofu, this.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), this.gameObject.transform.rotation);
                        fuhuofuwupin.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                    }
                }
            }
            // Activates the linked shuaguai object on the drop frame, for both revivable and
            // non-revivable enemies.
            if (this.shuaguai)
            {
                this.shuaguai.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Light hit reaction on beiji01. It faces nan1 once in the first 0.2 s and plays at 1.18
    /// speed, then at 0.85 × 1.18 ≈ 1.0. Hit-stop drops the speed to 0.01 and cancels knockback.
    /// Between 0.01 and 0.558 s it slides back by deltaTime × z × 2.088 (1.2 × 3 × 0.58) times
    /// shijianzanting.
    /// </summary>
    void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            }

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
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.85f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        this.gameObject.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0.01f && this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.558f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }
            else
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 0.58f;
            }
        }
        else
        {
            this.gameObject.GetComponent<TufuAnimation>().movez = 0;
        }
        // The reaction ends 0.58 s plus fps.ccyanchi before the clip's length. For a 1.5 s clip
        // with ccyanchi 0 it returns to hit0/idle at 0.92 s.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.58f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Reaction to a special attack on beiji01 at dazhaosudu speed, with no hit-stop and a constant
    /// small backward drift of 0.3 × deltaTime.
    /// </summary>
    void hitdazhao()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                // If the angle between this forward and nan1.forward exceeds 100°, they roughly
                // face each other, so it turns to face nan1. Otherwise it turns to face away and
                // negates z, so z-based knockback in later reactions flips sign.
                if (Vector3.Angle(this.transform.forward,nan1.forward) > 100)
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
        this.gameObject.GetComponent<TufuAnimation>().movey = 0;
        this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * 0.1f * 3;
        // Ends 0.1 s plus fps.ccyanchi before the clip's length.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same timing and speeds as hit1 on beiji02, except the knockback window starts at 0 instead
    /// of 0.01.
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
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.85f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        this.gameObject.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.558f)
        {

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }
            else
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 0.58f;
            }
        }
        else
        {
            this.gameObject.GetComponent<TufuAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.58f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }
    void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");
        // The fixed speed of 1 is overwritten by the branches below in the same step.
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
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.85f * zhuangtai.shijianzanting * 1.18f;
            }
        }
        this.gameObject.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        // Knockback runs from 0.15 to 0.58 s with a factor of 1 × 3 × 0.58 = 1.74 instead of
        // hit1's 2.088.
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0.15f && this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.58f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1 * 3 * 0;
            }
            else
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 1 * 3 * zhuangtai.shijianzanting * 0.58f;
            }
        }
        else
        {
            this.gameObject.GetComponent<TufuAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.58f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Heavier reaction on beiji10. After the first 0.2 s it plays at TufuAnimation.suijiqishen
    /// speed instead of a fixed rate, with a longer knockback window and a lower factor.
    /// </summary>
    void hit10()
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
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1 * zhuangtai.shijianzanting;
            }
        }
        else
        {
            hit10lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<TufuAnimation>().suijiqishen * zhuangtai.shijianzanting;
            }
        }
        this.gameObject.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.1f && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.99f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else
            {
                // 3 × 0.458 = 1.374 times deltaTime × z per step, between 0.1 and 0.99 s into the
                // clip.
                this.gameObject.GetComponent<TufuAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting * 0.458f;
            }
        }
        else
        {
            this.gameObject.GetComponent<TufuAnimation>().movez = 0;
        }
        // Ends only 0.18 s plus fps.ccyanchi before the clip's length, so this reaction holds
        // longer than the 0.58 s margin used by hit1–hit3.
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.18f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }
}
