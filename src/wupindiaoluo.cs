/*
 * Runs one dropped pickup from spawn to collection. Start launches it with a random impulse or
 * leaves it in place, finds the two possible player objects and loads the prompt textures. Each
 * frame, Update measures the squared distance to whichever of the two zhuangtai.fjwuqi selects.
 * Plain items fly to the player once timeyaoshi passes 5.8; otherwise they wait, with texiao
 * shown, for the player's pickup animation or the shipin11 condition. jingyuan items fly in once
 * timepd passes zidongxitime. Collection grants the reward through huodewupin or the inline
 * jingyuanpd/jiaxuepd/nuqipd branches, spawns a baofa burst and destroys the object, while OnGUI
 * draws the prompt that starts the pickup animation.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using ralretix;

/// <summary>
/// Expects a Rigidbody and, on most paths, a BoxCollider on this object. It also needs a scene
/// object named "fj" carrying PersonAttack_nan1, PersonAnimation_nan1, Animation and
/// CharacterController. All of these are fetched with GetComponent at each use, not cached.
/// </summary>
public class wupindiaoluo : MonoBehaviour
{
    /// <summary>
    /// Switches to the second flow: a higher launch, homing gated by timepd and zidongxitime
    /// instead of timeyaoshi, no prompt and no animation pickup. Such an item is also removed when
    /// left more than 10 units away after timepd passes 18.
    /// </summary>
    public bool jingyuan;

    /// <summary>
    /// This field hides the inherited Object.name, so every this.name comparison reads this
    /// serialized string, not the GameObject's name.
    /// </summary>
    public string name = string.Empty;

    /// <summary>
    /// Reward selectors used only on the jingyuan path, tested in the order jingyuanpd, jiaxuepd,
    /// nuqipd. Setting any of them also keeps the item out of the timed homing in Update.
    /// </summary>
    public bool jingyuanpd;
    public bool jiaxuepd;
    public bool nuqipd;

    /// <summary>
    /// The only public prompt texture. Its width and height size the drawn prompt even when one of
    /// the three textures loaded in Start is drawn instead.
    /// </summary>
    public Texture2D ui_jianqi;
    private Texture2D ui_jianqipc;
    private Texture2D ui_jianqi_en;
    private Texture2D ui_jianqipc_en;
    /// <summary>
    /// Effect child, hidden in Start and shown once the item settles. While it is active, a plain
    /// item shows the prompt and a jingyuan item is armed for homing.
    /// </summary>
    public GameObject texiao;
    /// <summary>
    /// Equipment id granted only when name is "suijizhuangbei".
    /// </summary>
    public int zhuangbei_id = 0;
    public GameObject baofa;
    /// <summary>
    /// Object the item homes toward and measures distance against. Update reassigns it every frame,
    /// choosing between fj_obj and fl_obj.
    /// </summary>
    GameObject target;

    /// <summary>
    /// Both are filled in Start from the object named "fj" and its model reference. Which one is
    /// the found object depends on whether fangli_model or fangjin_model is set.
    /// </summary>
    private GameObject fj_obj;
    private GameObject fl_obj;

    /// <summary>
    /// Forward speed while homing, in units per second. It starts at 1 and ramps at 6/s (12/s with
    /// xihun) while below 13, so it saturates after about 2 s, or 1 s with xihun.
    /// </summary>
    float speed = 1f;
    /// <summary>
    /// Turn-rate multiplier that grows by 1.6/s (3.2/s with xihun) with no cap. Quaternion.Slerp
    /// clamps its t to 1, so at 60 fps the item snaps to face the aim point once rospeed reaches
    /// about 20, roughly 12 s into homing.
    /// </summary>
    float rospeed = 1f;
    /// <summary>
    /// Switched every frame by distance: off beyond 15 units, on within.
    /// </summary>
    public GameObject texiaoyouhua;
    /// <summary>
    /// On names other than the four that keep their collider, this skips the launch impulse and
    /// enables the collider at once. It also excludes the item from timed homing.
    /// </summary>
    public bool chushibudong = false;
    /// <summary>
    /// Start replaces the default with Random.Range(50,70)*0.1, which gives 5.0 to 6.9 in steps of
    /// 0.1 because the int max is exclusive. At the normal 3/s timepd rate this arms jingyuan
    /// homing after about 1.7 to 2.3 s.
    /// </summary>
    float zidongxitime = 5f;

    /// <summary>
    /// Timer for plain-item homing. Start may set it to -1, a sentinel that stops Update from
    /// adding ordinary frame time to it.
    /// </summary>
    float timeyaoshi = 0f;
    bool yinxiaopd = false;

    /// <summary>
    /// Scaled timer advanced at 3/s, or 5/s with jingyuanpd, plus extra bursts while the player
    /// charges. It gates the collider at 0.1, the effect at 4, jingyuan homing at zidongxitime and
    /// far cleanup at 18.
    /// </summary>
    float timepd = 0;
    /// <summary>
    /// Latched true once the player is seen in one of four charging attack substates, and never
    /// cleared. Doubles both the speed and rospeed ramps.
    /// </summary>
    bool xihun = false;
    /// <summary>
    /// Squared distance to target, recomputed in Update and also read by OnGUI. Every threshold is
    /// therefore a square, e.g. 1.2*1.2 = 1.44.
    /// </summary>
    float julicc = 0;

    /// <summary>
    /// Marks the item as network-tracked. A local collection then calls
    /// NetMgr.Instance.Do_OpenDoor, and net_open can remove the item.
    /// </summary>
    public bool lianwang = false;
    /// <summary>
    /// This class only reads this flag and never sets it. When it is true in a net game with
    /// lianwang, Update spawns the burst and destroys the item without granting anything.
    /// </summary>
    public bool net_open = false;

    /// <summary>
    /// Set just before the animation-pickup grant. Destroy only takes effect at the end of the
    /// frame, and this flag keeps the pickup condition false for any later check on this object.
    /// </summary>
    bool shiqupd = false;
    bool wupinbugpd = false;

    /// <summary>
    /// Sets the launch physics and collider state, resolves the target pair, randomizes
    /// zidongxitime, loads three prompt textures and decides whether timeyaoshi may run.
    /// </summary>
    void Start()
    {
        // These four names keep their collider on from spawn and get no impulse, so they stay
        // where they were spawned.
        if (this.name == "yaoshi" ||
            this.name == "lingxubaoshi" ||
            this.name == "chuizi" ||
            this.name == "gunzi1")
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            // The collider stays off while the item flies out; Update re-enables it once timepd
            // passes 0.1.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (!this.jingyuan)
            {
                if (!this.chushibudong)
                {
                    // Random.Range with int arguments excludes its max, so x and z come from -5..4
                    // and y from 5..7, e.g. (3, 6, -5). The torque adds spin about the local x
                    // axis.
                    this.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(5, 8), UnityEngine.Random.Range(-5, 5)), ForceMode.VelocityChange);
                    this.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(new Vector3(30f, 0f, 0f), ForceMode.VelocityChange);
                }
                else
                {
                    this.gameObject.GetComponent<BoxCollider>().enabled = true;
                }
            }
            else
            {
                // jingyuan items are thrown higher, with y in 9..11, and get no spin.
                this.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(UnityEngine.Random.Range(-5, 5), UnityEngine.Random.Range(9, 12), UnityEngine.Random.Range(-5, 5)), ForceMode.VelocityChange);
            }
        }
        // The effect starts hidden; Update shows it once the body sleeps or timepd passes 4.
        this.texiao.SetActiveRecursively(false);
        // If fangli_model is set, the found object becomes fj_obj; otherwise, if fangjin_model is
        // set, it becomes fl_obj. With neither set, both fields stay null, and Update's per-frame
        // target choice then assigns null to target.
        this.target = GameObject.Find("fj");
        if (this.target.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            this.fj_obj = this.target;
            this.fl_obj = this.target.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (this.target.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            this.fl_obj = this.target;
            this.fj_obj = this.target.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        this.zidongxitime = UnityEngine.Random.Range(50, 70)* 0.1f;

        // Loaded by path from Resources on every Start; "as Texture2D" yields null when the asset
        // is not a texture.
        this.ui_jianqipc = (Resources.Load("uinew/jianqipc") as Texture2D);
        this.ui_jianqi_en = (Resources.Load("uinew/jianqi_en") as Texture2D);
        this.ui_jianqipc_en = (Resources.Load("uinew/jianqipc_en") as Texture2D);

        // Outside sence_zhulindaroubo, a wupindiaoluo_time below 5.8 pins timeyaoshi at -1, so
        // this item never starts timed homing. In sence_zhulindaroubo the timer is left at 0, and
        // Update runs it faster instead.
        if (zhuangtai.wupindiaoluo_time < 5.8f)
        {
            if (SceneManager.GetActiveScene().name != "sence_zhulindaroubo")
            {
                this.timeyaoshi = -1f;
            }
        }
    }

    /// <summary>
    /// Steps through the frame in a fixed order: networked removal, target choice, timed homing
    /// (which returns early), settling, timepd bookkeeping, jingyuan homing and reward, far
    /// cleanup, and finally the animation-pickup check. Every collection path destroys the object.
    /// </summary>
    void Update()
    {
        // Networked removal path: it grants no reward and does not call Do_OpenDoor.
        if (ralretix.NetMgr.isNetGame && this.lianwang && (this.net_open))
        {
            GameObject baofa_prefab = GameObject.Instantiate(this.baofa, this.transform.position + new Vector3(0, -0.05f, 0), this.transform.rotation);
            shoubing_shake.Shake(this.gameObject, 1.5f, 0.6f);
            GameObject.Destroy(this.gameObject);
            return;
        }
        else
        {
            // The target is fl_obj only while zhuangtai.fjwuqi is 4, otherwise fj_obj. Because the
            // choice is re-evaluated each frame, a switch mid-flight redirects the item.
            if (zhuangtai.fjwuqi == 4)
            {
                if (this.target != this.fl_obj)
                {
                    this.target = fl_obj;
                }
            }
            else if (this.target != this.fj_obj)
            {
                this.target = fj_obj;
            }
        }
        // When maincc.gamenum is 4, distance, timers, homing and pickup all stop for that frame.
        // OnGUI also stops drawing under the same condition.
        if (maincc.gamenum == 4)
            return;
        // Uses the squared distance to avoid a square root; OnGUI reads this same value.
        julicc = Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position);
        // Timed homing applies only to plain items: not pinned by chushibudong and with no
        // jingyuan flag set.
        if (!chushibudong && !jingyuan && !jingyuanpd && !jiaxuepd && !nuqipd)
        {
            // The exact float comparison works because -1 is only ever assigned, never computed.
            if (this.timeyaoshi != -1f)
            {
                this.timeyaoshi += Time.deltaTime;
            }
            // In this scene an extra 5x step is added on top of the ordinary one, so the timer
            // runs at 6x and passes 5.8 after about 0.97 s instead of 5.8 s.
            if (SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
            {
                if (zhuangtai.wupindiaoluo_time < 5.8f)
                {
                    this.timeyaoshi += Time.deltaTime * 5f;
                }
            }
            // Past 5.8 the item flies to the player. This block ends with return, so settling,
            // timepd updates and the animation-pickup check are all skipped while it homes.
            if (this.timeyaoshi > 5.8f)
            {
                // lingxubaoshi and chuizi keep a dynamic Rigidbody even while Translate moves
                // them.
                if (this.name != "lingxubaoshi" && this.name != "chuizi")
                {
                    gameObject.GetComponent<Rigidbody>().isKinematic = true;
                }
                if (this.speed < 13f)
                {
                    if (!this.xihun)
                    {
                        this.speed += Time.deltaTime * 6f;
                    }
                    else
                    {
                        this.speed += Time.deltaTime * 6f * 2f;
                    }
                }
                // Translate moves along the item's own forward axis, which the Slerp below keeps
                // turning toward a point 1.1 units above the target's origin.
                gameObject.transform.Translate(new Vector3(0f, 0f, Time.deltaTime * speed));
                Quaternion Rot = Quaternion.LookRotation(this.target.transform.position + new Vector3(0f, 1.1f, 0f) - this.transform.position);
                if (!this.xihun)
                {
                    this.rospeed += Time.deltaTime * 1.6f;
                }
                else
                {
                    this.rospeed += Time.deltaTime * 1.6f * 2f;
                }
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Rot, Time.deltaTime * 3f * this.rospeed);
                // Hiding texiao during flight also removes the OnGUI prompt, which requires the
                // effect to be active.
                if (this.texiao && this.texiao.activeSelf)
                {
                    this.texiao.SetActive(false);
                }
                // Collection radius is 1.2 units; huodewupin grants the named reward before the
                // object is destroyed.
                if (julicc < (1.2f * 1.2f))
                {
                    huodewupin();
                    GameObject baofa_prefab = GameObject.Instantiate(this.baofa, this.transform.position + new Vector3(0, -0.05f, 0), this.transform.rotation);
                    // The burst is moved from the item to the target, 0.5 to 1.6 units up (int
                    // range 5..16 times 0.1), with random x and y rotation.
                    baofa_prefab.transform.position = this.target.transform.position + new Vector3(0, UnityEngine.Random.Range(5, 17) * (0.1f), 0);
                    baofa_prefab.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), 0);
                    if (ralretix.NetMgr.isNetGame && this.lianwang)
                    {
                        // Only network items collected locally report through Do_OpenDoor.
                        ralretix.NetMgr.Instance.Do_OpenDoor(this.gameObject);
                    }
                    GameObject.Destroy(this.gameObject);
                }
                return;
            }
        }
        // && binds tighter than ||, so this reads: texiao is inactive and either the body sleeps
        // or timepd has passed 4. It fires once, because texiao stays active afterwards.
        if (gameObject.GetComponent<Rigidbody>().IsSleeping() && !texiao.active || this.timepd > 4f && !texiao.active)
        {
            this.texiao.SetActiveRecursively(true);
            // Resetting to world zero keeps the effect upright whatever spin the launch torque
            // left on the item.
            this.texiao.transform.eulerAngles = new Vector3(0, 0, 0);

            // Settling freezes the item and turns its collider into a trigger, except for
            // lingxubaoshi and chuizi, which stay solid physics objects.
            if (this.name != "lingxubaoshi" && this.name != "chuizi")
            {
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                if (gameObject.GetComponent<BoxCollider>())
                {
                    gameObject.GetComponent<BoxCollider>().isTrigger = true;
                }
            }
        }
        // At 5/s versus 3/s, the 4-point effect threshold is reached after 0.8 s versus about 1.33
        // s.
        if (this.jingyuanpd)
        {
            this.timepd += Time.deltaTime * 5f;
        }
        else
        {
            this.timepd += Time.deltaTime * 3f;
        }
        // Past 0.1 (about 0.03 s at 3/s), the collider switched off in Start is re-enabled every
        // frame. lingxubaoshi and chuizi are skipped.
        if (this.timepd > 0.1f)
        {
            if (this.name != "lingxubaoshi" && this.name != "chuizi")
            {
                if (gameObject.GetComponent<BoxCollider>())
                {
                    gameObject.GetComponent<BoxCollider>().enabled = true;
                }
            }
            // Any of these four attack substates latches xihun. Until timepd reaches zidongxitime,
            // each frame also adds 100*deltaTime, about 1.7 per frame at 60 fps, so homing starts
            // within a few frames.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 ||
                target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli ||
                target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli ||
                target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli
                )
            {
                this.xihun = true;
                if (this.timepd < this.zidongxitime)
                {
                    this.timepd += Time.deltaTime * 100f;
                }
            }
        }
        if (julicc > (15f * 15f))
        {
            this.texiaoyouhua.SetActive(false);
        }
        else
        {
            this.texiaoyouhua.SetActive(true);
        }
        // jingyuan items act once settled with texiao shown, or as soon as xihun is latched.
        if (this.jingyuan && this.texiao.activeSelf || this.jingyuan && this.xihun)
        {
            // Uses the same speed and turn ramps as timed homing. There is no return while out of
            // reach, so the far-cleanup and pickup checks below still run.
            if (this.timepd > this.zidongxitime)
            {
                if (this.name != "lingxubaoshi" && this.name != "chuizi")
                {
                    gameObject.GetComponent<Rigidbody>().isKinematic = true;
                }
                if (this.speed < 13f)
                {
                    if (!this.xihun)
                    {
                        this.speed += Time.deltaTime * 6f;
                    }
                    else
                    {
                        this.speed += Time.deltaTime * 6f * 2f;
                    }
                }
                gameObject.transform.Translate(new Vector3(0f, 0f, Time.deltaTime * speed));
                Quaternion Rot = Quaternion.LookRotation(this.target.transform.position + new Vector3(0f, 1.1f, 0f) - this.transform.position);
                if (!this.xihun)
                {
                    this.rospeed += Time.deltaTime * 1.6f;
                }
                else
                {
                    this.rospeed += Time.deltaTime * 1.6f * 2f;
                }
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Rot, Time.deltaTime * 3f * this.rospeed);
                // At most one reward branch applies. A jingyuan item with none of the three flags
                // grants nothing but still bursts and is destroyed.
                if (julicc < (1.2f * 1.2f))
                {
                    // Offline grants 5, or 22 in sence_zhulindaroubo; online grants 8; a nonzero
                    // zhuangtai.shipin4 adds 2. For example, offline in another scene with shipin4
                    // set gives 7. Item 10001 and zhuangtai.jingyuan change by the same amounts,
                    // so they stay equal.
                    if (this.jingyuanpd && zhuangtai.cjname != "sence_xinshoujiaoxue")//为了新手关卡
                    {
                        if (!ralretix.NetMgr.isNetGame)
                        {
                            if (zhuangtai.cjname != "sence_zhulindaroubo")
                            {
                                Item.ChangeItemCount(10001, 5, true, false);
                                zhuangtai.jingyuan = zhuangtai.jingyuan + 5;
                            }
                            else
                            {
                                Item.ChangeItemCount(10001, 22, true, false);
                                zhuangtai.jingyuan = zhuangtai.jingyuan + 22;
                            }
                        }
                        else
                        {
                            Item.ChangeItemCount(10001, 8, true, false);
                            zhuangtai.jingyuan = zhuangtai.jingyuan + 8;
                        }
                        if (zhuangtai.shipin4 != 0)
                        {
                            zhuangtai.jingyuan = zhuangtai.jingyuan + 2;
                            Item.ChangeItemCount(10001, 2, true, false);
                        }
                    }
                    else if (this.jiaxuepd && zhuangtai.life_nan1 > 0f)
                    {
                        // Health is raised by 3.5 only while above zero, and waiguajiance.lifepd
                        // is set to the new value right after so both match.
                        zhuangtai.life_nan1 += 3.5f;
                        waiguajiance.lifepd = zhuangtai.life_nan1;
                    }
                    else if (this.nuqipd)
                    {
                        // Anger rises by 4 and is copied to waiguajiance.nuqipd the same way.
                        zhuangtai.nuqi_nan1 += 4;
                        waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
                    }
                    GameObject baofa_prefab = GameObject.Instantiate(this.baofa, this.transform.position + new Vector3(0, -0.05f, 0), this.transform.rotation);
                    baofa_prefab.transform.position = this.target.transform.position + new Vector3(0, UnityEngine.Random.Range(5, 17) * (0.1f), 0);
                    baofa_prefab.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), 0);
                    GameObject.Destroy(this.gameObject);
                    return;
                }
            }
            else if (julicc < (1.4f * 1.4f))
            {
                // Before homing starts, a jingyuan item that comes within 1.4 units is collected
                // at once under the same reward rules.
                if (this.jingyuanpd && zhuangtai.cjname != "sence_xinshoujiaoxue")//为了新手关卡
                {
                    if (!ralretix.NetMgr.isNetGame)
                    {
                        if (zhuangtai.cjname != "sence_zhulindaroubo")
                        {
                            Item.ChangeItemCount(10001, 5, true, false);
                            zhuangtai.jingyuan = zhuangtai.jingyuan + 5;
                        }
                        else
                        {
                            Item.ChangeItemCount(10001, 22, true, false);
                            zhuangtai.jingyuan = zhuangtai.jingyuan + 22;
                        }
                    }
                    else
                    {
                        Item.ChangeItemCount(10001, 8, true, false);
                        zhuangtai.jingyuan = zhuangtai.jingyuan + 8;
                    }
                    if (zhuangtai.shipin4 != 0)
                    {
                        zhuangtai.jingyuan = zhuangtai.jingyuan + 2;
                        Item.ChangeItemCount(10001, 2, true, false);
                    }
                }
                else if (this.jiaxuepd && zhuangtai.life_nan1 > 0f)
                {
                    zhuangtai.life_nan1 += 3.5f;
                    waiguajiance.lifepd = zhuangtai.life_nan1;
                }
                else if (this.nuqipd)
                {
                    zhuangtai.nuqi_nan1 += 4;
                    waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
                }
                // Unlike the homing paths, this burst stays at the item's own position.
                GameObject baofa_prefab = GameObject.Instantiate(this.baofa, this.transform.position + new Vector3(0, -0.05f, 0), this.transform.rotation);
                GameObject.Destroy(this.gameObject);
                return;
            }
        }
        // A jingyuan item more than 10 units away once timepd passes 18 (6 s at 3/s) is removed
        // without reward.
        if (this.jingyuan && julicc > 1e2f && this.timepd > 18f)
        {
            GameObject.Destroy(this.gameObject);
        }
        // Picks up on substate shiqu with clip "shiqu" or "shiqu_fl", or substate qidao with clip
        // "cundang", when the clip time is inside (0.33 - fps.ccyanchi, 0.53). A nonzero
        // zhuangtai.shipin11 also picks up with no animation. Every case needs a non-jingyuan item
        // within 1.25 units not yet taken; e.g. ccyanchi 0.05 gives a window of 0.28 to 0.53.
        if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<Animation>()["shiqu"].time > 0.33f - fps.ccyanchi && target.GetComponent<Animation>()["shiqu"].time < 0.53f && !this.shiqupd && !this.jingyuan && julicc < (1.25f * 1.25f) ||
            target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<Animation>()["shiqu_fl"].time > 0.33f - fps.ccyanchi && target.GetComponent<Animation>()["shiqu_fl"].time < 0.53f && !this.shiqupd && !this.jingyuan && julicc < (1.25f * 1.25f) ||
            target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao && target.GetComponent<Animation>()["cundang"].time > 0.33f - fps.ccyanchi && target.GetComponent<Animation>()["cundang"].time < 0.53f && !this.shiqupd && !this.jingyuan && julicc < (1.25f * 1.25f) ||
            zhuangtai.shipin11 != 0 && !this.shiqupd && !this.jingyuan && julicc < (1.25f * 1.25f)
            )
        {
            this.shiqupd = true;
            huodewupin();
            GameObject baofa_prefab = GameObject.Instantiate(this.baofa, this.transform.position + new Vector3(0, -0.05f, 0), this.transform.rotation);
            shoubing_shake.Shake(this.gameObject, 1.5f, 0.6f);
            if (ralretix.NetMgr.isNetGame && this.lianwang)
            {
                ralretix.NetMgr.Instance.Do_OpenDoor(this.gameObject);
            }
            GameObject.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Draws the prompt above a settled plain item the player is near, and lets the right trigger
    /// start the shiqu attack that Update's pickup check waits for. It returns early under any of
    /// the zhuangtai or maincc flags listed below.
    /// </summary>
    void OnGUI()
    {
        if (zhuangtai.ui)
            return;
        if (maincc.gamenum == 4)
            return;
        if (zhuangtai.duihuapd)
            return;
        if (zhuangtai.QTEpd)
            return;
        if (zhuangtai.buxianshi_ui)
            return;
        if (zhuangtai.biangou || zhuangtai.biandagou || zhuangtai.qiboss)
            return;
        // Shows the prompt in exactly the cases the animation pickup can take: non-jingyuan,
        // settled, and within 1.25 units.
        if (this.jingyuan == false && this.texiao.activeSelf && julicc < (1.25f * 1.25f))
        {
            // WorldToScreenPoint measures y from the bottom while GUI rects measure from the top,
            // so y is flipped. The anchor sits 0.6 units above the item.
            Vector2 _pos = Camera.main.WorldToScreenPoint(this.gameObject.transform.position + new Vector3(0, 0.6f, 0));
            _pos = new Vector2(_pos.x, Screen.height - _pos.y);
            // Scale follows screen width relative to 1920, e.g. 1280 wide gives 0.667. Two
            // ultrawide sizes are pinned instead: 2560x1080 uses 1 rather than 1.333, and
            // 3440x1440 uses 1.35 rather than about 1.79.
            float shiqu_Width = Screen.width * 1f / 1920f * 1f;
            if (Screen.width == 2560 && Screen.height == 1080) shiqu_Width = 1f;
            if (Screen.width == 3440 && Screen.height == 1440) shiqu_Width = 1.35f;
            GUI.color = new Color(1f, 1f, 1f, 0.75f);
            // Texture and alpha depend on the last input kind and on whether the language code is
            // zh-CN; non-zh-CN prompts draw at 0.38 scale instead of 0.35.
            if ((DataMgr.LastInputIsJoystickOrKeyboard == true))
            {
                if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                {
                    // The rect is centred horizontally on the anchor and hangs below it. Its size
                    // always comes from ui_jianqi's dimensions, so the other textures are
                    // stretched to that size; e.g. a 400x100 texture at width 1920 and 0.35 scale
                    // is drawn 140x35, starting 70 pixels left of the anchor.
                    GUI.DrawTexture(new Rect(_pos.x - ui_jianqi.width * 0.5f * shiqu_Width * 0.35f, _pos.y, ui_jianqi.width * shiqu_Width * 0.35f, ui_jianqi.height * shiqu_Width * 0.35f), this.ui_jianqi);
                }
                else
                {
                    GUI.color = new Color(1f, 1f, 1f, 0.88f);
                    GUI.DrawTexture(new Rect(_pos.x - ui_jianqi.width * 0.5f * shiqu_Width * 0.38f, _pos.y, ui_jianqi.width * shiqu_Width * 0.38f, ui_jianqi.height * shiqu_Width * 0.38f), this.ui_jianqi_en);
                }
            }
            else
            {
                GUI.color = new Color(1f, 1f, 1f, 0.95f);
                if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                {
                    GUI.DrawTexture(new Rect(_pos.x - ui_jianqi.width * 0.5f * shiqu_Width * 0.35f, _pos.y, ui_jianqi.width * shiqu_Width * 0.35f, ui_jianqi.height * shiqu_Width * 0.35f), this.ui_jianqipc);
                }
                else
                {
                    GUI.color = new Color(1f, 1f, 1f, 0.98f);
                    GUI.DrawTexture(new Rect(_pos.x - ui_jianqi.width * 0.5f * shiqu_Width * 0.38f, _pos.y, ui_jianqi.width * shiqu_Width * 0.38f, ui_jianqi.height * shiqu_Width * 0.38f), this.ui_jianqipc_en);
                }
            }
            // A right-trigger press while grounded and not in the hit state switches the player to
            // attack/shiqu. Update then collects the item once the clip enters its time window. A
            // null JoyStickMapping.Instance counts as not pressed.
            if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_WasPressed : false) && target.GetComponent<CharacterController>().isGrounded && target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
            {
                target.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                target.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.shiqu;
            }
        }
    }

    /// <summary>
    /// Grants one reward by matching name. Resource names add 1 to a zhuangtai counter and the
    /// matching Item count, and equipment names call Equipment.PickEquip with a fixed id. A second,
    /// independent chain handles shixue_ names; the two chains share no name, so each call grants
    /// at most one reward, and an unmatched name grants nothing.
    /// </summary>
    void huodewupin()
    {
        if (this.name == "yaoshi")
        {
            // Each resource grant changes the zhuangtai field and the Item count by the same 1,
            // keeping them equal.
            zhuangtai.menyaoshi = zhuangtai.menyaoshi + 1;
            Item.ChangeItemCount(10009, 1, true, false);
        }
        else if (this.name == "youhengshi")
        {
            zhuangtai.ziyuan_youhengshi = zhuangtai.ziyuan_youhengshi + 1;
            Item.ChangeItemCount(10002, 1, true, false);
        }
        else if (this.name == "canye")
        {
            zhuangtai.ziyuan_Xlx_diaoluo = zhuangtai.ziyuan_Xlx_diaoluo + 1;
            Item.ChangeItemCount(10003, 1, true, false);
        }
        else if (this.name == "yiben")
        {
            zhuangtai.ziyuan_Garrovel_diaoluo = zhuangtai.ziyuan_Garrovel_diaoluo + 1;
            Item.ChangeItemCount(10004, 1, true, false);
        }
        else if (this.name == "zhouzhu")
        {
            zhuangtai.ziyuan_Shixue_diaoluo = zhuangtai.ziyuan_Shixue_diaoluo + 1;
            Item.ChangeItemCount(10005, 1, true, false);
        }
        else if (this.name == "tiekuangshi")
        {
            zhuangtai.ziyuan_shengtiekuai = zhuangtai.ziyuan_shengtiekuai + 1;
            Item.ChangeItemCount(10006, 1, true, false);
        }
        else if (this.name == "yumi")
        {
            zhuangtai.ziyuan_yumi = zhuangtai.ziyuan_yumi + 1;
            Item.ChangeItemCount(10010, 1, true, false);
        }
        else if (this.name == "suimabu")
        {
            zhuangtai.ziyuan_suimabu = zhuangtai.ziyuan_suimabu + 1;
            Item.ChangeItemCount(10007, 1, true, false);
        }
        else if (this.name == "yilongyaoshi")
        {
            zhuangtai.ziyuan_yilongmenyaoshi = zhuangtai.ziyuan_yilongmenyaoshi + 1;
            Item.ChangeItemCount(10008, 1, true, false);
            // yilongyaoshi also advances achievement 40001 by 1.
            Achievement.IncreaseCurrent(40001, 1, true);
        }
        else if (name == "yulingbei")
        {
            zhuangtai.ziyuan_Zlx_diaoluo = zhuangtai.ziyuan_Zlx_diaoluo + 1;
            Item.ChangeItemCount(10011, 1, true, false);
        }
        else if (this.name == "linglongxin")
        {
            zhuangtai.ziyuan_Dmy_diaoluo = zhuangtai.ziyuan_Dmy_diaoluo + 1;
            Item.ChangeItemCount(10012, 1, true, false);
        }
        else if (this.name == "lingxubaoshi" || this.name == "chuizi")
        {
            // lingxubaoshi and chuizi share one counter and one item id.
            zhuangtai.lingxubaoshi = zhuangtai.lingxubaoshi + 1;
            Item.ChangeItemCount(10013, 1, true, false);
        }
        else if (this.name == "jiu")
        {
            zhuangtai.jiu = zhuangtai.jiu + 1;
            Item.ChangeItemCount(10014, 1, true, false);
        }
        else if (this.name == "suijizhuangbei")
        {
            // The id comes from the serialized zhuangbei_id instead of a fixed value.
            Equipment.PickEquip(this.zhuangbei_id, true);
        }
        else if (this.name == "tangdao1")
        {
            Equipment.PickEquip(1010101, true);
        }
        else if (this.name == "tangdao2")
        {
            ralretix.Equipment.PickEquip(1010201, true);
        }
        else if (this.name == "tangdao3")
        {
            ralretix.Equipment.PickEquip(1010301, true);
        }
        else if (this.name == "tangdao_gaoguai")
        {
            ralretix.Equipment.PickEquip(1010402, true);
        }
        else if (this.name == "tangdao_wuxiayi")
        {
            ralretix.Equipment.PickEquip(1010501, true);
        }
        else if (this.name == "tangdao_taomujian")
        {
            ralretix.Equipment.PickEquip(1010602, true);
        }
        else if (this.name == "tangdao_youheng")
        {
            ralretix.Equipment.PickEquip(1010701, true);
        }
        else if (this.name == "tangdao_zhusheqi")
        {
            ralretix.Equipment.PickEquip(1010802, true);
        }
        else if (this.name == "tangdao_jinling")
        {
            ralretix.Equipment.PickEquip(1010901, true);
        }
        else if (this.name == "tangdao_jinlingjin")
        {
            // Int Random.Range(1,17) yields 1..16, so this picks one of 16 consecutive ids,
            // 1011001 to 1011016.
            ralretix.Equipment.PickEquip(1011000 + (UnityEngine.Random.Range(1, 17)), true);
        }

        else if (this.name == "qiang1")
        {
            ralretix.Equipment.PickEquip(1020101, true);
        }
        else if (this.name == "qiang2")
        {
            ralretix.Equipment.PickEquip(1020201, true);
        }
        else if (this.name == "qiang3")
        {
            ralretix.Equipment.PickEquip(1020301, true);
        }
        else if (this.name == "qiang_gaoguai")
        {
            ralretix.Equipment.PickEquip(1020402, true);
        }
        else if (this.name == "qiang_wuxiayi")
        {
            ralretix.Equipment.PickEquip(1020501, true);
        }
        else if (this.name == "qiang_youheng")
        {
            ralretix.Equipment.PickEquip(1020601, true);
        }
        else if (this.name == "qiang_shuyejia")
        {
            ralretix.Equipment.PickEquip(1020702, true);
        }
        else if (this.name == "qiang_jinling")
        {
            ralretix.Equipment.PickEquip(1020801, true);
        }
        else if (this.name == "qiang_jinlingjin")
        {
            // Same random pattern on base 1020900, giving 1020901 to 1020916.
            ralretix.Equipment.PickEquip(1020900 + (UnityEngine.Random.Range(1, 17)), true);
        }

        else if (this.name == "dajian1")
        {
            ralretix.Equipment.PickEquip(1030101, true);
        }
        else if (this.name == "dajian2")
        {
            ralretix.Equipment.PickEquip(1030201, true);
        }
        else if (this.name == "dajian3")
        {
            ralretix.Equipment.PickEquip(1030301, true);
        }
        else if (this.name == "dajian_gaoguai")
        {
            ralretix.Equipment.PickEquip(1030402, true);
        }
        else if (this.name == "dajian_wuxiayi")
        {
            ralretix.Equipment.PickEquip(1030501, true);
        }
        else if (this.name == "dajian_youheng")
        {
            ralretix.Equipment.PickEquip(1030601, true);
        }
        else if (this.name == "dajian_wenduji")
        {
            ralretix.Equipment.PickEquip(1030702, true);
        }
        else if (this.name == "dajian_tulongdao")
        {
            ralretix.Equipment.PickEquip(1039502, true);
        }
        else if (this.name == "dajian_jinling")
        {
            ralretix.Equipment.PickEquip(1030801, true);
        }
        else if (this.name == "dajian_jinlingjin")
        {
            // Same random pattern on base 1030900, giving 1030901 to 1030916.
            ralretix.Equipment.PickEquip(1030900 + (UnityEngine.Random.Range(1, 17)), true);
        }

        else if (this.name == "quantao1")
        {
            ralretix.Equipment.PickEquip(1040101, true);
        }
        else if (this.name == "quantao2")
        {
            ralretix.Equipment.PickEquip(1040201, true);
        }
        else if (this.name == "quantao3")
        {
            ralretix.Equipment.PickEquip(1040301, true);
        }
        else if (this.name == "quantao_gaoguai")
        {
            ralretix.Equipment.PickEquip(1040402, true);
        }
        else if (this.name == "quantao_youheng")
        {
            ralretix.Equipment.PickEquip(1040501, true);
        }
        else if (this.name == "quantao_feiwutong")
        {
            ralretix.Equipment.PickEquip(1040602, true);
        }
        else if (this.name == "quantao_jinling")
        {
            ralretix.Equipment.PickEquip(1040801, true);
        }
        else if (this.name == "quantao_jinlingjin")
        {
            // Same random pattern on base 1040900, giving 1040901 to 1040916.
            ralretix.Equipment.PickEquip(1040900 + (UnityEngine.Random.Range(1, 17)), true);
        }

        else if (this.name == "shuangchi_huangjin")
        {
            // The two huangjin variants draw from 1050101..1050116 and 1050401..1050416
            // respectively.
            ralretix.Equipment.PickEquip(1050100 + (UnityEngine.Random.Range(1, 17)), true);
        }
        else if (this.name == "shuangchi_huangjinyin")
        {
            ralretix.Equipment.PickEquip(1050400 + (UnityEngine.Random.Range(1, 17)), true);
        }
        else if (this.name == "shuangchi_menpai")
        {
            ralretix.Equipment.PickEquip(1050201, true);
        }
        else if (this.name == "shuangchi_torvero")
        {
            ralretix.Equipment.PickEquip(1050301, true);
        }

        else if (this.name == "menpai_maozi")
        {
            ralretix.Equipment.PickEquip(2000101, true);
        }
        else if (this.name == "menpai_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000101, true);
        }
        else if (this.name == "menpai_shoutao")
        {
            ralretix.Equipment.PickEquip(4000101, true);
        }
        else if (this.name == "menpai_xiezi")
        {
            ralretix.Equipment.PickEquip(5000101, true);
        }

        else if (this.name == "yexing_maozi")
        {
            ralretix.Equipment.PickEquip(2000201, true);
        }
        else if (this.name == "yexing_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000201, true);
        }
        else if (this.name == "yexing_xiezi")
        {
            ralretix.Equipment.PickEquip(5000201, true);
        }
        else if (this.name == "yexing_shoutao")
        {
            ralretix.Equipment.PickEquip(4000201, true);
        }

        else if (this.name == "ziming_maozi")
        {
            ralretix.Equipment.PickEquip(2000301, true);
        }
        else if (this.name == "ziming_xiezi")
        {
            ralretix.Equipment.PickEquip(5000301, true);
        }
        else if (this.name == "ziming_shoutao")
        {
            ralretix.Equipment.PickEquip(4000301, true);
        }
        else if (this.name == "ziming_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000301, true);
        }

        else if (this.name == "wumian_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000401, true);
        }
        else if (this.name == "wumian_xiezi")
        {
            ralretix.Equipment.PickEquip(5000401, true);
        }
        else if (this.name == "wumian_maozi")
        {
            ralretix.Equipment.PickEquip(2000401, true);
        }

        else if (this.name == "wuxiayi_maozi")
        {
            ralretix.Equipment.PickEquip(2000501, true);
        }
        else if (this.name == "wuxiayi_xiezi")
        {
            ralretix.Equipment.PickEquip(5000501, true);
        }
        else if (this.name == "wuxiayi_shoutao")
        {
            ralretix.Equipment.PickEquip(4000501, true);
        }
        else if (this.name == "wuxiayi_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000501, true);
        }

        else if (this.name == "youhuan_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000601, true);
        }
        else if (this.name == "youhuan_xiezi")
        {
            ralretix.Equipment.PickEquip(5000601, true);
        }
        else if (this.name == "youhuan_shoutao")
        {
            ralretix.Equipment.PickEquip(4000601, true);
        }
        else if (this.name == "youhuan_maozi")
        {
            ralretix.Equipment.PickEquip(2000601, true);
        }

        else if (this.name == "shipin1")
        {
            ralretix.Equipment.PickEquip(6000102, true);
        }
        else if (this.name == "shipin2")
        {
            ralretix.Equipment.PickEquip(6000202, true);
        }
        else if (this.name == "shipin3")
        {
            ralretix.Equipment.PickEquip(6000302, true);
        }
        else if (this.name == "shipin4")
        {
            ralretix.Equipment.PickEquip(6000402, true);
        }
        else if (this.name == "shipin5")
        {
            ralretix.Equipment.PickEquip(6000502, true);
        }
        else if (this.name == "shipin6")
        {
            ralretix.Equipment.PickEquip(6000602, true);
        }
        else if (this.name == "shipin7")
        {
            ralretix.Equipment.PickEquip(6000702, true);
        }
        else if (this.name == "shipin8")
        {
            ralretix.Equipment.PickEquip(6000802, true);
        }
        else if (this.name == "shipin9")
        {
            ralretix.Equipment.PickEquip(6000902, true);
        }
        else if (this.name == "shipin10")
        {
            ralretix.Equipment.PickEquip(6001002, true);
        }
        else if (this.name == "shipin11")
        {
            ralretix.Equipment.PickEquip(6001102, true);
        }
        else if (this.name == "shipin12")
        {
            ralretix.Equipment.PickEquip(6001202, true);
        }

        else if (this.name == "shipin13")
        {
            ralretix.Equipment.PickEquip(6010102, true);
        }

        else if (this.name == "shipin14_1")
        {
            ralretix.Equipment.PickEquip(6011102, true);
        }
        else if (this.name == "shipin14_2")
        {
            ralretix.Equipment.PickEquip(6011202, true);
        }
        else if (this.name == "shipin14_3")
        {
            ralretix.Equipment.PickEquip(6011302, true);
        }

        else if (this.name == "shipin15_1")
        {
            ralretix.Equipment.PickEquip(6012102, true);
        }
        else if (this.name == "shipin15_2")
        {
            ralretix.Equipment.PickEquip(6012202, true);
        }
        else if (this.name == "shipin15_3")
        {
            ralretix.Equipment.PickEquip(6012302, true);
        }

        else if (this.name == "shipin16_1")
        {
            ralretix.Equipment.PickEquip(6013102, true);
        }
        else if (this.name == "shipin16_2")
        {
            ralretix.Equipment.PickEquip(6013202, true);
        }
        else if (this.name == "shipin16_3")
        {
            ralretix.Equipment.PickEquip(6013302, true);
        }
        else if (this.name == "shipin16_4")
        {
            ralretix.Equipment.PickEquip(6013402, true);
        }

        else if (this.name == "shipin17")
        {
            ralretix.Equipment.PickEquip(6020102, true);
        }
        else if (this.name == "shipin18")
        {
            ralretix.Equipment.PickEquip(6010202, true);
        }
        else if (this.name == "shipin19")
        {
            ralretix.Equipment.PickEquip(6010302, true);
        }
        else if (this.name == "shipin20")
        {
            ralretix.Equipment.PickEquip(6010402, true);
        }
        else if (this.name == "shipin21")
        {
            ralretix.Equipment.PickEquip(6010502, true);
        }

        else if (this.name == "shipin22_1")
        {
            ralretix.Equipment.PickEquip(6014102, true);
        }
        else if (this.name == "shipin22_2")
        {
            ralretix.Equipment.PickEquip(6014202, true);
        }
        else if (this.name == "shipin22_3")
        {
            ralretix.Equipment.PickEquip(6014302, true);
        }
        else if (this.name == "shipin22_4")
        {
            ralretix.Equipment.PickEquip(6014402, true);
        }
        else if (this.name == "shipin22_5")
        {
            ralretix.Equipment.PickEquip(6014502, true);
        }
        else if (this.name == "shipin22_6")
        {
            ralretix.Equipment.PickEquip(6014602, true);
        }
        else if (this.name == "shipin22_7")
        {
            ralretix.Equipment.PickEquip(6014702, true);
        }
        else if (this.name == "shipin22_8")
        {
            ralretix.Equipment.PickEquip(6014802, true);
        }

        else if (this.name == "shipin23")
        {
            ralretix.Equipment.PickEquip(6020202, true);
        }
        else if (this.name == "shipin24_1")
        {
            ralretix.Equipment.PickEquip(6015102, true);
        }
        else if (this.name == "shipin24_2")
        {
            ralretix.Equipment.PickEquip(6015202, true);
        }
        else if (this.name == "shipin24_3")
        {
            ralretix.Equipment.PickEquip(6015302, true);
        }
        else if (this.name == "shipin25")
        {
            ralretix.Equipment.PickEquip(6010602, true);
        }
        else if (this.name == "shipin26")
        {
            ralretix.Equipment.PickEquip(6010702, true);
        }
        else if (this.name == "shipin27")
        {
            ralretix.Equipment.PickEquip(6020302, true);
        }
        else if (this.name == "shipin27_1")
        {
            ralretix.Equipment.PickEquip(6020402, true);
        }
        else if (this.name == "shipin27_2")
        {
            ralretix.Equipment.PickEquip(6020502, true);
        }
        else if (this.name == "shipin28_1")
        {
            ralretix.Equipment.PickEquip(6016102, true);
        }
        else if (this.name == "shipin28_2")
        {
            ralretix.Equipment.PickEquip(6016202, true);
        }
        else if (this.name == "shipin28_3")
        {
            ralretix.Equipment.PickEquip(6016302, true);
        }

        else if (this.name == "shipin30_1")
        {
            ralretix.Equipment.PickEquip(6018102, true);
        }
        else if (this.name == "shipin30_2")
        {
            ralretix.Equipment.PickEquip(6018202, true);
        }
        else if (this.name == "shipin30_3")
        {
            ralretix.Equipment.PickEquip(6018302, true);
        }
        else if (this.name == "shipin30_4")
        {
            ralretix.Equipment.PickEquip(6018402, true);
        }
        else if (this.name == "shipin30_5")
        {
            ralretix.Equipment.PickEquip(6018502, true);
        }
        else if (this.name == "shipin30_6")
        {
            ralretix.Equipment.PickEquip(6018602, true);
        }

        else if (this.name == "shipin31_1")
        {
            ralretix.Equipment.PickEquip(6019102, true);
        }
        else if (this.name == "shipin31_2")
        {
            ralretix.Equipment.PickEquip(6019202, true);
        }
        else if (this.name == "shipin31_3")
        {
            ralretix.Equipment.PickEquip(6019302, true);
        }
        else if (this.name == "shipin31_4")
        {
            ralretix.Equipment.PickEquip(6019402, true);
        }
        else if (this.name == "shipin31_5")
        {
            ralretix.Equipment.PickEquip(6019502, true);
        }

        else if (this.name == "shipin32_1")
        {
            ralretix.Equipment.PickEquip(6030102, true);
        }
        else if (this.name == "shipin32_2")
        {
            ralretix.Equipment.PickEquip(6030202, true);
        }
        else if (this.name == "shipin32_3")
        {
            ralretix.Equipment.PickEquip(6030302, true);
        }
        else if (this.name == "shipin32_4")
        {
            ralretix.Equipment.PickEquip(6030402, true);
        }
        else if (this.name == "shipin32_5")
        {
            ralretix.Equipment.PickEquip(6030502, true);
        }
        else if (this.name == "shipin32_6")
        {
            ralretix.Equipment.PickEquip(6030602, true);
        }

        else if (this.name == "junzhuang_maozi")
        {
            ralretix.Equipment.PickEquip(2000701, true);
        }
        else if (this.name == "junzhuang_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000701, true);
        }
        else if (this.name == "junzhuang_shoutao")
        {
            ralretix.Equipment.PickEquip(4000701, true);
        }
        else if (this.name == "junzhuang_xiezi")
        {
            ralretix.Equipment.PickEquip(5000701, true);
        }

        else if (this.name == "junzhuangjin_maozi")
        {
            ralretix.Equipment.PickEquip(2000801, true);
        }
        else if (this.name == "junzhuangjin_fuzhuang")
        {
            ralretix.Equipment.PickEquip(3000801, true);
        }
        else if (this.name == "junzhuangjin_shoutao")
        {
            ralretix.Equipment.PickEquip(4000801, true);
        }
        else if (this.name == "junzhuangjin_xiezi")
        {
            ralretix.Equipment.PickEquip(5000801, true);
        }

        // Evaluated after the equipment chain above. shixue_ names only add 1 to an Item count and
        // touch no zhuangtai field.
        if (this.name == "shixue_shengming1")
        {
            ralretix.Item.ChangeItemCount(90001, 1, true, false);
        }
        else if (this.name == "shixue_gongji1")
        {
            ralretix.Item.ChangeItemCount(90002, 1, true, false);
        }
        else if (this.name == "shixue_fangyu1")
        {
            ralretix.Item.ChangeItemCount(90003, 1, true, false);
        }
        else if (this.name == "shixue_nuqi1")
        {
            ralretix.Item.ChangeItemCount(90004, 1, true, false);
        }
        else if (this.name == "shixue_baoqi")
        {
            ralretix.Item.ChangeItemCount(90005, 1, true, false);
        }
        else if (this.name == "shixue_tiaodao")
        {
            ralretix.Item.ChangeItemCount(90006, 1, true, false);
        }
        else if (this.name == "shixue_gujueyutianpo")
        {
            ralretix.Item.ChangeItemCount(90007, 1, true, false);
        }
        else if (this.name == "shixue_ansha")
        {
            ralretix.Item.ChangeItemCount(90008, 1, true, false);
        }
        else if (this.name == "shixue_powu")
        {
            ralretix.Item.ChangeItemCount(90009, 1, true, false);
        }
        else if (this.name == "shixue_pomu")
        {
            ralretix.Item.ChangeItemCount(90010, 1, true, false);
        }
        else if (this.name == "shixue_fuhuo")
        {
            ralretix.Item.ChangeItemCount(90011, 1, true, false);
        }
        else if (this.name == "shixue_zhonggongji")
        {
            ralretix.Item.ChangeItemCount(90012, 1, true, false);
        }
        else if (this.name == "shixue_zidanshijian")
        {
            ralretix.Item.ChangeItemCount(90013, 1, true, false);
        }
        else if (this.name == "shixue_fanji")
        {
            ralretix.Item.ChangeItemCount(90014, 1, true, false);
        }
        else if (this.name == "shixue_baozou")
        {
            ralretix.Item.ChangeItemCount(90015, 1, true, false);
        }
        else if (this.name == "shixue_longhou")
        {
            // Past 90015 the ids are not contiguous; each name maps only to the id listed for it.
            ralretix.Item.ChangeItemCount(90020, 1, true, false);
        }
        else if (this.name == "shixue_hudun")
        {
            ralretix.Item.ChangeItemCount(90022, 1, true, false);
        }
        else if (this.name == "shixue_fenshen")
        {
            ralretix.Item.ChangeItemCount(90023, 1, true, false);
        }
        else if (this.name == "shixue_feibiao")
        {
            ralretix.Item.ChangeItemCount(90025, 1, true, false);
        }
        else if (this.name == "shixue_daguaizhangnuqi")
        {
            ralretix.Item.ChangeItemCount(90026, 1, true, false);
        }
        else if (this.name == "shixue_zhangnuqi")
        {
            ralretix.Item.ChangeItemCount(90027, 1, true, false);
        }
        else if (this.name == "shixue_xueling")
        {
            ralretix.Item.ChangeItemCount(90028, 1, true, false);
        }
        else if (this.name == "shixue_zhuangbei")
        {
            ralretix.Item.ChangeItemCount(90029, 1, true, false);
        }
        else if (this.name == "shixue_taiyangquan")
        {
            ralretix.Item.ChangeItemCount(90030, 1, true, false);
        }
        else if (this.name == "shixue_jiguang")
        {
            ralretix.Item.ChangeItemCount(90031, 1, true, false);
        }
        else if (this.name == "shixue_yunshi")
        {
            ralretix.Item.ChangeItemCount(90032, 1, true, false);
        }
        else if (this.name == "shixue_xishou")
        {
            ralretix.Item.ChangeItemCount(90033, 1, true, false);
        }
        else if (this.name == "shixue_zanting")
        {
            ralretix.Item.ChangeItemCount(90034, 1, true, false);
        }
        else if (this.name == "shixue_zidongshanbi")
        {
            ralretix.Item.ChangeItemCount(90035, 1, true, false);
        }
        else if (this.name == "shixue_fangfanqianghua")
        {
            ralretix.Item.ChangeItemCount(90036, 1, true, false);
        }
        else if (this.name == "shixue_jiu")
        {
            ralretix.Item.ChangeItemCount(90037, 1, true, false);
        }
    }
}
