/*
 * Runs a Unity character's attack state machine, which is driven by mouse, keyboard, axes and pad
 * buttons. Update latches the two main presses and handles the escape from hits, the buff toggle
 * and its drain, camera restoration, the special-move overlay and the stick flags. Each physics
 * step, FixedUpdate consumes those latches, promotes the queued move in state_yushe into state
 * when attackLockjn is clear, and reads the move inputs to queue or force the next move. It then
 * calls AttackUpdate, which runs one handler per move. Each handler plays its clip and sets the
 * sibling PersonAnimation_nv2's move offsets and hit boxes from the clip time, releases the locks
 * at set times and, near the clip's end, puts state back to attack0 with an idle or airborne
 * animation state. Moves are paid for from the shared zhuangtai.nuqi_nv2 value, and the static
 * dazhong flag plus Time.timeScale give short slow-motion pauses.
 */
using UnityEngine;

public class PersonAttack_nv2 : MonoBehaviour
{
    /// <summary>
    /// Values for state, the move currently running. AttackUpdate has a case for most of them and
    /// runs nothing for the rest, including attack0, which means no move is running.
    /// </summary>
    public enum Hero_Attack
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        shengzi,
        shengzi_kong,
        shengzi_genjin,
        miss,
        kongmiss,
        daodimiss,
        dmshangtiao1,
        dmshangtiao2,
        kongattack1,
        kongattack2,
        kongattack3,
        dmhuali2,
        dmhuali1,
        jiguanqiang,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongqishou_1,
        qishou1_1,
        qishou1_2,
        qishou1_3,
        qishou2,
        dmzhongji1,
        dmzhongji2,
        dmzhongji3,
        dmzhongji,
        dmyuancheng_yuandi,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongzhongzj,
        kongzhongzj1,
        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,
        fangyu1,
        fangyu2,
        fangyu3,
        zhengtuo,
        zhongjie,
        jianshi1,
        jianshi2,
        jianshi3
    }

    /// <summary>
    /// Values for state_yushe, the queued move. It mirrors Hero_Attack but has no dmzhongji3 or
    /// zhengtuo, so the numeric values of the two enums differ after dmzhongji2. The promotion
    /// switch in FixedUpdate therefore maps the two by name, case by case, and never by casting.
    /// </summary>
    public enum Hero_Attack_yushe
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        shengzi,
        shengzi_kong,
        shengzi_genjin,
        miss,
        kongmiss,
        daodimiss,
        dmshangtiao1,
        dmshangtiao2,
        kongattack1,
        kongattack2,
        kongattack3,
        dmhuali2,
        dmhuali1,
        jiguanqiang,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongqishou_1,
        qishou1_1,
        qishou1_2,
        qishou1_3,
        qishou2,
        dmzhongji1,
        dmzhongji2,
        dmzhongji,
        dmyuancheng_yuandi,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongzhongzj,
        kongzhongzj1,
        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,
        fangyu1,
        fangyu2,
        fangyu3,
        zhongjie,
        jianshi1,
        jianshi2,
        jianshi3
    }

    /// <summary>
    /// When true, and maincc.gamenum is not 2, a grounded E press or a positive LTRT axis starts
    /// the jianshi1 crouch sequence directly.
    /// </summary>
    public bool jianshi;
    /// <summary>
    /// The move that AttackUpdate runs; attack0 means none. It is only acted on while
    /// PersonAnimation_nv2.state is attack, and FixedUpdate resets it to attack0 whenever the
    /// animation state is anything else.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// The buffered move. Input handling fills it, and at the start of the input block it is
    /// promoted into state and reset to attack0, but only while attackLockjn is false. A move
    /// queued during one step therefore runs on a later step at the earliest.
    /// </summary>
    public Hero_Attack_yushe state_yushe;
    /// <summary>
    /// Set by the handlers at the start of each tick and cleared partway through or near the end of
    /// their clips, and by AttackUpdate outside the attack state. This file sets and clears it but
    /// never reads it.
    /// </summary>
    public bool attackLock;
    /// <summary>
    /// While true, the queued move in state_yushe is not promoted. Handlers clear it before
    /// attackLock, and often before their own exit, so that a buffered follow-up can replace the
    /// move before its clip finishes. Update also clears it when the buff toggle raises buffspeed
    /// in mid-action.
    /// </summary>
    public bool attackLockjn;
    /// <summary>
    /// Hit box taken in Start from the child named youjiaotarget, which is then renamed. Handlers
    /// enable its trigger BoxCollider and change its size during strike windows, and turn it off
    /// again outside them.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Second hit box, taken in Start from the child named zuojiaotarget. It is handled like wuqi
    /// and used by zhongjie's alternating strikes.
    /// </summary>
    public GameObject wuqi_tui;
    public GameObject wuqi_model;
    /// <summary>
    /// When true, lookat and lookat_nv2 do nothing at all, and qishou2 and konghuali1_2 use smaller
    /// strike boxes.
    /// </summary>
    public bool PKboss;
    public static float dazhongtimecc;
    /// <summary>
    /// Accumulates scaled Time.deltaTime times a per-move rate while dazhong is set. Once it passes
    /// the move's limit (0.05 to 0.08), slow motion ends, dazhong clears and this resets to 0.
    /// </summary>
    float dazhongtime;
    public GameObject dazhaoxj;
    /// <summary>
    /// Cleared here whenever a pull move (shengzi or shengzi_kong) is queued. While it is true, the
    /// pull handlers hold their clip and switch to shengzi_genjin once Shengzi.suozhu is also true.
    /// This file never sets it to true.
    /// </summary>
    public static bool shengzistop;
    /// <summary>
    /// Object whose tanchukuang component is opened, with the shown warning text, whenever a move
    /// is refused because zhuangtai.nuqi_nv2 is below its cost.
    /// </summary>
    public GameObject tck;
    /// <summary>
    /// Clip copied from a resource prefab in Start and added to the Animation under the name
    /// kongzhong_zhongjieji, which is the name zhongjie() plays.
    /// </summary>
    AnimationClip zhongjie1_dh;
    Transform[] trancc;
    GameObject zuojiaotarget;
    GameObject youjiaotarget;
    /// <summary>
    /// Counts up to 10 seconds and is never reset here. After 0.5 seconds, having a target outside
    /// the ground combo hides kongjian and turns off the head look.
    /// </summary>
    float looktime = 0;
    /// <summary>
    /// Seconds the primary button or X has been held, scaled by buffspeed. Past 0.4 on the ground
    /// it forces dmhuali2. It resets on release, and dmhuali2 also resets it each tick once its
    /// clip passes 0.3 seconds.
    /// </summary>
    float mouse_antime = 0;
    /// <summary>
    /// Same kind of hold timer for the secondary button or Y. Past 1.4 seconds on the ground it
    /// forces dmzhongji2 on every step while the button stays held.
    /// </summary>
    float mouse_antime1 = 0;
    /// <summary>
    /// Grows by 50 per second while any movement key or fully deflected axis is held, and drops to
    /// 0 otherwise. The directional ground attacks attack2 to attack5 are only chosen while it is
    /// above 0.
    /// </summary>
    float wtime = 0;
    /// <summary>
    /// Directional memory timers. Each is set to 1 while its key is held (mousedown on an attack
    /// press) and falls by 3 per second, with no lower bound. It therefore reaches 0 about a third
    /// of a second after release and -1 after about two thirds. The directional attacks compare
    /// these with 0 or -1 to decide whether to repeat or end.
    /// </summary>
    public static float mousedown = 0;
    public static float wdown = 0;
    public static float sdown = 0;
    public static float adown = 0;
    public static float ddown = 0;

    /// <summary>
    /// Edge guard so that one held Left Shift counts only once in nummiss; it clears when the key
    /// is released.
    /// </summary>
    bool duoshanpd = false;
    /// <summary>
    /// Set in Update on a primary-button or X press and taken and cleared at the top of the next
    /// FixedUpdate. A press on a frame with no physics step is still seen, and it is seen by only
    /// one step.
    /// </summary>
    bool gongjiDownLatch = false;
    /// <summary>
    /// Same latch for Left Shift or the right bumper. It drives the dodge in FixedUpdate.
    /// </summary>
    bool shanbiDownLatch = false;

    //slowtime
    public static bool dazhong = false;
    /// <summary>
    /// Object shown each step with no target and hidden after looktime passes 0.5 while a target
    /// exists and no ground combo hit (attack1 to attack5) is running.
    /// </summary>
    public GameObject kongjian;
    /// <summary>
    /// Overlay images loaded in Start and drawn on every OnGUI pass, whether or not the overlay is
    /// animating.
    /// </summary>
    Texture juese;
    Texture jinengming;
    Texture zuoshang1;
    Texture zuoshang2;
    Texture youxia1;
    Texture youxia2;
    /// <summary>
    /// Alpha of the four sliding overlay images. texiaokai fades it to 0 at the end of the overlay
    /// and then sets it back to 1.
    /// </summary>
    float xiaoshi_a = 1f;
    /// <summary>
    /// While true, Update calls texiaokai every frame. The full-meter special in FixedUpdate sets
    /// it, and texiaokai clears it when the overlay has faded out.
    /// </summary>
    bool texiaopd = false;
    /// <summary>
    /// Overlay clock, advanced by zhuangtai.time_ui times 1.6. Once it passes 2, that is after
    /// time_ui has added up to 1.25, the fade-out begins.
    /// </summary>
    float timexiaoshi;
    /// <summary>
    /// Alpha of the two fixed corner images. It starts at 0, so they are invisible until texiaokai
    /// fades them in.
    /// </summary>
    float toumingzuoshang1;

    /// <summary>
    /// Positions of the sliding images in 1920-wide reference pixels. texiaokai eases them toward
    /// their targets and, when the overlay ends, restores exactly these starting values.
    /// </summary>
    float zuoshang2x = 390;
    float zuoshang2y = -550;
    float youxia2x = 234;
    float youxia2y = 2143;
    float jinengx = -1088;
    float jinengy = 67;
    float juesex = 3243;
    float juesey = 269;

    /// <summary>
    /// Number of Left Shift presses counted while the duoshan clip was in its first 0.2 seconds.
    /// When it is above 2, the dodge rewinds and ends at different points; it resets once
    /// misstimecc passes 0.22.
    /// </summary>
    int nummiss = 0;
    /// <summary>
    /// Seconds since the last counted dodge press. It advances while no dodge is running, and past
    /// 0.22 it resets nummiss to 0.
    /// </summary>
    float misstimecc;
    /// <summary>
    /// True from the full-meter special until Update sees Time.timeScale above 0.32. While it is
    /// true, Update leaves the camera in the special's single-layer view.
    /// </summary>
    bool dazhaopd = false;
    bool qianpd = false;
    /// <summary>
    /// Repeat guards for attack2 to attack5 (qian, hou, zuo, you). Each lets its clip restart once
    /// while the matching direction is held, and is reset to 0 when that move ends.
    /// </summary>
    int qiansf = 0;
    bool houpd = false;
    int housf = 0;
    /// <summary>
    /// Set by a fresh primary or X press in the last 0.8 seconds of the matching side attack's
    /// clip, and cleared before that window. While set, it blocks the held-direction repeat.
    /// </summary>
    bool zuopd = false;
    int zuosf = 0;
    bool youpd = false;
    int yousf = 0;
    /// <summary>
    /// Seconds spent waiting in a pull move while shengzistop is set. It is reset when shengzi is
    /// promoted and on every shengzi_genjin tick.
    /// </summary>
    float shengzigenjinime;
    string laguaidhname = string.Empty;
    /// <summary>
    /// Target object remembered by shengzi and shengzi_kong. shengzi_genjin aborts as soon as the
    /// current target is a different object.
    /// </summary>
    GameObject bugguagoucc;
    /// <summary>
    /// Seconds spent in shengzi_genjin. The two pull handlers zero it every tick, so the chase
    /// always starts from 0, and past 2 the chase gives up.
    /// </summary>
    float genjinspeed;
    /// <summary>
    /// Cleared when switching to shengzi_genjin. On the first chase tick it captures the current
    /// pitch; a pitch of exactly 0 leaves it 0, so it is captured again on the next tick.
    /// </summary>
    public float genx;
    /// <summary>
    /// Chase speed factor, recomputed every shengzi_genjin tick from the laguai clip time as (time
    /// + 0.2) × 2.5. That gives 0.5 at time 0 and 3 at time 1, so the chase speeds up as the clip
    /// plays.
    /// </summary>
    public static float jiasudu;
    /// <summary>
    /// One-shot guard so that dmhuali1 takes its cost of 20 only once while its clip is under 0.15
    /// seconds. It is rearmed once the clip passes that point.
    /// </summary>
    bool pddmhuali1;
    /// <summary>
    /// Same guard for dmzhongji's cost of 15, tested while its clip is under 0.55 seconds.
    /// </summary>
    bool pddmzhongji;
    /// <summary>
    /// Material whose shader is set back to the named shader every frame while control is off, and
    /// whenever the meter reaches 0.
    /// </summary>
    public Material bodycaizhi;
    /// <summary>
    /// One-shot guard for konghuali2's cost of 20 during its first 0.15 seconds.
    /// </summary>
    bool pdkonghuali2;
    /// <summary>
    /// One-shot guard shared by kongzhongji and kongzhongji1 for their cost of 15 while under 0.55
    /// seconds.
    /// </summary>
    bool pdkongzhongji;
    /// <summary>
    /// Set to exactly 1 whenever most queued moves are promoted. lookat clears guai.chouhen only
    /// while it still equals 1, then adds time to it, so the clear happens on the first turning
    /// tick after a promotion.
    /// </summary>
    float zhuantimepd;
    /// <summary>
    /// Stays 0 until a stick direction is held during an attack; the first such tick clears the
    /// queue and starts it counting with zhuangtai.time_ui. Update resets it when both axes return
    /// to 0, which re-arms that one-time clear.
    /// </summary>
    float shoubing_antime;
    /// <summary>
    /// Stick direction flags. Update sets one when an axis reads exactly -1 or 1, and clears all
    /// four only when both axes read 0, so a direction stays set while the stick is only partly
    /// deflected.
    /// </summary>
    bool shoubing_xia;
    bool shoubing_shang;
    bool shoubing_zuo;
    bool shoubing_you;

    /// <summary>
    /// Loads the overlay textures and the extra clip, and turns the two named foot children into
    /// trigger hit boxes. It must have run before any handler touches wuqi, wuqi_tui or the
    /// kongzhong_zhongjieji clip.
    /// </summary>
    void Start()
    {
        state = Hero_Attack.attack0;
        // Seeds movey with the same downward value per tick that the ground handlers write.
        this.GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        juese = Resources.Load("dazhao_qy/juese") as Texture;
        jinengming = Resources.Load("dazhao_qy/jinengming") as Texture;
        zuoshang1 = Resources.Load("dazhao_qy/zuoshangchendi") as Texture;
        zuoshang2 = Resources.Load("dazhao_qy/zuoshangmoji") as Texture;
        youxia1 = Resources.Load("dazhao_qy/youxiachendi") as Texture;
        youxia2 = Resources.Load("dazhao_qy/youxiamoji") as Texture;
        // Copies the prefab's clip and registers it on this object's Animation under the name
        // zhongjie() plays.
        zhongjie1_dh = Resources.Load<GameObject>("xinjineng/qy@kongzhong_zhongjieji").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "kongzhong_zhongjieji");
        // Scans every child once. For each target child it adds a trigger BoxCollider, disabled
        // until a strike window opens, and a kinematic Rigidbody so that trigger contacts are
        // reported while the animation keeps moving the child. It then copies this object's layer
        // and renames the child; after the rename, a later lookup by the old name would not find
        // it.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform trancc1 in trancc)
        {
            if (trancc1.gameObject.name == "zuojiaotarget")
            {
                trancc1.gameObject.AddComponent<BoxCollider>();
                trancc1.GetComponent<BoxCollider>().isTrigger = true;
                trancc1.GetComponent<BoxCollider>().enabled = false;
                trancc1.gameObject.AddComponent<Rigidbody>();
                trancc1.GetComponent<Rigidbody>().isKinematic = true;
                wuqi_tui = trancc1.gameObject;
                wuqi_tui.gameObject.name = "Bip01 L Toe0Nub";
                wuqi_tui.layer = gameObject.layer;
            }
            if (trancc1.gameObject.name == "youjiaotarget")
            {
                trancc1.gameObject.AddComponent<BoxCollider>();
                trancc1.GetComponent<BoxCollider>().isTrigger = true;
                trancc1.GetComponent<BoxCollider>().enabled = false;
                trancc1.gameObject.AddComponent<Rigidbody>();
                trancc1.GetComponent<Rigidbody>().isKinematic = true;
                wuqi = trancc1.gameObject;
                wuqi.gameObject.name = "Bip01 R Toe0Nub";
                wuqi.layer = gameObject.layer;
            }
        }
    }

    /// <summary>
    /// Animates the special-move overlay once per frame while texiaopd is set. The four sliding
    /// images ease toward their targets, dazhao re-applies the camera view, and timexiaoshi
    /// advances. The corner alpha rises until timexiaoshi passes 2. After that, both alphas fall by
    /// 2 per time_ui unit, and once xiaoshi_a reaches 0 every position and alpha is restored and
    /// texiaopd and zhuangtai.dazhaoui are cleared.
    /// </summary>
    void texiaokai()
    {
        zhuangtai.dazhaoui = true;
        // Lerp with t = time_ui × 12 closes a fixed fraction of the remaining gap on each call, so
        // the image slows as it arrives. With time_ui = 0.02, 24% of the distance to -170 is
        // covered per call, and t above 1 snaps it straight onto the target.
        zuoshang2x = Mathf.Lerp(zuoshang2x, -170f, zhuangtai.time_ui * 12);
        zuoshang2y = Mathf.Lerp(zuoshang2y, -170f, zhuangtai.time_ui * 12);
        youxia2x = Mathf.Lerp(youxia2x, 1124f, zhuangtai.time_ui * 10);
        youxia2y = Mathf.Lerp(youxia2y, 184f, zhuangtai.time_ui * 10);
        jinengx = Mathf.Lerp(jinengx, 64f, zhuangtai.time_ui * 7);
        jinengy = Mathf.Lerp(jinengy, 39f, zhuangtai.time_ui * 7);
        juesex = Mathf.Lerp(juesex, 1168f, zhuangtai.time_ui * 7);
        juesey = Mathf.Lerp(juesey, 322f, zhuangtai.time_ui * 7);
        timexiaoshi += zhuangtai.time_ui * 1.6f;
        // Earlier in the same Update, the normal camera is restored once dazhaopd has cleared.
        // Calling dazhao here puts the single-layer view back before rendering, so the view lasts
        // until the overlay finishes.
        dazhao();
        if (timexiaoshi > 2)
        {
            // The fade-out lowers both alphas together. The corner alpha can go below 0 before
            // xiaoshi_a does, which is harmless because the reset branch sets it back to 0.
            if (xiaoshi_a > 0)
            {
                xiaoshi_a -= zhuangtai.time_ui * 2;
                toumingzuoshang1 -= zhuangtai.time_ui * 2;
            }
            else
            {
                // Reset branch: restores every starting value so the next special plays the
                // overlay from the beginning, and hides the corners again.
                xiaoshi_a = 0;
                toumingzuoshang1 = 0;
                toumingzuoshang1 = 0;
                zuoshang2x = 390;
                zuoshang2y = -550;
                youxia2x = 234;
                youxia2y = 2143;
                jinengx = -1088;
                jinengy = 67;
                juesex = 3243;
                juesey = 269;
                xiaoshi_a = 1f;
                timexiaoshi = 0;
                texiaopd = false;
                zhuangtai.dazhaoui = false;
            }
        }
        else if (toumingzuoshang1 < 1)
        {
            // Fade-in of the corner images at 3 per time_ui unit. It only runs before the fade-out
            // begins, and may overshoot 1 by one step.
            toumingzuoshang1 += zhuangtai.time_ui * 3;
        }
    }

    /// <summary>
    /// Draws all six overlay images on every GUI pass. The corner pair uses toumingzuoshang1 as
    /// alpha and the sliding four use xiaoshi_a, so outside the special the corners are invisible
    /// but the sliding images are drawn at their starting positions with alpha 1.
    /// </summary>
    void OnGUI()
    {
        float juedingscc;
        // Scale from the 1920-pixel reference width, applied to both axes. On a 1280-wide screen
        // it is about 0.667, so a reference x of 1168 lands near pixel 779.
        juedingscc= Screen.width * 1f / 1920f * 1f;
        GUI.color = new Color(1f, 1f, 1f, toumingzuoshang1);
        // The corner images are drawn at 80% of their texture size, at fixed reference positions
        // that do not animate.
        GUI.DrawTexture(new Rect(( -120)*juedingscc, (-120)*juedingscc, zuoshang1.width * 0.8f*juedingscc, zuoshang1.height * 0.8f*juedingscc), zuoshang1);
        GUI.DrawTexture(new Rect((1920-864)*juedingscc, 431*juedingscc, youxia1.width * 0.8f*juedingscc, youxia1.height * 0.8f*juedingscc), youxia1);

        GUI.color = new Color(1f, 1f, 1f, xiaoshi_a);

        GUI.DrawTexture(new Rect(zuoshang2x*juedingscc, zuoshang2y*juedingscc, zuoshang2.width * 0.8f*juedingscc, zuoshang2.height * 0.8f*juedingscc), zuoshang2);
        GUI.DrawTexture(new Rect(youxia2x*juedingscc, youxia2y*juedingscc, youxia2.width * 0.8f*juedingscc, youxia2.height * 0.8f*juedingscc), youxia2);
        GUI.DrawTexture(new Rect(jinengx*juedingscc, jinengy*juedingscc, jinengming.width * 0.8f*juedingscc, jinengming.height * 0.8f*juedingscc), jinengming);
        // The juese image is drawn at full texture size rather than the 80% used for the others.
        GUI.DrawTexture(new Rect(juesex*juedingscc, juesey*juedingscc, juese.width *1f*juedingscc, juese.height * 1f*juedingscc), juese);
    }

    /// <summary>
    /// Does most of the input work, once per physics step. It consumes the Update latches, counts
    /// dodge presses and ticks timers. Then, while the character is alive and not hit, it promotes
    /// any queued move, reads every move input to fill state_yushe or force state, and calls
    /// AttackUpdate so the move's handler runs in the same step. GetKeyDown-style checks only hold
    /// for the frame of the press, which is why the two main presses go through the latches.
    /// </summary>
    void FixedUpdate()
    {
        // The latches are taken and cleared before anything else, so each press is acted on by
        // exactly one step even when this step later skips the input block.
        bool gongjiDown = gongjiDownLatch;
        gongjiDownLatch = false;
        bool shanbiDown = shanbiDownLatch;
        shanbiDownLatch = false;
        // A dodge press is counted only while the duoshan clip time is under 0.2 seconds, and
        // duoshanpd stops a held key from being counted again.
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.2f)
            {
                if (!duoshanpd)
                {
                    duoshanpd = true;
                    nummiss += 1;
                    misstimecc = 0;
                }
            }
        }
        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            duoshanpd = false;
        }
        // misstimecc advances while no dodge is running: outside the attack state, or inside it
        // with a move other than miss. After 0.22 seconds without a counted press nummiss returns
        // to 0, so chained dodge presses must follow within that gap.
        if (gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
        {
            misstimecc += Time.deltaTime;
            if (misstimecc > 0.22f)
            {
                nummiss = 0;
            }
        }
        else
        {
            if (state != Hero_Attack.miss)
            {
                misstimecc += Time.deltaTime;
                if (misstimecc > 0.22f)
                {
                    nummiss = 0;
                }
            }
        }

        // While the zhengtuo clip is under 0.7 seconds and zhengtuo is running, the queue is wiped
        // every step, so nothing buffered during the escape can replace it early.
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f)
        {
            if (state == Hero_Attack.zhengtuo)
            {
                state_yushe = Hero_Attack_yushe.attack0;
                state = Hero_Attack.zhengtuo;
            }
        }
        // At zero life only the head look is turned off. Timers, input, promotion and the
        // AttackUpdate call are all skipped, so this component stops advancing the move.
        if (zhuangtai.life_nv2 <= 0)
        {
            GetComponent<HeadLookController>().enabled = false;
        }
        else
        {
            // The axis checks compare with exactly -1 or 1, so only a fully deflected stick counts
            // as held.
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") == -1 || Input.GetAxis("Vertical") == 1 || Input.GetAxis("Horizontal") == -1 || Input.GetAxis("Horizontal") == 1)
            {
                wtime += (Time.deltaTime * 50f);
            }
            else
            {
                wtime = 0;
            }

            // The memory timers decay every step before they are refreshed further down, so a held
            // key keeps its timer at 1.
            mousedown -= Time.deltaTime * 3f;
            wdown -= Time.deltaTime * 3f;
            sdown -= Time.deltaTime * 3f;
            adown -= Time.deltaTime * 3f;
            ddown -= Time.deltaTime * 3f;
            // Catches an attack state left with no running attack and returns it to idle, except
            // while a move is queued (a press from idle queues it one tick before it is promoted).
            if (state == Hero_Attack.attack0 && gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && state_yushe == Hero_Attack_yushe.attack0)
            {
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            // Any animation state other than attack clears the running move, so a move interrupted
            // elsewhere never resumes.
            if (gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
            {
                state = Hero_Attack.attack0;
            }
            else
            {
                // During an attack, a fresh movement key press clears the buffered follow-up. So
                // does the first tick of a held stick direction, because shoubing_antime is only 0
                // on that tick.
                if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
                {
                    state_yushe = Hero_Attack_yushe.attack0;
                }
                if ((shoubing_xia && shoubing_antime == 0) || (shoubing_shang && shoubing_antime == 0) || (shoubing_zuo && shoubing_antime == 0) || (shoubing_you && shoubing_antime == 0))
                {
                    shoubing_antime += zhuangtai.time_ui;
                    state_yushe = Hero_Attack_yushe.attack0;
                }
            }
            if (looktime < 10)
            {
                looktime += (Time.deltaTime);
            }
            // With a target, kongjian and the head look are switched off except during the ground
            // combo hits. Without a target, kongjian is shown and the head look follows only those
            // hits and kongattack1.
            if (GetComponent<PersonAnimation_nv2>().target_guai != null)
            {
                if (state != Hero_Attack.attack1 && state != Hero_Attack.attack2 && state != Hero_Attack.attack3 && state != Hero_Attack.attack4 && state != Hero_Attack.attack5)
                {
                    if (looktime > 0.5)
                    {
                        kongjian.active = false;
                        GetComponent<HeadLookController>().enabled = false;
                    }
                }
            }
            else
            {
                kongjian.active = true;
                if (state == Hero_Attack.attack1 || state == Hero_Attack.attack2 || state == Hero_Attack.attack3 || state == Hero_Attack.attack4 || state == Hero_Attack.attack5
                    || state == Hero_Attack.kongattack1)
                {
                    GetComponent<HeadLookController>().enabled = true;
                }
                else
                {
                    GetComponent<HeadLookController>().enabled = false;
                }
            }
            // Being hit clears both the running and the queued move, and skips promotion, input
            // and the AttackUpdate call for this step. Update's zhengtuo input is the way out of
            // this branch.
            if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
            {
                state = Hero_Attack.attack0;
                state_yushe = Hero_Attack_yushe.attack0;
            }
            else
            {
                // Promotion step: with attackLockjn clear, the queued move becomes state and the
                // queue empties. zhuantimepd = 1 marks the first turning tick for lookat. Queued
                // values with no case here stay in the queue.
                if (attackLockjn == false)
                {
                    switch (state_yushe)
                    {
                        case Hero_Attack_yushe.zhongjie:
                            zhuantimepd = 1f;
                            state = Hero_Attack.zhongjie;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.attack1:
                            zhuantimepd = 1f;
                            state = Hero_Attack.attack1;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.attack2:
                            zhuantimepd = 1f;
                            state = Hero_Attack.attack2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.attack3:
                            zhuantimepd = 1f;
                            state = Hero_Attack.attack3;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.attack4:
                            zhuantimepd = 1f;
                            state = Hero_Attack.attack4;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.attack5:
                            zhuantimepd = 1f;
                            state = Hero_Attack.attack5;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        // A new pull resets its wait counter before it starts.
                        case Hero_Attack_yushe.shengzi:
                            zhuantimepd = 1f;
                            shengzigenjinime = 0;
                            state = Hero_Attack.shengzi;
                            if (state != Hero_Attack.shengzi)
                            {
                                gameObject.GetComponent<Animation>()["putonggongji"].time = 0;
                            }
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.shengzi_kong:
                            zhuantimepd = 1f;
                            state = Hero_Attack.shengzi_kong;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.shengzi_genjin:
                            state = Hero_Attack.shengzi_genjin;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.konghuali2:
                            zhuantimepd = 1f;
                            state = Hero_Attack.konghuali2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmshangtiao1:
                            zhuantimepd = 1f;
                            state = Hero_Attack.dmshangtiao1;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmshangtiao2:
                            zhuantimepd = 1f;
                            state = Hero_Attack.dmshangtiao2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmzhongji:
                            zhuantimepd = 1f;
                            state = Hero_Attack.dmzhongji;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmzhongji1:
                            zhuantimepd = 1f;
                            // A queued dmzhongji1 is held back while dmzhongji3 is running and
                            // stays queued until that stage ends.
                            if (state != Hero_Attack.dmzhongji3)
                            {
                                state = Hero_Attack.dmzhongji1;
                                state_yushe = Hero_Attack_yushe.attack0;
                            }
                            break;
                        case Hero_Attack_yushe.qishou2:
                            zhuantimepd = 1f;
                            state = Hero_Attack.qishou2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmhuali2:
                            zhuantimepd = 1f;
                            state = Hero_Attack.dmhuali2;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.jiguanqiang:
                            zhuantimepd = 1f;
                            state = Hero_Attack.jiguanqiang;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.dmhuali1:
                            zhuantimepd = 1f;
                            state = Hero_Attack.dmhuali1;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.kongattack1:
                            zhuantimepd = 1f;
                            state = Hero_Attack.kongattack1;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.kongzhongzj:
                            zhuantimepd = 1f;
                            state = Hero_Attack.kongzhongzj;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                        case Hero_Attack_yushe.kongzhongzj1:
                            zhuantimepd = 1f;
                            state = Hero_Attack.kongzhongzj1;
                            state_yushe = Hero_Attack_yushe.attack0;
                            break;
                    }
                }
                // All of the move input below runs only while caozuo_nv2 is enabled. Without it,
                // queued moves still promote and the current move's handler still runs.
                if (GetComponent<caozuo_nv2>().enabled)
                {
                    // Crouch input: a grounded E press or positive LTRT enters jianshi1 directly,
                    // unless jianshi2 is already looping, in which case it only clears the queue.
                    // A held axis keeps re-entering jianshi1 until jianshi2 begins, which leaves
                    // the state unchanged.
                    if (jianshi)
                    {
                        if (maincc.gamenum != 2)
                        {
                            if (Input.GetKeyDown(KeyCode.E) && GetComponent<CharacterController>().isGrounded || Input.GetAxis("LTRT") > 0 && GetComponent<CharacterController>().isGrounded)
                            {
                                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                if (state != Hero_Attack.jianshi2)
                                {
                                    state = Hero_Attack.jianshi1;
                                }
                                else
                                {
                                    state_yushe = Hero_Attack_yushe.attack0;
                                }
                            }
                        }
                    }
                    // Holding primary or X on the ground with more than 15 in the meter forces
                    // dmhuali2 once the hold passes 0.4 scaled seconds. The 15 is paid only on the
                    // step that switches in. At buffspeed 1.3 that takes about 0.31 seconds of
                    // holding.
                    if (Input.GetMouseButton(0) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_IsPressed : false))
                    {
                        mouse_antime += Time.deltaTime * GetComponent<PersonAnimation_nv2>().buffspeed;
                        if (mouse_antime > 0.4f)
                        {
                            if (GetComponent<CharacterController>().isGrounded)
                            {
                                if (zhuangtai.nuqi_nv2 > 15)
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    if (state != Hero_Attack.dmhuali2)
                                    {
                                        zhuangtai.nuqi_nv2 -= 15f;
                                    }
                                    state = Hero_Attack.dmhuali2;
                                }
                            }
                        }
                    }
                    else
                    {
                        mouse_antime = 0;
                    }
                    // The long secondary hold bypasses the queue and the meter: on the ground it
                    // forces dmzhongji2 on every step past 1.4 scaled seconds and clears anything
                    // queued.
                    if (Input.GetMouseButton(1) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false))
                    {
                        mouse_antime1 += Time.deltaTime * GetComponent<PersonAnimation_nv2>().buffspeed;
                        if (mouse_antime1 > 1.4f)
                        {
                            if (GetComponent<CharacterController>().isGrounded)
                            {
                                state_yushe = Hero_Attack_yushe.attack0;
                                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                state = Hero_Attack.dmzhongji2;
                            }
                        }
                    }
                    else
                    {
                        mouse_antime1 = 0;
                    }
                    // While each direction is held its memory timer is refreshed to 1, and it
                    // decays from there after release.
                    if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1)
                    {
                        wdown = 1f;
                    }
                    if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1)
                    {
                        sdown = 1f;
                    }
                    if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
                    {
                        adown = 1f;
                    }
                    if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
                    {
                        ddown = 1f;
                    }

                    // One attack press, taken from the latch. mousedown is refreshed, then one
                    // move is chosen in this priority order: qishou2 during chongfeng, the Q+E
                    // finisher, E heavy, Q on ground, Q in air, F pull-up, and otherwise a plain
                    // or directional hit.
                    if (gongjiDown)
                    {
                        mousedown = 1f;
                        // A press during the chongfeng animation state queues qishou2 instead of
                        // any other move.
                        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.chongfeng)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            state_yushe = Hero_Attack_yushe.qishou2;
                        }
                        else
                        {
                            // Q+E finisher: needs more than 20 in the meter and a target within 5
                            // units. It queues zhongjie, sets that clip's time to 0.7 and pays 20
                            // at once. Out of range nothing is queued or paid. With 20 or less,
                            // the warning opens.
                            if (Input.GetKey(KeyCode.Q) && Input.GetKey(KeyCode.E)
                                && state != Hero_Attack.zhongjie && state_yushe != Hero_Attack_yushe.zhongjie)
                            {
                                if (zhuangtai.nuqi_nv2 > 20)
                                {
                                    float shiyongjl = 3f;
                                    if (GetComponent<CharacterController>().isGrounded)
                                    {
                                        shiyongjl = 5f;
                                    }
                                    else
                                    {
                                        shiyongjl = 5f;
                                    }
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null && Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) < shiyongjl)
                                    {
                                        gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                        state_yushe = Hero_Attack_yushe.zhongjie;
                                        gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time = 0.7f;
                                        zhuangtai.nuqi_nv2 -= 20;
                                    }
                                }
                                else
                                {
                                    tck.GetComponent<tanchukuang>().tanchukuang_open();
                                    tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                                }
                            }
                            else if (Input.GetKey(KeyCode.E) && state != Hero_Attack.zhongjie || Input.GetAxis("LTRT") > 0 && state != Hero_Attack.zhongjie)
                            {
                                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                if (GetComponent<CharacterController>().isGrounded)
                                {
                                    if (zhuangtai.nuqi_nv2 > 15)
                                    {
                                        state_yushe = Hero_Attack_yushe.dmzhongji;
                                        if (state != Hero_Attack.dmzhongji)
                                        {
                                            gameObject.GetComponent<Animation>()["dimianzhongji2"].time = 0.3f;
                                        }
                                    }
                                    // With 15 or less the warning opens, but not while dmzhongji
                                    // is already running.
                                    if (zhuangtai.nuqi_nv2 <= 15)
                                    {
                                        if (state != Hero_Attack.dmzhongji)
                                        {
                                            tck.GetComponent<tanchukuang>().tanchukuang_open();
                                            tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                                        }
                                    }
                                }
                                else
                                {
                                    // In the air with more than 15, the move is kongzhongzj1 when
                                    // more than 2 units above the target or when there is no
                                    // target, and kongzhongzj otherwise.
                                    if (zhuangtai.nuqi_nv2 > 15)
                                    {
                                        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                                        {
                                            if (gameObject.transform.position.y > gameObject.GetComponent<PersonAnimation_nv2>().target_guai.transform.position.y + 2)
                                            {
                                                state_yushe = Hero_Attack_yushe.kongzhongzj1;
                                                if (state != Hero_Attack.kongzhongzj1)
                                                {
                                                    gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time = 0.3f;
                                                }
                                            }
                                            else
                                            {
                                                state_yushe = Hero_Attack_yushe.kongzhongzj;
                                                if (state != Hero_Attack.kongzhongzj)
                                                {
                                                    gameObject.GetComponent<Animation>()["kongzhongzhongji"].time = 0.3f;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            state_yushe = Hero_Attack_yushe.kongzhongzj1;
                                            if (state != Hero_Attack.kongzhongzj1)
                                            {
                                                gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time = 0.3f;
                                            }
                                        }
                                    }
                                    // The low-meter warning is suppressed while either airborne
                                    // heavy move is running.
                                    if (zhuangtai.nuqi_nv2 <= 15)
                                    {
                                        if (state != Hero_Attack.kongzhongzj1 && state != Hero_Attack.kongzhongzj)
                                        {
                                            tck.GetComponent<tanchukuang>().tanchukuang_open();
                                            tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                                        }
                                    }
                                }
                            }
                            else if (Input.GetKey(KeyCode.Q) && GetComponent<CharacterController>().isGrounded && state != Hero_Attack.zhongjie || Input.GetAxis("LTRT") < 0 && GetComponent<CharacterController>().isGrounded && state != Hero_Attack.zhongjie)
                            {
                                if (zhuangtai.nuqi_nv2 > 20)
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    state_yushe = Hero_Attack_yushe.dmhuali1;
                                }
                                if (zhuangtai.nuqi_nv2 <= 20)
                                {
                                    if (state != Hero_Attack.dmhuali1)
                                    {
                                        tck.GetComponent<tanchukuang>().tanchukuang_open();
                                        tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                                    }
                                }
                            }
                            else if (Input.GetKey(KeyCode.Q) && !GetComponent<CharacterController>().isGrounded && state != Hero_Attack.zhongjie || Input.GetAxis("LTRT") < 0 && !GetComponent<CharacterController>().isGrounded && state != Hero_Attack.zhongjie)
                            {
                                if (zhuangtai.nuqi_nv2 > 20)
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    state_yushe = Hero_Attack_yushe.konghuali2;
                                }
                                if (zhuangtai.nuqi_nv2 <= 20)
                                {
                                    if (state != Hero_Attack.konghuali2)
                                    {
                                        tck.GetComponent<tanchukuang>().tanchukuang_open();
                                        tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
                                    }
                                }
                            }
                            else if (Input.GetKey(KeyCode.F) || Input.GetKey(KeyCode.JoystickButton1))
                            {
                                if (GetComponent<PersonAnimation_nv2>().target_guai != null)
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    float shiyongjlcc = 3f;
                                    if (GetComponent<CharacterController>().isGrounded)
                                    {
                                        shiyongjlcc = 3f;
                                    }
                                    else
                                    {
                                        shiyongjlcc = 4f;
                                    }
                                    if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) < shiyongjlcc)
                                    {
                                        if (state == Hero_Attack.shengzi || state == Hero_Attack.shengzi_kong || state == Hero_Attack.shengzi_genjin)
                                        {
                                            state_yushe = Hero_Attack_yushe.attack0;
                                            state = Hero_Attack.dmshangtiao2;
                                        }
                                        else
                                        {
                                            state_yushe = Hero_Attack_yushe.dmshangtiao2;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (GetComponent<CharacterController>().isGrounded)
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    if (state_yushe != Hero_Attack_yushe.shengzi && state != Hero_Attack.shengzi)
                                    {
                                        // Each test is written as key-or-axis: either the key or
                                        // the full axis value, each combined with grounded and
                                        // wtime > 0.
                                        if (Input.GetKey(KeyCode.W) && GetComponent<CharacterController>().isGrounded && wtime > 0 || Input.GetAxis("Vertical") == 1 && GetComponent<CharacterController>().isGrounded && wtime > 0)
                                        {
                                            state_yushe = Hero_Attack_yushe.attack2;
                                        }
                                        else if (Input.GetKey(KeyCode.S) && GetComponent<CharacterController>().isGrounded && wtime > 0 || Input.GetAxis("Vertical") == -1 && GetComponent<CharacterController>().isGrounded && wtime > 0)
                                        {
                                            state_yushe = Hero_Attack_yushe.attack3;
                                        }
                                        else if (Input.GetKey(KeyCode.A) && GetComponent<CharacterController>().isGrounded && wtime > 0 || Input.GetAxis("Horizontal") == -1 && GetComponent<CharacterController>().isGrounded && wtime > 0)
                                        {
                                            state_yushe = Hero_Attack_yushe.attack4;
                                        }
                                        else if (Input.GetKey(KeyCode.D) && GetComponent<CharacterController>().isGrounded && wtime > 0 || Input.GetAxis("Horizontal") == 1 && GetComponent<CharacterController>().isGrounded && wtime > 0)
                                        {
                                            state_yushe = Hero_Attack_yushe.attack5;
                                        }
                                        else
                                        {
                                            if (state_yushe != Hero_Attack_yushe.attack2 && state_yushe != Hero_Attack_yushe.attack3)
                                            {
                                                state_yushe = Hero_Attack_yushe.attack1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                    state_yushe = Hero_Attack_yushe.kongattack1;
                                }
                            }
                        }
                    }
                    else if (Input.GetMouseButtonDown(1) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false))
                    {
                        if (Input.GetKey(KeyCode.F) || Input.GetKey(KeyCode.JoystickButton1))
                        {
                            if (GetComponent<PersonAnimation_nv2>().target_guai != null)
                            {
                                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                float shiyongjlcc = 3f;
                                if (GetComponent<CharacterController>().isGrounded)
                                {
                                    shiyongjlcc = 3f;
                                }
                                else
                                {
                                    shiyongjlcc = 4f;
                                }
                                if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) < shiyongjlcc)
                                {
                                    if (state == Hero_Attack.shengzi || state == Hero_Attack.shengzi_kong || state == Hero_Attack.shengzi_genjin)
                                    {
                                        state_yushe = Hero_Attack_yushe.attack0;
                                        state = Hero_Attack.dmshangtiao1;
                                    }
                                    else
                                    {
                                        state_yushe = Hero_Attack_yushe.dmshangtiao1;
                                    }
                                }
                            }
                        }
                    }
                    // On the ground, holding secondary or Y queues jiguanqiang on every step. This
                    // is skipped while dmshangtiao1 is queued or dmzhongji2 is queued or running,
                    // and also while dmzhongji1 or dmzhongji3 is running. Once the long hold has
                    // forced dmzhongji2 earlier in this step, the state check keeps jiguanqiang
                    // from being queued over it. Because of the else-if, an F press in a step
                    // where this applies is ignored.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (Input.GetMouseButton(1) && state_yushe != Hero_Attack_yushe.dmshangtiao1 && state_yushe != Hero_Attack_yushe.dmzhongji2 && state != Hero_Attack.dmzhongji1 && state != Hero_Attack.dmzhongji2 && state != Hero_Attack.dmzhongji3
                            || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) && state_yushe != Hero_Attack_yushe.dmshangtiao1 && state_yushe != Hero_Attack_yushe.dmzhongji2 && state != Hero_Attack.dmzhongji1 && state != Hero_Attack.dmzhongji2 && state != Hero_Attack.dmzhongji3)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            state_yushe = Hero_Attack_yushe.jiguanqiang;
                        }
                        else if (Input.GetKeyDown(KeyCode.F) && state != Hero_Attack.shengzi_genjin && state != Hero_Attack.shengzi_kong && state != Hero_Attack.dmshangtiao1
                            || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.B_WasPressed : false) && state != Hero_Attack.shengzi_genjin && state != Hero_Attack.shengzi_kong && state != Hero_Attack.dmshangtiao1)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            if (state != Hero_Attack.shengzi)
                            {
                                shengzistop = false;
                                state_yushe = Hero_Attack_yushe.shengzi;
                                gameObject.GetComponent<Animation>()["putonggongji_laguai"].time = 0.1f;
                            }
                        }
                        // The full-meter special needs the meter at exactly 100, since this is an
                        // equality test, and a grounded R press or pad buttons 8 and 9 held
                        // together. At 100, Update's R buff toggle is excluded by its range check.
                        // The special empties the meter, forces dazhao1_2 with its clip at 0.05,
                        // slows time to 0.32, switches the camera and starts the overlay.
                        if (zhuangtai.nuqi_nv2 == 100)
                        {
                            if (GetComponent<caozuo_nv2>().enabled)
                            {
                                if (GetComponent<CharacterController>().isGrounded)
                                {
                                    if (Input.GetKeyDown(KeyCode.R) || Input.GetKey(KeyCode.JoystickButton8) && Input.GetKey(KeyCode.JoystickButton9))
                                    {
                                        zhuangtai.nuqi_nv2 = 0;
                                        gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                        state_yushe = Hero_Attack_yushe.attack0;
                                        state = Hero_Attack.dazhao1_2;
                                        gameObject.GetComponent<Animation>()["dazhao"].time = 0.05f;
                                        maincc.timepd = 0;
                                        Time.timeScale = 0.32f;
                                        dazhao();
                                        // dazhaopd keeps Update from restoring the camera until
                                        // timeScale rises back above 0.32.
                                        dazhaopd = true;
                                        texiaopd = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In the air, F or B queues shengzi_kong with shengzistop cleared. It does
                        // not restart a shengzi_kong that is already running.
                        if (Input.GetKeyDown(KeyCode.F) && state != Hero_Attack.shengzi_genjin && state != Hero_Attack.dmshangtiao1
                            || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.B_WasPressed : false) && state != Hero_Attack.shengzi_genjin && state != Hero_Attack.dmshangtiao1)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            if (state != Hero_Attack.shengzi_kong)
                            {
                                shengzistop = false;
                                state_yushe = Hero_Attack_yushe.shengzi_kong;
                            }
                        }
                    }


                    // Dodge from the latch, ground only, and never over daodimiss. It sets miss
                    // directly instead of queuing. The duoshan clip is rewound to 0.1 only when
                    // near its end: within 0.2 seconds if more than two presses were counted,
                    // within 0.7 otherwise. An earlier press lets the running dodge carry on.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (shanbiDown)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            if (state != Hero_Attack.daodimiss)
                            {
                                state_yushe = Hero_Attack_yushe.attack0;
                                if (nummiss > 2)
                                {
                                    if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.2f)
                                    {
                                        gameObject.GetComponent<Animation>()["duoshan"].time = 0.1f;
                                    }
                                    state = Hero_Attack.miss;
                                }
                                else
                                {
                                    if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.7f)
                                    {
                                        gameObject.GetComponent<Animation>()["duoshan"].time = 0.1f;
                                    }
                                    state = Hero_Attack.miss;
                                }
                            }
                        }
                    }
                }
                AttackUpdate();
            }
        }
    }
    /// <summary>
    /// Switches the main camera to render only the ren layer over a solid background. 1 &lt;&lt;
    /// NameToLayer builds the mask bit for that one layer. Update restores the skybox view once
    /// dazhaopd is false, if control is enabled.
    /// </summary>
    public void dazhao()
    {
        Camera.main.cullingMask = 1 << LayerMask.NameToLayer("ren");
        Camera.main.backgroundColor = new Color(0f, 0f, 0f, 5f);

        Camera.main.clearFlags = CameraClearFlags.SolidColor;
    }
    /// <summary>
    /// Runs every frame. It latches presses for FixedUpdate and handles the escape from hits,
    /// camera restoration, the buff toggle and drain, the overlay and the stick flags read by
    /// lookat and FixedUpdate.
    /// </summary>
    void Update()
    {
        // Only latches here; FixedUpdate reads and clears the flags, so presses are not lost
        // between physics steps.
        if (Input.GetMouseButtonDown(0) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_WasPressed : false))
        {
            gongjiDownLatch = true;
        }
        if (Input.GetKeyDown(KeyCode.LeftShift) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightBumper_WasPressed : false))
        {
            shanbiDownLatch = true;
        }
        // Both main buttons, or X and Y, held while in the hit state start zhengtuo. It costs 20,
        // and unlike the Q moves exactly 20 is enough. The clip time is set to 0.3 and normal time
        // is restored. Setting the attack state lets the next FixedUpdate run the handler again.
        // With less than 20, the warning opens on every frame the buttons stay held.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if ((Input.GetMouseButton(0) && Input.GetMouseButton(1)
                || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_IsPressed : false)
                && (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false))
                && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nv2 >= 20
                && gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
            {
                zhuangtai.nuqi_nv2 -= 20;
                state_yushe = Hero_Attack_yushe.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                state = Hero_Attack.zhengtuo;
                gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.3f;
                Time.timeScale = 1f;
            }
            else if ((Input.GetMouseButton(0) && Input.GetMouseButton(1)
                || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_IsPressed : false)
                && (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false))
                && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nv2 < 20
                && gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
            {
                tck.GetComponent<tanchukuang>().tanchukuang_open();
                tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
            }
        }

        // 0.32 is the scale the special sets, so the special's camera view lasts as long as time
        // runs at or below it.
        if (Time.timeScale > 0.32)
        {
            dazhaopd = false;
        }
        if (dazhaopd == false)
        {
            // The camera is only restored while control is enabled, and only if it is still in the
            // solid-colour view.
            if (Camera.main.clearFlags == CameraClearFlags.SolidColor)
            {
                if (GetComponent<caozuo_nv2>().enabled)
                {
                    Camera.main.cullingMask = LayerMask.NameToLayer("Everything");
                    Camera.main.backgroundColor = new Color(0f, 0f, 0f, 5f);
                    Camera.main.clearFlags = CameraClearFlags.Skybox;
                }
            }
        }
        // Without control, the shader and buffspeed are reset every frame, so the buff never lasts
        // on an uncontrolled character.
        if (!GetComponent<caozuo_nv2>().enabled)
        {
            bodycaizhi.shader = Shader.Find("Chickenlord/3.5/Cook-Torrance Bumped Specular");
            GetComponent<PersonAnimation_nv2>().buffspeed = 1f;
        }

        // Buff toggle, only while the meter is strictly between 0 and 100. With buffspeed at 1,
        // from idle it starts the dazhao1_1 pose, which raises the speed near its end; from any
        // other state it sets 1.3 at once and clears attackLockjn so a queued move can promote.
        // With buffspeed already raised, it sets it back to 1.
        if (zhuangtai.nuqi_nv2 > 0 && zhuangtai.nuqi_nv2 < 100)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                // On the pad, either order works: button 8 pressed while 9 is held, or 9 pressed
                // while 8 is held.
                if (Input.GetKeyDown(KeyCode.R) || Input.GetKeyDown(KeyCode.JoystickButton8) && Input.GetKey(KeyCode.JoystickButton9) || Input.GetKey(KeyCode.JoystickButton8) && Input.GetKeyDown(KeyCode.JoystickButton9))
                {
                    if (GetComponent<PersonAnimation_nv2>().buffspeed == 1f)
                    {
                        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.idle)
                        {
                            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            state = Hero_Attack.dazhao1_1;
                        }
                        else
                        {
                            GetComponent<PersonAnimation_nv2>().buffspeed = 1.3f;
                            attackLockjn = false;
                        }
                    }
                    else
                    {
                        GetComponent<PersonAnimation_nv2>().buffspeed = 1f;
                    }
                }
            }
        }
        // Any buffspeed other than 1 drains the meter by 6 per scaled second, so a meter of 60
        // lasts 10 seconds. At 0 the next check resets the buff and the shader.
        if (GetComponent<PersonAnimation_nv2>().buffspeed != 1f)
        {
            zhuangtai.nuqi_nv2 -= Time.deltaTime * 6f;
        }
        if (zhuangtai.nuqi_nv2 <= 0f)
        {
            bodycaizhi.shader = Shader.Find("Chickenlord/3.5/Cook-Torrance Bumped Specular");
            GetComponent<PersonAnimation_nv2>().buffspeed = 1f;
        }
        // Called after the camera restore above, so the overlay's dazhao call wins for this frame.
        if (texiaopd == true)
        {
            texiaokai();
        }

        // Vertical and horizontal are tested separately, so a diagonal can set two flags at once.
        if (Input.GetAxis("Vertical") == -1)
        {
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1)
        {
            shoubing_shang = true;
        }
        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_you = true;
        }
        // Clearing shoubing_antime here re-arms the one-time queue clear in FixedUpdate for the
        // next held direction.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }
    }

    /// <summary>
    /// Calls the handler for state once per physics step while the animation state is attack.
    /// States with no case, including attack0, run nothing. Outside the attack state both locks are
    /// released, so a new move can start at once.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.zhongjie:
                    zhongjie();
                    break;
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.attack4:
                    attack4();
                    break;
                case Hero_Attack.attack5:
                    attack5();
                    break;
                case Hero_Attack.shengzi:
                    shengzi();
                    break;
                case Hero_Attack.shengzi_kong:
                    shengzi_kong();
                    break;
                case Hero_Attack.shengzi_genjin:
                    shengzi_genjin();
                    break;
                case Hero_Attack.miss:
                    miss();
                    break;
                case Hero_Attack.daodimiss:
                    daodimiss();
                    break;
                case Hero_Attack.dmshangtiao1:
                    dmshangtiao1();
                    break;
                case Hero_Attack.dmshangtiao2:
                    dmshangtiao2();
                    break;
                case Hero_Attack.kongattack1:
                    kongattack1();
                    break;
                case Hero_Attack.dmhuali2:
                    dmhuali2();
                    break;
                case Hero_Attack.dmhuali1:
                    dmhuali1();
                    break;
                case Hero_Attack.jiguanqiang:
                    jiguanqiang();
                    break;
                case Hero_Attack.konghuali1:
                    konghuali1();
                    break;
                case Hero_Attack.konghuali1_2:
                    konghuali1_2();
                    break;
                case Hero_Attack.konghuali2:
                    konghuali2();
                    break;
                case Hero_Attack.konghuali3:
                    konghuali3();
                    break;
                case Hero_Attack.qishou2:
                    qishou2();
                    break;
                case Hero_Attack.dmzhongji1:
                    dmzhongji1();
                    break;
                case Hero_Attack.dmzhongji2:
                    dmzhongji2();
                    break;
                case Hero_Attack.dmzhongji3:
                    dmzhongji3();
                    break;
                case Hero_Attack.dmzhongji:
                    dmzhongji();
                    break;
                case Hero_Attack.kongzhongzj:
                    kongzhongji();
                    break;
                case Hero_Attack.kongzhongzj1:
                    kongzhongji1();
                    break;
                case Hero_Attack.dazhao1_0:
                    dazhao1_0();
                    break;
                case Hero_Attack.dazhao1_1:
                    dazhao1_1();
                    break;
                case Hero_Attack.dazhao1_2:
                    dazhao1_2();
                    break;
                case Hero_Attack.zhengtuo:
                    zhengtuo();
                    break;
                case Hero_Attack.jianshi1:
                    jianshi1();
                    break;
                case Hero_Attack.jianshi2:
                    jianshi2();
                    break;
                case Hero_Attack.jianshi3:
                    jianshi3();
                    break;
            }
        }
        else
        {
            attackLock = false;
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Finisher on kongzhong_zhongjieji, played at buffspeed. It turns toward a target within 5
    /// units during the first 0.9 seconds. Movement and hit boxes follow the clip time: first one
    /// box and then the other strike alone, then both boxes open in 0.1-second windows from 2.2 to
    /// 3.1 seconds, growing from 2.8 to 3.8 units. It ends into jumpdaiji.
    /// </summary>
    void zhongjie()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("kongzhong_zhongjieji");
        gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        // The queue stays cleared for the first 3 seconds of the clip, so a follow-up can only be
        // buffered in the last part.
        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 3f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }

        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) < 5f)
            {
                if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    GetComponent<PersonAnimation_nv2>().attackzhuan();
                }
            }
        }
        huanyuanjiaodu();
        // The strike windows are held in place with no movement. From 2.2 to 3.5 seconds the
        // character lifts at 4, 2 and then 1 per second while moving forward at 2, then 1. The
        // bounds are strict, so a time exactly on one, such as 3.0, falls to the final branch and
        // stops movement for that tick.
        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.85f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.18f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1.3f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.58f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.2f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 2f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 4f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 3f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 3.3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 1f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 3.3f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 3.5f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 0f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0;
        }

        GetComponent<PersonAnimation_nv2>().movex = 0f;
        // The three exits are staggered from the end of the clip: the skill lock clears 0.4
        // seconds early, the full lock 0.25 and the state 0.2, always less fps.ccyanchi. A queued
        // move can therefore take over just before the finisher would end.
        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].length - 0.25f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].length - 0.4f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.12f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1.38f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.58f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.2f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.3f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.4f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.5f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.8f, 1.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.6f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.7f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 2.8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 2.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.8f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.9f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 2.8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 2.8f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 3f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 3.1f)
        {
            wuqi_tui.GetComponent<BoxCollider>().enabled = true;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 3.8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            wuqi_tui.GetComponent<BoxCollider>().enabled = false;
            wuqi_tui.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // Hit-stop only runs during the first 2.2 seconds. dazhongtime grows at 2.5 times scaled
        // time, and the scale drops to 0.18 when there is a target. Reaching 0.06 takes 0.024 game
        // seconds, about 0.13 seconds of real time at that scale.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                if (dazhong == true)
                {
                    dazhongtime += Time.deltaTime * 2.5f;
                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                    {
                        Time.timeScale = 0.18f;
                    }
                }
                if (dazhongtime > 0.06f)
                {
                    dazhong = false;
                    Time.timeScale = 1f;
                    dazhongtime = 0;
                }
            }
        }
    }


    /// <summary>
    /// First ground combo hit on putonggongji. Its speed depends on the target: 1.2 if the target
    /// is grounded, 1.25 if airborne, 1.1 with no target, always times buffspeed. It steers in the
    /// first 0.2 seconds and stays in place. A queued attack1 restarts the clip from 0; otherwise
    /// the move ends into idle 0.1 seconds before the clip's end.
    /// </summary>
    void attack1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("putonggongji", 0.2f);

        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["putonggongji"].speed = 1.2f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji"].speed = 1.25f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji"].speed = 1.1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        // Both restart checks are skipped while shengzi is queued, so a pull can promote instead
        // of the combo looping. The 0.3 check lets a buffered press restart early, and the 0.1
        // check is the last chance before ending.
        if (gameObject.GetComponent<Animation>()["putonggongji"].time > gameObject.GetComponent<Animation>()["putonggongji"].length - 0.3f - fps.ccyanchi && state_yushe != Hero_Attack_yushe.shengzi)
        {
            if (state_yushe == Hero_Attack_yushe.attack1)
            {
                state = Hero_Attack.attack1;
                gameObject.GetComponent<Animation>()["putonggongji"].time = 0;
                state_yushe = Hero_Attack_yushe.attack0;

            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji"].time > gameObject.GetComponent<Animation>()["putonggongji"].length - 0.1f - fps.ccyanchi && state_yushe != Hero_Attack_yushe.shengzi)
        {
            if (state_yushe == Hero_Attack_yushe.attack1)
            {
                state = Hero_Attack.attack1;
                gameObject.GetComponent<Animation>()["putonggongji"].time = 0;
                state_yushe = Hero_Attack_yushe.attack0;
            }
            else
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
        }
        // The locks release at fixed clip times, 0.5 for the skill lock and 0.8 for the full lock,
        // not times measured from the clip length.
        if (gameObject.GetComponent<Animation>()["putonggongji"].time > 0.8)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji"].time > 0.5)
        {
            attackLockjn = false;
        }
        // Turns the head look on whenever a target exists and guai.chouhen is non-zero, overriding
        // the choice made in FixedUpdate.
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            GetComponent<HeadLookController>().enabled = true;
        }
        // Hit-stop at scale 0.15, with dazhongtime growing at 4.5 times scaled time. Passing 0.05
        // takes about 0.011 game seconds, roughly 0.074 seconds of real time.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Forward directional attack on putonggongji_qian, at 1.35 with a target or 1.3 without, times
    /// buffspeed. It steers for its first 0.5 seconds and moves forward at 2 per second. With A or
    /// D held it moves forward at 1.5 and sideways at 0.5 instead. All rates scale with buffspeed.
    /// </summary>
    void attack2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("putonggongji_qian");
        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["putonggongji_qian"].speed = 1.35f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji_qian"].speed = 1.35f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji_qian"].speed = 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time < 0.5f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 1.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movex = -Time.deltaTime * 0.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 1.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movex = Time.deltaTime * 0.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 2f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movex = 0;
        }
        // Near the end, holding W restarts the clip once, provided mousedown has decayed to 0 or
        // below. Otherwise the move ends once either wdown or mousedown has decayed to 0 or below.
        // If both are still above 0, neither branch runs on that tick.
        if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time > gameObject.GetComponent<Animation>()["putonggongji_qian"].length - 0.2f - fps.ccyanchi)
        {
            if (Input.GetKey(KeyCode.W) && mousedown <= 0 && qiansf == 0 || Input.GetAxis("Vertical") == 1 && mousedown <= 0 && qiansf == 0)
            {
                qiansf = 1;
                gameObject.GetComponent<Animation>()["putonggongji_qian"].time = 0;

            }
            else if (wdown <= 0 || mousedown <= 0)
            {
                qiansf = 0;
                GetComponent<PersonAnimation_nv2>().movez = 0f;
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time > 0.8)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time > 0.5)
        {
            attackLockjn = false;
        }

        // The head look stays on only while the target's yaw faces this character within 45
        // degrees. For example, yaws 10 and 200 give |180 − 190| = 10, so it is on, while equal
        // yaws give 180, so it is off.
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
            {
                GetComponent<HeadLookController>().enabled = true;
            }
            else
            {
                GetComponent<HeadLookController>().enabled = false;
            }
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Backward directional attack on putonggongji-hou: the same pattern as attack2, but moving
    /// back. It moves at 3.4 per second (2.5 with A or D, plus 0.5 sideways) between 0.2 and 0.7
    /// seconds, and at 1.5 (1.3 with 0.2 sideways) outside that window.
    /// </summary>
    void attack3()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("putonggongji-hou");
        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["putonggongji-hou"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji-hou"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji-hou"].speed = 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time < 0.5f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji-hou"].time < 0.7f)
        {
            if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 2.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = -Time.deltaTime * 0.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 2.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = Time.deltaTime * 0.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 3.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = 0;
            }
        }
        else
        {
            if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = -Time.deltaTime * 0.2f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = Time.deltaTime * 0.2f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 1.5f * GetComponent<PersonAnimation_nv2>().buffspeed;
                GetComponent<PersonAnimation_nv2>().movex = 0;
            }
        }
        // The end test uses -1 rather than 0. The move only ends once sdown or mousedown has
        // decayed for about two thirds of a second since its last refresh.
        if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > gameObject.GetComponent<Animation>()["putonggongji-hou"].length - 0.2f - fps.ccyanchi)
        {
            if (Input.GetKey(KeyCode.S) && mousedown <= 0 && housf == 0 || Input.GetAxis("Vertical") == -1 && mousedown <= 0 && housf == 0)
            {
                housf = 1;
                gameObject.GetComponent<Animation>()["putonggongji-hou"].time = 0;

            }
            else if (sdown <= -1 || mousedown <= -1)
            {
                housf = 0;
                GetComponent<PersonAnimation_nv2>().movez = 0f;
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > 0.8)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > 0.5)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
            {
                GetComponent<HeadLookController>().enabled = true;
            }
            else
            {
                GetComponent<HeadLookController>().enabled = false;
            }
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Left side attack on putonggongji-zuo: moves sideways at -3.6 per second between 0.2 and 0.7
    /// seconds and at -1.6 otherwise, with no forward motion.
    /// </summary>
    void attack4()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("putonggongji-zuo");
        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["putonggongji-zuo"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji-zuo"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji-zuo"].speed = 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time < 0.5f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji-zuo"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movex = -Time.deltaTime * 3.6f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movex = -Time.deltaTime * 1.6f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }

        // Window for a fresh attack press in the last 0.8 seconds of the clip; zuopd is cleared on
        // every tick before that window.
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > gameObject.GetComponent<Animation>()["putonggongji-zuo"].length - 0.8f - fps.ccyanchi)
        {
            if (zuopd == false)
            {
                if (Input.GetMouseButtonDown(0) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_WasPressed : false))
                {
                    zuopd = true;
                }
            }
        }
        else
        {
            zuopd = false;
        }

        // Near the end, holding A with no press in the window and no earlier repeat restarts the
        // clip once. Otherwise the move ends if A and the axis are released, if no press came in
        // the window, or if mousedown has decayed to -1.
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > gameObject.GetComponent<Animation>()["putonggongji-zuo"].length - 0.2f - fps.ccyanchi)
        {
            if (Input.GetKey(KeyCode.A) && zuopd == false && zuosf == 0 || Input.GetAxis("Horizontal") == -1 && zuopd == false && zuosf == 0)
            {
                zuosf = 1;
                gameObject.GetComponent<Animation>()["putonggongji-zuo"].time = 0;
            }
            else
            {
                if (!Input.GetKey(KeyCode.A) && Input.GetAxis("Horizontal") != -1 || zuopd == false || mousedown <= -1)
                {

                    zuosf = 0;
                    GetComponent<PersonAnimation_nv2>().movex = 0f;
                    state = Hero_Attack.attack0;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                }
            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > 0.8)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > 0.5)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
            {
                GetComponent<HeadLookController>().enabled = true;
            }
            else
            {
                GetComponent<HeadLookController>().enabled = false;
            }
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Right side attack on putonggongji-you, the mirror of attack4: moves sideways at +3.6 per
    /// second between 0.2 and 0.7 seconds and at +1.6 otherwise.
    /// </summary>
    void attack5()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("putonggongji-you");
        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["putonggongji-you"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji-you"].speed = 1.4f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji-you"].speed = 1.3f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }

        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time < 0.5f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji-you"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movex = Time.deltaTime * 3.6f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movex = Time.deltaTime * 1.6f * GetComponent<PersonAnimation_nv2>().buffspeed;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        // Same press window as attack4, tracked in youpd.
        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > gameObject.GetComponent<Animation>()["putonggongji-you"].length - 0.8f - fps.ccyanchi)
        {
            if (youpd == false)
            {
                if (Input.GetMouseButtonDown(0) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.X_WasPressed : false))
                {
                    youpd = true;
                }
            }
        }
        else
        {
            youpd = false;
        }

        // Same ending rule as attack4, using D and the +1 horizontal axis.
        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > gameObject.GetComponent<Animation>()["putonggongji-you"].length - 0.2f - fps.ccyanchi)
        {
            if (Input.GetKey(KeyCode.D) && youpd == false && yousf == 0 || Input.GetAxis("Horizontal") == 1 && youpd == false && yousf == 0)
            {
                yousf = 1;
                gameObject.GetComponent<Animation>()["putonggongji-you"].time = 0;

            }
            else
            {
                if (!Input.GetKey(KeyCode.D) && Input.GetAxis("Horizontal") != 1 || youpd == false || mousedown <= -1)
                {

                    yousf = 0;
                    GetComponent<PersonAnimation_nv2>().movex = 0f;
                    state = Hero_Attack.attack0;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                }
            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > 0.8)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > 0.5)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
            {
                GetComponent<HeadLookController>().enabled = true;
            }
            else
            {
                GetComponent<HeadLookController>().enabled = false;
            }
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }


    /// <summary>
    /// Dodge on duoshan, at 1.1 times buffspeed. It calls zhuan during the first 0.3 seconds,
    /// dashes forward at 15 per second until 0.3 and 10 until 0.5, and sinks more gently between
    /// 0.1 and 0.3. While control is enabled it cancels any hit-stop every tick and restores normal
    /// time.
    /// </summary>
    void miss()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("duoshan");
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().zhuan();
        }
        huanyuanjiaodu();
        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        }
        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0 && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 15f;
        }
        else if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 10f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        // With more than two counted presses the dodge plays almost to its end, leaving at 0.12
        // seconds before it. Otherwise it leaves 0.6 seconds early. In both cases the locks
        // release slightly before the exit.
        if (nummiss > 2)
        {
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.12f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.15f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.5f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.6f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.65f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.7f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            dazhong = false;
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Floor dodge on daodiduoshan: like miss, but with a single dash at 11 per second from 0.1 to
    /// 0.5 seconds and a fixed exit 0.15 seconds before the end. Its locks release at 0.5 and 0.7
    /// seconds of clip time.
    /// </summary>
    void daodimiss()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("daodiduoshan");
        gameObject.GetComponent<Animation>()["daodiduoshan"].speed = 1.1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().zhuan();
        }
        huanyuanjiaodu();
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["daodiduoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        }
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["daodiduoshan"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 11f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time > gameObject.GetComponent<Animation>()["daodiduoshan"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.7f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["daodiduoshan"].time > 0.5f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Ground pull on putonggongji_laguai, in place, with the queue kept empty. It remembers the
    /// target object for shengzi_genjin. Without shengzistop it ends into idle near the clip's end.
    /// With shengzistop and a target it waits at the hold point until Shengzi.suozhu also becomes
    /// true, then switches to shengzi_genjin. Losing the target ends it.
    /// </summary>
    void shengzi()
    {
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            bugguagoucc = gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject;
        }
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("putonggongji_laguai");
        if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time < 0.2f)
        {
            lookat();
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > gameObject.GetComponent<Animation>()["putonggongji_laguai"].length - 0.1f - fps.ccyanchi)
        {
            if (!shengzistop)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            else
            {
                // The clip time is pinned at the hold point, so the pose is kept while waiting for
                // the pull to connect.
                gameObject.GetComponent<Animation>()["putonggongji_laguai"].time = gameObject.GetComponent<Animation>()["putonggongji_laguai"].length - 0.1f - fps.ccyanchi;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai == null)
                {
                    state = Hero_Attack.attack0;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                }
            }
        }
        // Without a target the clip runs at 1.1 and the move ends at the usual point, whatever
        // shengzistop says.
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai == null)
        {
            gameObject.GetComponent<Animation>()["putonggongji_laguai"].speed = 1.1f;
            if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > gameObject.GetComponent<Animation>()["putonggongji_laguai"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
        }
        if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > 1.8f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > 1.5f)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            GetComponent<HeadLookController>().enabled = true;
        }
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (shengzistop)
            {
                shengzigenjinime += Time.deltaTime;
            }
            else
            {
                gameObject.GetComponent<Animation>()["putonggongji_laguai"].speed = 1.1f;
            }
            if (Shengzi.suozhu && shengzistop)
            {

                state = Hero_Attack.shengzi_genjin;
                genx = 0f;
            }
        }
        // Hit-stop at scale 0.25, with dazhongtime growing at 2.5 times scaled time.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.25f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
        // Zeroed on every pull tick, so shengzi_genjin's 2-second limit counts only from the
        // chase's first tick.
        genjinspeed = 0f;
    }
    /// <summary>
    /// Airborne pull on kongzhong_laguai: like shengzi, but with a slight rise of 0.4 per second
    /// and an exit into jumpdaiji. While it waits on shengzistop with a target, the clip runs at
    /// half speed and is held at 0.4 seconds rather than near its end.
    /// </summary>
    void shengzi_kong()
    {
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            bugguagoucc = gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject;
        }
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhong_laguai", 0.2f);
        if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time < 0.2f)
        {
            lookat();
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 0.4f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > gameObject.GetComponent<Animation>()["kongzhong_laguai"].length - 0.1f - fps.ccyanchi)
        {
            if (!shengzistop)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai == null)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
        }
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai == null)
        {
            gameObject.GetComponent<Animation>()["kongzhong_laguai"].speed = 1.1f;
            if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > gameObject.GetComponent<Animation>()["kongzhong_laguai"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
        }
        if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > 1.8f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > 1.5f)
        {
            attackLockjn = false;
        }

        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            GetComponent<HeadLookController>().enabled = true;
        }
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (shengzistop)
            {
                gameObject.GetComponent<Animation>()["kongzhong_laguai"].speed = 0.5f;
                if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > 0.4f)
                {
                    gameObject.GetComponent<Animation>()["kongzhong_laguai"].time = 0.4f;
                }
                shengzigenjinime += Time.deltaTime;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhong_laguai"].speed = 1.1f;
            }
            if (Shengzi.suozhu && shengzistop)
            {
                state = Hero_Attack.shengzi_genjin;
                genx = 0;
            }
        }

        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.25f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
        genjinspeed = 0f;
    }
    /// <summary>
    /// Chase after a pull connects. It aborts into jumpqitiao, with that clip at 0.4, pitch and
    /// roll zeroed and movement stopped, if the target is gone or is no longer the remembered
    /// object. Otherwise it cross-fades laguai, faces the target for the first 0.4 seconds and
    /// moves forward at 15 × jiasudu per second: 7.5 at clip time 0, 45 at clip time 1. It ends on
    /// arrival, when the clip nearly ends, or after 2 seconds.
    /// </summary>
    void shengzi_genjin()
    {
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai == null)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
            GetComponent<Animation>()["jumpqitiao"].time = 0.4f;
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nv2>().movey = 0;
            GetComponent<PersonAnimation_nv2>().movex = 0;
            GetComponent<PersonAnimation_nv2>().movez = 0;
            return;
        }
        else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null && gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject != bugguagoucc)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
            GetComponent<Animation>()["jumpqitiao"].time = 0.4f;
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nv2>().movey = 0;
            GetComponent<PersonAnimation_nv2>().movex = 0;
            GetComponent<PersonAnimation_nv2>().movez = 0;
            return;
        }
        else
        {
            attackLock = true;
            attackLockjn = true;
            gameObject.GetComponent<Animation>().CrossFade("laguai", 0.2f);

            shengzigenjinime = 0f;
            if (gameObject.GetComponent<Animation>()["laguai"].time < 0.4f)
            {
                gameObject.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
            }
            // Captures the starting pitch on the first chase tick.
            if (genx == 0) { genx = gameObject.transform.eulerAngles.x; }
            if (!GetComponent<CharacterController>().isGrounded)
            {
                // In the air, a pitch between 190 and 280 is snapped to 280, and one between 80
                // and 170 to 80, so the chase never leans more than 80 degrees from level. These
                // assignments also set yaw and roll to 0.
                if (gameObject.transform.eulerAngles.x < 280 && gameObject.transform.eulerAngles.x > 190)
                {
                    gameObject.transform.eulerAngles = new Vector3(280, 0, 0);
                }

                if (gameObject.transform.eulerAngles.x > 80 && gameObject.transform.eulerAngles.x < 170)
                {
                    gameObject.transform.eulerAngles = new Vector3(80, 0, 0);
                }
            }
            huanyuanjiaodu();
            genjinspeed += Time.deltaTime;
            if (!GetComponent<CharacterController>().isGrounded)
            {
                if (gameObject.transform.eulerAngles.x < 290 && gameObject.transform.eulerAngles.x > 270)
                {
                    GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 0.2f;
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 0.2f;
                }
            }
            // The speed factor comes from the clip time, so the pull accelerates as laguai plays.
            jiasudu = (gameObject.GetComponent<Animation>()["laguai"].time + 0.2f) * 2.5f;
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 10f * 1.5f * jiasudu;
            GetComponent<PersonAnimation_nv2>().movex = 0f;
        }
        // Near the end of the clip, movement stops and both locks clear. The move ends into
        // jumpdaiji only if nothing is queued; otherwise the queued move is promoted on the next
        // step.
        if (gameObject.GetComponent<Animation>()["laguai"].time > gameObject.GetComponent<Animation>()["laguai"].length - 0.15f - fps.ccyanchi)
        {
            huanyuanjiaodu();
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movex = 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            attackLock = false;
            attackLockjn = false;
            if (state_yushe == Hero_Attack_yushe.attack0)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["laguai"].speed = 0.9f;
        }
        if (gameObject.GetComponent<Animation>()["laguai"].time > 0.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["laguai"].time > 0.8f)
        {
            attackLockjn = false;
        }
        // Arrival distance: 2.5 by default, 5 for targets named hit_youshou, hit_zuoshou,
        // hit_youjiao or hit_zuojiao, and 2 for gzbb(guagou). For that last target the distance is
        // measured to its ShouweiAnimation.oldpos rather than its transform.
        float juli = 2.5f;
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "hit_youshou" || gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "hit_zuoshou" || gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "hit_youjiao" || gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "hit_zuojiao")
        {
            juli = 5f;
        }
        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "gzbb(guagou)")
        {
            juli = 2f;
            if (Vector3.Distance(gameObject.transform.position, (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<ShouweiAnimation>().oldpos)) < juli)
            {
                huanyuanjiaodu();
                GetComponent<PersonAnimation_nv2>().movez = 0f;
                GetComponent<PersonAnimation_nv2>().movex = 0f;
                GetComponent<PersonAnimation_nv2>().movey = 0f;
                attackLock = false;
                attackLockjn = false;
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                state = Hero_Attack.attack0;
                // On arrival MouseLookcc.layuan is raised. On the ground layuanfx is -2 and the
                // state becomes jumpdaiji; in the air layuanfx is 2 and jumpqitiao restarts at 0.3
                // seconds. The early return skips the timeout check below.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
                }
                else
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
                    GetComponent<Animation>()["jumpqitiao"].time = 0.3f;
                }
                return;
            }
        }
        // Ordinary arrival: the same exits plus a final attackzhuan turn. There is no return, so
        // the timeout and time reset below still run on this tick.
        if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) < juli)
        {
            huanyuanjiaodu();
            GetComponent<PersonAnimation_nv2>().attackzhuan();
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movex = 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            attackLock = false;
            attackLockjn = false;
            state = Hero_Attack.attack0;
            if (GetComponent<CharacterController>().isGrounded)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
            else
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
                GetComponent<Animation>()["jumpqitiao"].time = 0.3f;
            }
        }
        // Gives up after 2 seconds of scaled time spent chasing, even if the target was never
        // reached.
        if (genjinspeed > 2f)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        // Cancels hit-stop on every tick while controlled.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            dazhong = false;
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Launching jump on kongzhongcaita, at buffspeed. It turns toward the target in the first 0.2
    /// seconds. Between 0.6 and 0.9 seconds it rises and advances in three falling steps, 18/22,
    /// 8/12 and then 3/6 per second up/forward, and it ends airborne in jumpdaiji.
    /// </summary>
    void dmshangtiao1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("kongzhongcaita");
        gameObject.GetComponent<Animation>()["kongzhongcaita"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv2>().attackzhuan();
        }
        huanyuanjiaodu();

        if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.75f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 22f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 18f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.75f && gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.85f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 12f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 8f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.85f && gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 6f;
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > gameObject.GetComponent<Animation>()["kongzhongcaita"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Ground kick on dimianshangti, at buffspeed. attackzhuan runs from 0.2 seconds onward rather
    /// than at the start. The character is pulled down at 8 per second between 0.4 and 0.8, and the
    /// move ends into jumpdaiji 0.2 seconds before the end.
    /// </summary>
    void dmshangtiao2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().Play("dimianshangti");
        gameObject.GetComponent<Animation>()["dimianshangti"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f)
        {
            GetComponent<PersonAnimation_nv2>().attackzhuan();
        }
        huanyuanjiaodu();
        if (gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f && gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 8f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movey = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianshangti"].time > gameObject.GetComponent<Animation>()["dimianshangti"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.8f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.6f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Long-hold move on jiasuo: 1.2 times buffspeed for the first 0.3 seconds while steering, then
    /// 1. From then on mouse_antime is reset every tick, so FixedUpdate's hold timer has to pass
    /// 0.4 again before it can force this move again. It ends into idle.
    /// </summary>
    void dmhuali2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("jiasuo", 0.2f);
        if (gameObject.GetComponent<Animation>()["jiasuo"].time < 0.3f)
        {
            lookat_nv2();
            gameObject.GetComponent<Animation>()["jiasuo"].speed = 1.2f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        else
        {
            mouse_antime = 0;
            gameObject.GetComponent<Animation>()["jiasuo"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["jiasuo"].time > gameObject.GetComponent<Animation>()["jiasuo"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["jiasuo"].time > 1.2f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["jiasuo"].time > 1f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Grounded Q skill on dimianhualijineng1, at buffspeed. It pays 20 once while its clip is
    /// under 0.15 seconds, steers for 0.2 seconds, slides back at 10 per second between 0.25 and
    /// 0.6, and ends into idle.
    /// </summary>
    void dmhuali1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianhualijineng1", 0.2f);
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.15f)
        {
            if (pddmhuali1 == false)
            {
                pddmhuali1 = true;
                zhuangtai.nuqi_nv2 -= 20f;
            }
        }
        else
        {
            pddmhuali1 = false;
        }
        gameObject.GetComponent<Animation>()["dimianhualijineng1"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.2f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.25f && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 10f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > gameObject.GetComponent<Animation>()["dimianhualijineng1"].length - 0.2f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Secondary-hold skill on dimianhualijineng2. It turns and plays at full buffspeed for the
    /// first 0.3 seconds, then at 0.8, staying in place. Its locks release at fixed times, 1.9 and
    /// 2.4 seconds. While the button stays held FixedUpdate keeps queueing it, and promoting it
    /// again leaves state unchanged.
    /// </summary>
    void jiguanqiang()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianhualijineng2", 0.2f);
        if (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().attackzhuan();
            gameObject.GetComponent<Animation>()["dimianhualijineng2"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        else
        {
            gameObject.GetComponent<Animation>()["dimianhualijineng2"].speed = 0.8f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > gameObject.GetComponent<Animation>()["dimianhualijineng2"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 2.4f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.9f)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            GetComponent<HeadLookController>().enabled = true;
        }
    }
    /// <summary>
    /// Follow-up to chongfeng on dimianqishou, at buffspeed. It clears the queue during the first
    /// 0.2 seconds, presses down at 15 per second and moves forward at 5.5 from 0.05 to 1.3
    /// seconds. The wuqi box is open from 0.3 to 1.2 seconds: 2 × 2 × 1.5, or 1 unit against
    /// PKboss.
    /// </summary>
    void qishou2()
    {

        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("dimianqishou", 0.2f);
        gameObject.GetComponent<Animation>()["dimianqishou"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.2f)
        {
            lookat();
            state_yushe = Hero_Attack_yushe.attack0;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 15f;
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.05f && gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 5.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time > gameObject.GetComponent<Animation>()["dimianqishou"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 1.5f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 1.3f)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.2f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// First stage of the long-hold chain, on dimianzhongji1_1 at a fixed 1.1 that ignores
    /// buffspeed. It turns on every tick and hands over to dmzhongji2 0.3 seconds before its end,
    /// without leaving the attack state.
    /// </summary>
    void dmzhongji1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1_1", 0.2f);
        gameObject.GetComponent<Animation>()["dimianzhongji1_1"].speed = 1.1f;
        lookat();
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (GetComponent<Animation>()["dimianzhongji1_1"].time > GetComponent<Animation>()["dimianzhongji1_1"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.dmzhongji2;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_1"].time > 1.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_1"].time > 1f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Held stage on dimianzhongji1_2. It has no end-of-clip exit: it lasts while the secondary
    /// button or Y stays held. Once both are released after 0.3 seconds of the clip, it moves to
    /// dmzhongji3.
    /// </summary>
    void dmzhongji2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1_2", 0.2f);
        gameObject.GetComponent<Animation>()["dimianzhongji1_2"].speed = 1.1f;
        lookat();
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (!Input.GetMouseButton(1) && GetComponent<Animation>()["dimianzhongji1_2"].time > 0.3f)
        {
            if (!(ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false))
            {
                state = Hero_Attack.dmzhongji3;
            }
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_2"].time > 1.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_2"].time > 1f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Release stage on dimianzhongji1_3 at 1.1. It pushes back at 10 per second in the first 0.3
    /// seconds and at 3 until 0.5, and ends into idle 0.7 seconds before its end. Hit-stop here
    /// goes down to 0.13.
    /// </summary>
    void dmzhongji3()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianzhongji1_3", 0.2f);
        gameObject.GetComponent<Animation>()["dimianzhongji1_3"].speed = 1.1f;
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time > 0 && gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 10f;
        }
        else if (gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.3f && gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        if (GetComponent<Animation>()["dimianzhongji1_3"].time > GetComponent<Animation>()["dimianzhongji1_3"].length - 0.7f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (GetComponent<Animation>()["dimianzhongji1_3"].time > GetComponent<Animation>()["dimianzhongji1_3"].length - 0.7f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dimianzhongji1_3"].time > GetComponent<Animation>()["dimianzhongji1_3"].length - 0.8f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.13f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Grounded E heavy on dimianzhongji2, at buffspeed. FixedUpdate started this clip at 0.3, so
    /// the one-shot cost of 15 is taken on the first tick, while the clip is under 0.55. It steers
    /// until 0.5, pushes back at 10 then 2 per second between 0.6 and 1 second, and uses hit-stop
    /// down to 0.1.
    /// </summary>
    void dmzhongji()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianzhongji2", 0.2f);
        gameObject.GetComponent<Animation>()["dimianzhongji2"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 0.5f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 0.55f)
        {
            if (pddmzhongji == false)
            {
                pddmzhongji = true;
                zhuangtai.nuqi_nv2 -= 15f;
            }
        }
        else
        {
            pddmzhongji = false;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > 0.6f && gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 10f;
        }
        else if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > 0.8f && gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 1f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > gameObject.GetComponent<Animation>()["dimianzhongji2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > gameObject.GetComponent<Animation>()["dimianzhongji2"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > gameObject.GetComponent<Animation>()["dimianzhongji2"].length - 0.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.1f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }

    /// <summary>
    /// Pose on dazhaopose at a fixed speed of 1. It sets lianjicc.lianjidjs to 1 on every tick and
    /// chains into dazhao1_1 0.1 seconds before its end.
    /// </summary>
    void dazhao1_0()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dazhaopose", 0.2f);
        gameObject.GetComponent<Animation>()["dazhaopose"].speed = 1f;
        lookat();
        lianjicc.lianjidjs = 1;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["dazhaopose"].time > gameObject.GetComponent<Animation>()["dazhaopose"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.dazhao1_1;
        }
    }

    /// <summary>
    /// Buff pose started by the R toggle from idle; it plays buff at 0.6. From 1.9 seconds before
    /// the clip's end (less fps.ccyanchi) it sets buffspeed to 1.3 and clears attackLockjn, and
    /// from 1.3 seconds before the end it returns to idle. Clip time advances at 0.6 per second, so
    /// the 0.6-second gap between those points takes 1 second.
    /// </summary>
    void dazhao1_1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("buff", 0.2f);
        gameObject.GetComponent<Animation>()["buff"].speed = 0.6f;
        if (gameObject.GetComponent<Animation>()["buff"].time < 0.2f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["buff"].time > gameObject.GetComponent<Animation>()["buff"].length - 1.3f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["buff"].time > gameObject.GetComponent<Animation>()["buff"].length - 1.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["buff"].time > gameObject.GetComponent<Animation>()["buff"].length - 1.9f - fps.ccyanchi)
        {
            GetComponent<PersonAnimation_nv2>().buffspeed = 1.3f;
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Full-meter special on dazhao at 0.8, facing the target for the first 0.5 seconds. In the
    /// narrow 0.15 to 0.17 window it lowers timeScale by a further 2 per scaled second while the
    /// scale is above 0.13, deepening the 0.32 set on entry. It ends into idle 0.1 seconds before
    /// the end.
    /// </summary>
    void dazhao1_2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dazhao", 0.2f);
        gameObject.GetComponent<Animation>()["dazhao"].speed = 0.8f;
        if (gameObject.GetComponent<Animation>()["dazhao"].time < 0.5f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["dazhao"].time > 0.15f && gameObject.GetComponent<Animation>()["dazhao"].time < 0.17f)
        {
            if (Time.timeScale > 0.13)
            {
                Time.timeScale -= Time.deltaTime * 2f;
            }
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["dazhao"].time > gameObject.GetComponent<Animation>()["dazhao"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dazhao"].time > gameObject.GetComponent<Animation>()["dazhao"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dazhao"].time > gameObject.GetComponent<Animation>()["dazhao"].length - 0.2f - fps.ccyanchi)

        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Airborne skill on kongzhonghuali_1 at 1.1. It rises and drifts forward from 0.2 to 0.7
    /// seconds, then sinks at 1 per second until 3 seconds. It ends into jumpdaiji near the clip's
    /// end, or into jumpluodi as soon as it is grounded.
    /// </summary>
    void konghuali1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhonghuali_1", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhonghuali_1"].speed = 1.1f;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.8f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 2f;
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 3f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 1f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;

        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > gameObject.GetComponent<Animation>()["kongzhonghuali_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.8f)
        {
            attackLockjn = false;
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpluodi;
        }
        // The wuqi box is open as a 4 × 2 × 2 box from 0.2 to 0.6 seconds. From 0.9 to 2.4 seconds
        // it opens in 0.1-second slices every 0.2 seconds, which gives repeated hits.
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 2f, 2f);
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.4f)
        {
            if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.8f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.1f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.2f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.3f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.4f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.5f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.6f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.8f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2.1f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.2f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2.3f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.4f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;

            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 2f, 2f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
        }
    }
    /// <summary>
    /// Airborne skill on kongzhonghuali_2 at 1.4. It backs off while rising for 0.45 seconds, then
    /// dives down and forward at 20 per second until 0.7 with the wuqi box open, then falls at 12
    /// per second until shortly before the end. Landing ends it into jumpluodi.
    /// </summary>
    void konghuali1_2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhonghuali_2", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhonghuali_2"].speed = 1.4f;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv2>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0f && gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 3f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 4f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.35f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 5f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0.35f && gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 8f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0.45f && gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 20f;
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 20f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < gameObject.GetComponent<Animation>()["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi - 0.1f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 12f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > gameObject.GetComponent<Animation>()["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 1f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0.8f)
        {
            attackLockjn = false;
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpluodi;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time > 0.45f && gameObject.GetComponent<Animation>()["kongzhonghuali_2"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 2f, 2f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.5f, 0.5f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
        }
    }
    /// <summary>
    /// Airborne Q skill on kongzhonghuali2. Its speed grows with its own clip time t as 0.7 × (0.7t
    /// + 1) × buffspeed, so it is 0.7 at t 0 and 1.19 at t 1. It pays 20 once in the first 0.15
    /// seconds, rises and then sinks, and ends 0.9 seconds before the clip's end or on landing.
    /// </summary>
    void konghuali2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhonghuali2", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhonghuali2"].speed = 0.7f * (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time * 0.7f + 1f) * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 0.15f)
        {
            if (pdkonghuali2 == false)
            {
                pdkonghuali2 = true;
                zhuangtai.nuqi_nv2 -= 20f;
            }
        }
        else
        {
            pdkonghuali2 = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 0f && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 4f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 0.4f && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 0.8f)
        {
            // The sink rate shrinks as t approaches 1; at t = 0.5 it is 1.25 per second.
            GetComponent<PersonAnimation_nv2>().movey = -(1f - gameObject.GetComponent<Animation>()["kongzhonghuali2"].time) * Time.deltaTime * 2.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 2f;
        }
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > gameObject.GetComponent<Animation>()["kongzhonghuali2"].length - 0.9f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > gameObject.GetComponent<Animation>()["kongzhonghuali2"].length - 0.9f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > gameObject.GetComponent<Animation>()["kongzhonghuali2"].length - 1.1f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpluodi;
        }
        // Shake is requested from the main camera's CameraShake1 on every tick in this window.
        if (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 0.4f && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 1.9f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.2f, 3);
        }
        // Hit-stop at scale 0.18, with the longer limit of 0.08 and a rate of 4.5.
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 4.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.18f;
                }
            }
            if (dazhongtime > 0.08f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }

    /// <summary>
    /// Airborne skill on kongzhonghualijineng_3 at 1.3. It drifts forward and down between 0.4 and
    /// 1.45 seconds, then moves forward at 5, 2 and then 1 per second (the 0.2 factors) while
    /// sinking. Between 1.45 and 1.6 it stops. It ends into jumpdaiji, or into jumpluodi on
    /// landing.
    /// </summary>
    void konghuali3()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhonghualijineng_3", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].speed = 1.3f;
        if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.4f && gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.45f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 2f;
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 3f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.6f && gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.85f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 25f * 0.2f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.85f && gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2.05f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 10f * 0.2f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 2.05f && gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2.4f)
        {
            GetComponent<PersonAnimation_nv2>().movez = Time.deltaTime * 5f * 0.2f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.2f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1f)
        {
            attackLockjn = false;
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpluodi;
        }
    }

    /// <summary>
    /// Airborne E heavy, chosen when within 2 units of the target's height. It pays 15 once while
    /// the clip is under 0.55 seconds and rises at 1 per second until 0.6. It then recoils backward
    /// at 20, 12, 8 and 4 per second in 0.1-second steps until 1 second, then sinks, and ends into
    /// jumpdaiji.
    /// </summary>
    void kongzhongji()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhongzhongji", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhongzhongji"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.55f)
        {
            if (pdkongzhongji == false)
            {
                pdkongzhongji = true;
                zhuangtai.nuqi_nv2 -= 15f;
            }
        }
        else
        {
            pdkongzhongji = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.4f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 1f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.6f && gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 20f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 12f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.8f && gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 8f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 1f)
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 1f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;

        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji"].length - 0.15f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }
    /// <summary>
    /// Variant used when more than 2 units above the target or when there is no target. It has the
    /// same cost and timing, but each recoil step also lifts, at 8, 5 and then 3 per second, and
    /// the final fall is 5 per second. It shares pdkongzhongji with kongzhongji.
    /// </summary>
    void kongzhongji1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhongzhongji1", 0.2f);
        gameObject.GetComponent<Animation>()["kongzhongzhongji1"].speed = 1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.55f)
        {
            if (pdkongzhongji == false)
            {
                pdkongzhongji = true;
                zhuangtai.nuqi_nv2 -= 15f;
            }
        }
        else
        {
            pdkongzhongji = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.4f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 1f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.6f && gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 8f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 20f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 5f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 8f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.8f && gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 3f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 4f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 1f)
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
            GetComponent<PersonAnimation_nv2>().movez = 0f;

        }
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji1"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > gameObject.GetComponent<Animation>()["kongzhongzhongji1"].length - 0.15f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (GetComponent<caozuo_nv2>().enabled)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 2.5f;
                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                {
                    Time.timeScale = 0.15f;
                }
            }
            if (dazhongtime > 0.05f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0;
            }
        }
    }

    /// <summary>
    /// Airborne basic attack on kongzhongattack, at 1.18 with a target or 1.1 without, times
    /// buffspeed. It steers for 0.8 seconds, falls at 5 per second for 0.25 seconds, floats up at
    /// 0.5 until 0.55, then falls at 2.5. Landing ends it into jumpluodi.
    /// </summary>
    void kongattack1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhongattack", 0.2f);
        if (GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<Animation>()["kongzhongattack"].speed = 1.18f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongattack"].speed = 1.18f * GetComponent<PersonAnimation_nv2>().buffspeed;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["kongzhongattack"].speed = 1.1f * GetComponent<PersonAnimation_nv2>().buffspeed;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time < 0.8f)
        {
            lookat_nv2();
        }
        huanyuanjiaodu();
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > 0.55f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 2.5f;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongattack"].time < 0.25f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = Time.deltaTime * 0.5f;
        }
        GetComponent<PersonAnimation_nv2>().movez = 0f;
        GetComponent<PersonAnimation_nv2>().movex = 0f;
        // A queued kongattack1, or at the last check a queued attack1, loops the clip back to 0.25
        // seconds rather than 0, skipping the opening. Otherwise the move ends into idle.
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > gameObject.GetComponent<Animation>()["kongzhongattack"].length - 0.3f - fps.ccyanchi)
        {
            if (state_yushe == Hero_Attack_yushe.kongattack1)
            {
                state = Hero_Attack.kongattack1;
                gameObject.GetComponent<Animation>()["kongzhongattack"].time = 0.25f;
                state_yushe = Hero_Attack_yushe.attack0;
            }
        }
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > gameObject.GetComponent<Animation>()["kongzhongattack"].length - 0.1f - fps.ccyanchi)
        {
            if (state_yushe == Hero_Attack_yushe.attack1)
            {
                state = Hero_Attack.kongattack1;
                gameObject.GetComponent<Animation>()["kongzhongattack"].time = 0.25f;
                state_yushe = Hero_Attack_yushe.attack0;
            }
            else
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
        }
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > 0.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > 0.8f)
        {
            attackLockjn = false;
        }
        if (GetComponent<PersonAnimation_nv2>().target_guai != null && guai.chouhen != 0)
        {
            GetComponent<HeadLookController>().enabled = true;
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpluodi;
        }
    }



    /// <summary>
    /// Escape from a hit, started by Update at clip time 0.3. It plays zhengtuo at 1.05, sinks at
    /// 1.2 per second from 0.05 to 0.65 and at 4 from 0.85 to 1.5, and ends into jumpdaiji 0.15
    /// seconds before the end.
    /// </summary>
    void zhengtuo()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        gameObject.GetComponent<Animation>()["zhengtuo"].speed = 1.05f;
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.05f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.65f)
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 1.2f;
        }
        else if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.85f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 1.5f)
        {
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0f;
        }
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.8f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.7f)
        {
            attackLockjn = false;
        }
    }




    /// <summary>
    /// Crouch entry on qianxing_xiadun. It steers for 0.3 seconds and hands over to jianshi2 0.3
    /// seconds before its end.
    /// </summary>
    void jianshi1()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("qianxing_xiadun", 0.2f);
        gameObject.GetComponent<Animation>()["qianxing_xiadun"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (GetComponent<Animation>()["qianxing_xiadun"].time > GetComponent<Animation>()["qianxing_xiadun"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.jianshi2;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun"].time > 1.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun"].time > 1f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Crouch loop on qianxing_xiadun_xunhuan. It moves to jianshi3 once E is released and LTRT is
    /// at or below 0, but only after 1.3 seconds of the clip. Its locks only release after 10 and
    /// 10.9 seconds of clip time.
    /// </summary>
    void jianshi2()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("qianxing_xiadun_xunhuan", 0.2f);
        gameObject.GetComponent<Animation>()["qianxing_xiadun_xunhuan"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun_xunhuan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().attackzhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (!Input.GetKey(KeyCode.E) && GetComponent<Animation>()["qianxing_xiadun_xunhuan"].time > 1.3f && Input.GetAxis("LTRT") <= 0)
        {
            state = Hero_Attack.jianshi3;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun_xunhuan"].time > 10.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_xiadun_xunhuan"].time > 10f)
        {
            attackLockjn = false;
        }
    }
    /// <summary>
    /// Stand-up from the crouch on qianxing_qishen, ending into idle 0.1 seconds before the end.
    /// </summary>
    void jianshi3()
    {

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("qianxing_qishen", 0.2f);
        gameObject.GetComponent<Animation>()["qianxing_qishen"].speed = 1f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;

        GetComponent<PersonAnimation_nv2>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["qianxing_qishen"].time > gameObject.GetComponent<Animation>()["qianxing_qishen"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_qishen"].time > 0.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qianxing_qishen"].time > 0.7f)
        {
            attackLockjn = false;
        }
    }



    void Lookat_Target()
    {
    }
    /// <summary>
    /// Eases roll, then pitch, back toward 0 at 35 degrees per scaled second. It picks the
    /// direction from the side of 0 the Euler angle lies on: 0.1 to 90 counts down, 270 to 359.9
    /// counts up, and 90 to 270 is left alone. Most handlers call it every tick, so a 20-degree
    /// lean left by LookAt or the chase settles in about 0.57 seconds.
    /// </summary>
    void huanyuanjiaodu()
    {
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90f)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35f);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270f)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35f);
        }
        if (transform.eulerAngles.x > 0.1f && transform.eulerAngles.x < 90f)
        {
            transform.eulerAngles -= new Vector3(Time.deltaTime * 35f, 0, 0);
        }
        else if (transform.eulerAngles.x < 359.9f && transform.eulerAngles.x > 270f)
        {
            transform.eulerAngles += new Vector3(Time.deltaTime * 35f, 0, 0);
        }
    }
    /// <summary>
    /// Turning at the start of a move; it does nothing against PKboss. With guai.suoding and a key
    /// or stick direction held, it calls both zhuan and attackzhuan and clears guai.chouhen on the
    /// first tick after a promotion. With no direction held it only calls attackzhuan. Without
    /// guai.suoding it calls zhuan only while a direction is held. An enabled caozuo_nv2ai
    /// component adds an attackzhuan call.
    /// </summary>
    void lookat()
    {
        if (!PKboss)
        {
            if (guai.suoding)
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                {
                    if (GetComponent<caozuo_nv2>().enabled)
                    {
                        // zhuantimepd is exactly 1 only on the first call after a promotion,
                        // because the next line adds time to it.
                        if (zhuantimepd == 1)
                        {
                            guai.chouhen = 0;
                        }
                        zhuantimepd += Time.deltaTime;
                        GetComponent<PersonAnimation_nv2>().zhuan();
                        GetComponent<PersonAnimation_nv2>().attackzhuan();
                    }
                }
                else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                {
                    if (GetComponent<caozuo_nv2>().enabled)
                    {
                        if (zhuantimepd == 1)
                        {
                            guai.chouhen = 0;
                        }
                        zhuantimepd += Time.deltaTime;
                        GetComponent<PersonAnimation_nv2>().zhuan();
                        GetComponent<PersonAnimation_nv2>().attackzhuan();
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().attackzhuan();
                }
            }
            else
            {
                if (GetComponent<caozuo_nv2>().enabled)
                {
                    if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                    {
                        GetComponent<PersonAnimation_nv2>().zhuan();
                    }
                    else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                    {
                        GetComponent<PersonAnimation_nv2>().zhuan();
                    }
                }
            }
            if (GetComponent<caozuo_nv2ai>().enabled)
            {
                GetComponent<PersonAnimation_nv2>().attackzhuan();
            }
        }
    }
    /// <summary>
    /// Variant of lookat used by the directional and air hits. With a direction held it calls
    /// zhuan_nv2. It clears guai.chouhen only when the target's yaw is more than 15 degrees from
    /// facing this character, by the same 180-minus-difference test used for the head look, rather
    /// than on the first tick.
    /// </summary>
    void lookat_nv2()
    {
        if (!PKboss)
        {
            if (guai.suoding)
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                {
                    if (GetComponent<caozuo_nv2>().enabled)
                    {
                        if (guai.chouhen != 0)
                        {
                            if (GetComponent<PersonAnimation_nv2>().target_guai)
                            {
                                if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) > 15)
                                {
                                    guai.chouhen = 0;
                                }
                            }
                        }
                        GetComponent<PersonAnimation_nv2>().zhuan_nv2();
                    }
                }
                else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                {
                    if (GetComponent<caozuo_nv2>().enabled)
                    {
                        if (guai.chouhen != 0)
                        {
                            if (GetComponent<PersonAnimation_nv2>().target_guai)
                            {
                                if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) > 15)
                                {
                                    guai.chouhen = 0;
                                }
                            }
                        }
                        GetComponent<PersonAnimation_nv2>().zhuan_nv2();
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().attackzhuan();
                }
            }
            else
            {
                if (GetComponent<caozuo_nv2>().enabled)
                {
                    if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                    {
                        GetComponent<PersonAnimation_nv2>().zhuan();
                    }
                    else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                    {
                        GetComponent<PersonAnimation_nv2>().zhuan();
                    }
                }
            }
            if (GetComponent<caozuo_nv2ai>().enabled)
            {
                GetComponent<PersonAnimation_nv2>().attackzhuan();
            }
        }
    }
}
