/*
 * Each frame, this singleton component picks which preview model the camera `Camera_Ren_mirovio`
 * shows, switches its image effects, and opens the main menu on menu, Start, Escape or F1 input.
 * About twice per second it also writes hero stats from the static `zhuangtai` fields into
 * `DataMgr.Instance.HeroProperty`. In the same pass it refreshes weapon-skill flags, rune levels,
 * item counts and equipped-effect counters back into `zhuangtai`. `Start` loads the `_ui_all`
 * scene additively, resolves the two variants of the object named "fj", finds preview children
 * under the camera, and spawns two extra preview models beside `renobj`. `Update` depends on
 * `Start` having resolved `renobj`, `fj_obj` and `fl_obj`. Closing the menu returns through the
 * `guanbi` callback.
 */
using System.Collections.Generic;
using UnityEngine;
using ralretix;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Most state lives in the static `zhuangtai` fields, so this component mainly reads and writes
/// shared values rather than its own fields.
/// </summary>
public class UI_chufa_new : MonoBehaviour {
    /// <summary>
    /// Set in `Awake`, so it stays null until the first instance wakes. If several instances exist,
    /// the last one to run `Awake` wins.
    /// </summary>
    public static UI_chufa_new Instance = null;
    private void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// The preview camera object. Its `Camera` is handed to `UI_Equipment.camHero`, its viewport
    /// rect is changed in `Update`, and its children are searched in `Start` for `renobj` and
    /// `guaiobj`.
    /// </summary>
    public GameObject Camera_Ren_mirovio;
    /// <summary>
    /// Replaced in `Start` by a fresh instance of a Resources prefab, so any value assigned in the
    /// inspector is overwritten.
    /// </summary>
    public GameObject meimeinew;
    public GameObject meimeinew1;
    /// <summary>
    /// Found lazily by name the first time the menu is opened, then reused.
    /// </summary>
    GameObject GameMgrcc;
    /// <summary>
    /// Re-fetched from `DataMgr` on every stat refresh, so it follows `DataMgr` if the property
    /// object is replaced.
    /// </summary>
    HeroProperty zhuangtai_ralretix;
    /// <summary>
    /// Starts as the scene object named "fj". `Update` then keeps it pointing at `fj_obj` or
    /// `fl_obj` according to `zhuangtai.fjwuqi`, and the death check reads its components.
    /// </summary>
    GameObject fj;

    /// <summary>
    /// The two hero variants that `fj` switches between. If the "fj" object has neither model
    /// reference set, both stay null.
    /// </summary>
    GameObject fj_obj;
    GameObject fl_obj;


    /// <summary>
    /// The child named "zhuangbei1new1_ui" under the preview camera. `Start` needs it to place the
    /// spawned models; if no such child is found, it stays null and the placement in `Start`
    /// throws.
    /// </summary>
    GameObject renobj;
    /// <summary>
    /// The child named "guai_obj". It may stay null, which is why `Update` tests it before use.
    /// </summary>
    GameObject guaiobj;

    /// <summary>
    /// Throttle accumulator for the stat refresh. It grows at twice the scaled frame time and is
    /// reset to zero once it exceeds 1.
    /// </summary>
    float jiangepd;

    /// <summary>
    /// Seconds since `Start`, as scaled time. The menu cannot be opened until it reaches 1.58.
    /// </summary>
    public static float uibug;
    /// <summary>
    /// Holds the equipped effect names returned by `UI_ActorInfo.SkillContentDressed` during each
    /// refresh.
    /// </summary>
    List<string> citiao;
    int jingyuanold;
    int canyeold;
    // Use this for initialization
    void Start () {
        // The field is static and keeps its value across scene loads, so it is reset here to
        // restart the menu-open delay.
        uibug = 0;
        // Unity completes the additive load on a later frame, so nothing else in `Start` relies on
        // objects from that scene.
        SceneManager.LoadScene("_ui_all", LoadSceneMode.Additive);

        // The equipment UI renders through this same preview camera.
        ralretix.UI_Equipment.camHero = Camera_Ren_mirovio.GetComponent<Camera>();
        zhuangtai_ralretix = DataMgr.Instance.HeroProperty;

        // Clears the menu and pause flags so a new scene never starts paused or with the menu
        // considered open.
        zhuangtai.ui = false;
        zhuangtai.Zantingpd = false;

        // The cursor is hidden and locked for gameplay.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;

        // `GameObject.Find` returns null when no active object has this name, and the
        // `GetComponent` call below would then throw. An active "fj" carrying `PersonAttack_nan1`
        // is therefore a precondition.
        fj = GameObject.Find("fj");
        // If "fj" has `fangli_model` set, it is itself `fj_obj` and that model is `fl_obj`. If it
        // has `fangjin_model` set, the roles are reversed. The first test wins when both are set.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj=fj;
            fl_obj= fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }

        // `GetComponentsInChildren` without `true` skips inactive children. If several children
        // share the name, the last one found becomes `renobj`.
        zhungbei_ui_daijidh[] Renren= Camera_Ren_mirovio.GetComponentsInChildren< zhungbei_ui_daijidh >();
        for (int i = 0; i < Renren.Length; i++)
        {
            if (Renren[i].name=="zhuangbei1new1_ui")
            {
                renobj =Renren[i].gameObject;
            }
        }

        // The matching child is hidden at startup. `Update` shows it again only in the first-scene
        // mod range 20–39.
        zhuangbei_guai[] guairen = Camera_Ren_mirovio.GetComponentsInChildren<zhuangbei_guai>();
        for (int i = 0; i < guairen.Length; i++)
        {
            if (guairen[i].name == "guai_obj")
            {
                guaiobj = guairen[i].gameObject;
                guaiobj.SetActive(false);
            }
        }

        // Both prefabs are spawned as siblings of `renobj`, at the same local position, with a
        // fixed local rotation. If the prefab path does not resolve, `Resources.Load` yields null
        // and `Instantiate` fails.
        GameObject mei = Resources.Load("juese/XinMeiMei_XiaoLi_N3_zhuangbei") as GameObject;
        meimeinew = Instantiate(mei);
        meimeinew.transform.parent = renobj.transform.parent;
        meimeinew.transform.localPosition = renobj.transform.localPosition;
        meimeinew.transform.localEulerAngles = new Vector3(-2.58f, -185.8f, 0);
        // The scale is enlarged by an offset, not multiplied. For example, a `renobj` scale of
        // (1,1,1) gives (1.2,1.21,1.21).
        meimeinew.transform.localScale = renobj.transform.localScale+new Vector3(0.2f,0.21f,0.21f);

        // The second spawned model uses the same placement as the first, so only one should be
        // active at a time; `Update` enforces that.
        GameObject mei1 = Resources.Load("juese/XinMeiMei_XiaoLi_dudou_zhuangbei") as GameObject;
        meimeinew1 = Instantiate(mei1);
        meimeinew1.transform.parent = renobj.transform.parent;
        meimeinew1.transform.localPosition =renobj.transform.localPosition;
        meimeinew1.transform.localEulerAngles = new Vector3(-2.58f, -185.8f, 0);
        meimeinew1.transform.localScale = renobj.transform.localScale + new Vector3(0.2f, 0.21f, 0.21f);
    }
    /// <summary>
    /// Passed to `NavigateOpen` as the close callback. It clears the flags set when the menu
    /// opened. The pause is lifted only when `hard &lt; 15`, matching the condition under which
    /// opening the menu sets it.
    /// </summary>
    void guanbi()
    {
        zhuangtai.ui = false;
        zhuangtai.duihuapd_net = false;
        if (zhuangtai.hard < 15)
        {
            zhuangtai.Zantingpd = false;
        }
    }

    /// <summary>
    /// Update order matters: model visibility, hero variant, first-scene preview, camera effects,
    /// then the menu check (which reads `fj`), then the throttled stat refresh.
    /// </summary>
    void Update()
    {
        // While the menu is open, exactly one preview is chosen. `renobj` is shown when `meimeipd`
        // is false. Otherwise `meimeinew` is shown if `shipin19 == 1`, or `meimeinew1` if
        // `shipin19_2 == 1`, with `shipin19` checked first.
        if (zhuangtai.ui)
        {
            // Each toggle first checks `activeSelf`, so `SetActive` is only called when the state
            // actually changes.
            if (!zhuangtai.meimeipd)
            {
                if (!renobj.activeSelf)
                    renobj.SetActive(true);
                if (meimeinew.activeSelf)
                    meimeinew.SetActive(false);
                if (meimeinew1.activeSelf)
                    meimeinew1.SetActive(false);
            }
            else
            {
                // If neither flag is 1, both spawned models keep their current state, and only
                // `renobj` is hidden.
                if (zhuangtai.shipin19 == 1)
                {
                    if (!meimeinew.activeSelf)
                        meimeinew.SetActive(true);
                    if (meimeinew1.activeSelf)
                        meimeinew1.SetActive(false);
                }
                else if (zhuangtai.shipin19_2 == 1)
                {
                    if (!meimeinew1.activeSelf)
                        meimeinew1.SetActive(true);
                    if (meimeinew.activeSelf)
                        meimeinew.SetActive(false);
                }
                if (renobj.activeSelf)
                    renobj.SetActive(false);
            }

        }

        // A `fjwuqi` value of 4 selects `fl_obj`; any other value selects `fj_obj`. Because this
        // runs before the death check, that check reads the variant that is currently in use.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
                fj = fl_obj;
        }
        else
        {
            if (fj != fj_obj)
                fj = fj_obj;
        }
        // Only in "_ui_firstScene" does `WorkshopHelp.modKind` pick the preview. Values 0–9 show
        // `renobj`, and values 20–39 show `guaiobj`. Any other value leaves the visibility and the
        // rect unchanged.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "_ui_firstScene")
        {
            if (WorkshopHelp.modKind >= 0 && WorkshopHelp.modKind < 10)
            {
                renobj.SetActive(true);
                if(guaiobj)
                guaiobj.SetActive(false);
                // A rect x of 0.66 starts the viewport two thirds of the way across the screen.
                // The guai branch uses 0.61.
                Camera_Ren_mirovio.GetComponent<Camera>().rect=new Rect(0.66f, 0,1,1);
            }
            else if (WorkshopHelp.modKind >= 20 && WorkshopHelp.modKind < 40)
            {
                renobj.SetActive(false);
                if (guaiobj)
                    guaiobj.SetActive(true);
                Camera_Ren_mirovio.GetComponent<Camera>().rect = new Rect(0.61f, 0, 1, 1);
            }
        }
        // If any listed `shipin` flag equals 1, `Beautify` and `AmplifyOcclusionEffect` are
        // disabled on the preview camera; otherwise they are re-enabled. This is re-evaluated
        // every frame, so the effects follow the flags as they change.
        if (zhuangtai.shipin13 == 1 || zhuangtai.shipin18 == 1 || zhuangtai.shipin25 == 1 || zhuangtai.shipin26 == 1 ||
            zhuangtai.shipin19 == 1 || zhuangtai.shipin19_2 == 1 ||
            zhuangtai.shipin14_1 == 1 || zhuangtai.shipin14_2 == 1 || zhuangtai.shipin14_3 == 1 ||
            zhuangtai.shipin15_1 == 1 || zhuangtai.shipin15_2 == 1 || zhuangtai.shipin15_3 == 1 ||
            zhuangtai.shipin16_1 == 1 || zhuangtai.shipin16_2 == 1 || zhuangtai.shipin16_3 == 1 || zhuangtai.shipin16_4 == 1 ||
            zhuangtai.shipin17_1 == 1 || zhuangtai.shipin17_2 == 1 || zhuangtai.shipin17_3 == 1 || zhuangtai.shipin17_4 == 1 ||
            zhuangtai.shipin22_1 == 1 || zhuangtai.shipin22_2 == 1 || zhuangtai.shipin22_3 == 1 || zhuangtai.shipin22_4 == 1 ||
            zhuangtai.shipin22_5 == 1 || zhuangtai.shipin22_6 == 1 || zhuangtai.shipin22_7 == 1 || zhuangtai.shipin22_8 == 1 ||
            zhuangtai.shipin24_1 == 1 || zhuangtai.shipin24_2 == 1 || zhuangtai.shipin24_3 == 1 ||
            zhuangtai.shipin28_1 == 1 || zhuangtai.shipin28_2 == 1 || zhuangtai.shipin28_3 == 1 ||
            zhuangtai.shipin30_1 == 1 || zhuangtai.shipin30_2 == 1 || zhuangtai.shipin30_3 == 1 || zhuangtai.shipin30_4 == 1 || zhuangtai.shipin30_5 == 1 || zhuangtai.shipin30_6 == 1 ||
            zhuangtai.shipin31_1 == 1 || zhuangtai.shipin31_2 == 1 || zhuangtai.shipin31_3 == 1 || zhuangtai.shipin31_4 == 1 || zhuangtai.shipin31_5 == 1 ||
            zhuangtai.shipin32_1 == 1 || zhuangtai.shipin32_2 == 1 || zhuangtai.shipin32_3 == 1 || zhuangtai.shipin32_4 == 1 || zhuangtai.shipin32_5 == 1 || zhuangtai.shipin32_6 == 1 ||
            zhuangtai.shipin27_1 == 1 || zhuangtai.shipin27_2 == 1)
        {
            // Each effect is optional. A missing component is skipped rather than causing a null
            // access.
            if (Camera_Ren_mirovio.GetComponent<BeautifyEffect.Beautify>())
                Camera_Ren_mirovio.GetComponent<BeautifyEffect.Beautify>().enabled = false;
            if (Camera_Ren_mirovio.GetComponent<AmplifyOcclusionEffect>())
                Camera_Ren_mirovio.GetComponent<AmplifyOcclusionEffect>().enabled = false;
        }
        else
        {
            if (Camera_Ren_mirovio.GetComponent<BeautifyEffect.Beautify>())
                Camera_Ren_mirovio.GetComponent<BeautifyEffect.Beautify>().enabled = true;
            if (Camera_Ren_mirovio.GetComponent<AmplifyOcclusionEffect>())
                Camera_Ren_mirovio.GetComponent<AmplifyOcclusionEffect>().enabled = true;
        }
            // Grows every frame without bound. Only the `< 1.58` test reads it.
            uibug += Time.deltaTime;
        // The empty branch swallows menu input. Since `&&` binds tighter than `||`, it triggers
        // when the hero is in the hit state with `die`, `die1`, `zhanbai1` or `zhanbai2` in an
        // offline game. It also triggers, even online, while `uibug < 1.58`, the menu is open,
        // `duihuapd_net` is set, or `Zantingpd` is set.
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit &&
            fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && !NetMgr.isNetGame ||
            (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit &&
            fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && !NetMgr.isNetGame ||
            (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit &&
            fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 && !NetMgr.isNetGame ||
            (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit &&
            fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 && !NetMgr.isNetGame||
            (uibug < 1.58f || zhuangtai.ui || zhuangtai.duihuapd_net || zhuangtai.Zantingpd)))))
        {
        }
        else 
        if ((ralretix.JoyStickMapping.Instance ? ralretix.JoyStickMapping.Instance.Menu_WasPressed : false) && !zhuangtai.ui ||
            (shoubing_shake.ccc.GetControlByName("Start").WasPressed && !zhuangtai.ui ||
                (Input.GetKeyDown(KeyCode.Escape) && !zhuangtai.ui || Input.GetKeyDown(KeyCode.F1))))
        {
            // Cached after the first lookup. If no "GameMgr" object exists, the `GetComponent`
            // call below throws.
            if (GameMgrcc == null)
            {
                GameMgrcc = GameObject.Find("GameMgr");
            }
            // The menu stack is reset to its root before opening, and `guanbi` is registered to
            // run when the menu closes.
            GameMgrcc.GetComponent<GameMgr>().mainMenu.InitStack_forRoot();
            GameMgrcc.GetComponent<GameMgr>().mainMenu.NavigateOpen(false, guanbi);
            // Setting these flags makes the swallow test above catch later presses, so the menu is
            // not reopened while already open.
            zhuangtai.ui = true;
            zhuangtai.duihuapd_net = true;
            // Pause is applied only on lower `hard` values, offline, and outside that one scene.
            // `guanbi` uses the same `hard < 15` limit to lift it.
            if (zhuangtai.hard < 15 && !NetMgr.isNetGame && zhuangtai.cjname != "sence_zhulindaroubo123")
            {
                zhuangtai.Zantingpd = true;
            }
        }

        // With `deltaTime` = 1/60, the value gains 1/30 per frame, so the block runs roughly every
        // 30 frames (about 0.5 s). Any excess above 1 is dropped. When `Time.timeScale` is 0,
        // `deltaTime` is 0 and the refresh stops.
        jiangepd += Time.deltaTime * 2f;
        if (jiangepd > 1)
        {
            jiangepd = 0;
            zhuangtai_ralretix = DataMgr.Instance.HeroProperty;
            zhuangtai_ralretix.life = zhuangtai.life_nan1;
            zhuangtai_ralretix.lifeMax = zhuangtai.lifemax_nan1;
            zhuangtai_ralretix.angryBar = zhuangtai.nuqi_nan1;
            zhuangtai_ralretix.angryMax = zhuangtai.nuqimax_nan1;
            // The damage formulas read `citiao1`–`citiao5` and `citiao8` before this same pass
            // recounts them at its end, so they use the counts from the previous refresh. A base
            // weapon value of 0 forces the stat to 0 regardless of bonuses.
            if (zhuangtai.zhuwuqi_gongjili != 0)
            {
                // Example: base 50, `gongji_shixue1` 3, `gongji_shixue2` 2 and `citiao1` 2 give
                // 50+3+2+20 = 75. If `shipin3` is nonzero, this later doubles to 150.
                zhuangtai_ralretix.attackDamage1 = zhuangtai.zhuwuqi_gongjili + zhuangtai.gongji_shixue1 + zhuangtai.gongji_shixue2 + zhuangtai.citiao1 * 10;
            }
            else
            {
                zhuangtai_ralretix.attackDamage1 = 0;
            }
            if (zhuangtai.zhuwuqi_gongjiqianli != 0)
            {
                // Same pattern as attack, but each `citiao2` adds 15. For example, base 40 with no
                // rune bonuses and `citiao2` = 1 gives 55.
                zhuangtai_ralretix.criticalDamage1 = zhuangtai.zhuwuqi_gongjiqianli + zhuangtai.gongji_shixue1 + zhuangtai.gongji_shixue2 + zhuangtai.citiao2 * 15;
            }
            else
            {
                zhuangtai_ralretix.criticalDamage1 = 0;
            }
            // `shipin3` doubles both damage values here and zeroes defence further down.
            if (zhuangtai.shipin3 != 0)
            {
                zhuangtai_ralretix.attackDamage1 = zhuangtai_ralretix.attackDamage1 * 2;
                zhuangtai_ralretix.criticalDamage1 = zhuangtai_ralretix.criticalDamage1 * 2;
            }
            if (zhuangtai.zhuwuqi_gongjiqianli_zhuanhualv != 0)
            {
                // Example: base 0.2 with `citiao3` = 2 gives 0.2 + 0.2 = 0.4. Any of the three
                // checks below overrides this with 1. A zero base skips them all and yields 0.
                zhuangtai_ralretix.criticalRating1 = zhuangtai.zhuwuqi_gongjiqianli_zhuanhualv + zhuangtai.citiao3 * 0.1f;
                // Forced to 1 when `citiao4` is set and `life_nan1` is under 30.
                if (zhuangtai.citiao4 != 0 && zhuangtai.life_nan1 < 30)
                {
                    zhuangtai_ralretix.criticalRating1 = 1;
                }
                // Forced to 1 when `citiao5` is set and `PersonHit_nan1.beidahou_time` is under 5.
                if (PersonHit_nan1.beidahou_time < 5 && zhuangtai.citiao5 != 0)
                {
                    zhuangtai_ralretix.criticalRating1 = 1;
                }
                // Forced to 1 when `citiao8` is set and `shijianzanting` is not 1.
                if (zhuangtai.citiao8 != 0 && zhuangtai.shijianzanting != 1)
                {
                    zhuangtai_ralretix.criticalRating1 = 1;
                }
            }
            else
            {
                zhuangtai_ralretix.criticalRating1 = 0;
            }
            // The secondary-weapon stats mirror the primary ones, reading the `fuwuqi_*` bases
            // with the same bonuses, doubling and overrides.
            if (zhuangtai.fuwuqi_gongjili != 0)
            {
                zhuangtai_ralretix.attackDamage2 = zhuangtai.fuwuqi_gongjili + zhuangtai.gongji_shixue1 + zhuangtai.gongji_shixue2 + zhuangtai.citiao1 * 10;
            }
            else
            {
                zhuangtai_ralretix.attackDamage2 = 0;
            }
            if (zhuangtai.fuwuqi_gongjiqianli != 0)
            {
                zhuangtai_ralretix.criticalDamage2 = zhuangtai.fuwuqi_gongjiqianli + zhuangtai.gongji_shixue1 + zhuangtai.gongji_shixue2 + zhuangtai.citiao2 * 15;
            }
            else
            {
                zhuangtai_ralretix.criticalDamage2 = 0;
            }
            if (zhuangtai.shipin3 != 0)
            {
                zhuangtai_ralretix.attackDamage2 = zhuangtai_ralretix.attackDamage2 * 2;
                zhuangtai_ralretix.criticalDamage2 = zhuangtai_ralretix.criticalDamage2 * 2;
            }
            if (zhuangtai.fuwuqi_gongjiqianli_zhuanhualv != 0)
            {
                zhuangtai_ralretix.criticalRating2 = zhuangtai.fuwuqi_gongjiqianli_zhuanhualv + zhuangtai.citiao3 * 0.1f;
                if (zhuangtai.citiao4 != 0 && zhuangtai.life_nan1 < 30)
                {
                    zhuangtai_ralretix.criticalRating2 = 1;
                }
                if (PersonHit_nan1.beidahou_time < 5 && zhuangtai.citiao5 != 0)
                {
                    zhuangtai_ralretix.criticalRating2 = 1;
                }
                if (zhuangtai.citiao8 != 0 && zhuangtai.shijianzanting != 1)
                {
                    zhuangtai_ralretix.criticalRating2 = 1;
                }
            }
            else
            {
                zhuangtai_ralretix.criticalRating2 = 0;
            }
            // Each `citiao18` or `citiao19` point adds 5. In the rating, each `citiao20` point
            // adds 0.05; for example, 3 points add 0.15.
            zhuangtai_ralretix.defence = zhuangtai.zhuangbei_fangyuli + zhuangtai.fangyu_shixue1 + zhuangtai.fangyu_shixue2 + zhuangtai.citiao18*5;
            zhuangtai_ralretix.defenceCritical = zhuangtai.zhuangbei_fangyuqianli + zhuangtai.fangyu_shixue1 + zhuangtai.fangyu_shixue2 + zhuangtai.citiao19*5;
            zhuangtai_ralretix.defenceCriticalRating = zhuangtai.zhuangbei_fangyuqianli_zhuanhualv + zhuangtai.citiao20 * 5 * 0.01f;
            // Only defence and `defenceCritical` are zeroed. `defenceCriticalRating` keeps its
            // computed value.
            if (zhuangtai.shipin3 != 0)
            {
                zhuangtai_ralretix.defence = 0;
                zhuangtai_ralretix.defenceCritical = 0;
            }

            // In "sence_xu" and "sence_zhulindaroubo", every sword flag is forced to 1. Elsewhere,
            // each flag is 1 only if `WeaponSkill` reports the matching ID as learned, and 0
            // otherwise.
            if (zhuangtai.cjname != "sence_xu"&& zhuangtai.cjname != "sence_zhulindaroubo")
            {
                if (WeaponSkill.HasLearned(10001))
                    zhuangtai.jian_putonggongji = 1;
                else
                    zhuangtai.jian_putonggongji = 0;
                if (WeaponSkill.HasLearned(10002))
                    zhuangtai.jian_zhonggongji = 1;
                else
                    zhuangtai.jian_zhonggongji = 0;
                if (WeaponSkill.HasLearned(10003))
                    zhuangtai.jian_zuhe2 = 1;
                else
                    zhuangtai.jian_zuhe2 = 0;
                if (WeaponSkill.HasLearned(10004))
                    zhuangtai.jian_zuhe3 = 1;
                else
                    zhuangtai.jian_zuhe3 = 0;
                if (WeaponSkill.HasLearned(10005))
                    zhuangtai.jian_zuhe4 = 1;
                else
                    zhuangtai.jian_zuhe4 = 0;
                if (WeaponSkill.HasLearned(10006))
                    zhuangtai.jian_zhonggongji_zuhe1 = 1;
                else
                    zhuangtai.jian_zhonggongji_zuhe1 = 0;
                if (WeaponSkill.HasLearned(10007))
                    zhuangtai.jian_zhonggongji_zuhe2 = 1;
                else
                    zhuangtai.jian_zhonggongji_zuhe2 = 0;
                if (WeaponSkill.HasLearned(10008))
                    zhuangtai.jian_kongputonggongji = 1;
                else
                    zhuangtai.jian_kongputonggongji = 0;
                if (WeaponSkill.HasLearned(10009))
                    zhuangtai.jian_kongzhonggongji = 1;
                else
                    zhuangtai.jian_kongzhonggongji = 0;
                if (WeaponSkill.HasLearned(10010))
                    zhuangtai.jian_kongzuhe1 = 1;
                else
                    zhuangtai.jian_kongzuhe1 = 0;
                if (WeaponSkill.HasLearned(10011))
                    zhuangtai.jian_kongxiapi = 1;
                else
                    zhuangtai.jian_kongxiapi = 0;
                if (WeaponSkill.HasLearned(10012))
                    zhuangtai.jian_qinggongjixuli = 1;
                else
                    zhuangtai.jian_qinggongjixuli = 0;
                if (WeaponSkill.HasLearned(10013))
                    zhuangtai.jian_zhonggongjixuli = 1;
                else
                    zhuangtai.jian_zhonggongjixuli = 0;
                if (WeaponSkill.HasLearned(10014))
                    zhuangtai.jian_shanbigongji = 1;
                else
                    zhuangtai.jian_shanbigongji = 0;
                if (WeaponSkill.HasLearned(10015))
                    zhuangtai.jian_fangyufanji = 1;
                else
                    zhuangtai.jian_fangyufanji = 0;
            }
            else
            {
                zhuangtai.jian_putonggongji = 1;
                zhuangtai.jian_zhonggongji = 1;
                zhuangtai.jian_zuhe2 = 1;
                zhuangtai.jian_zuhe3 = 1;
                zhuangtai.jian_zuhe4 = 1;
                zhuangtai.jian_zhonggongji_zuhe1 = 1;
                zhuangtai.jian_zhonggongji_zuhe2 = 1;
                zhuangtai.jian_kongputonggongji = 1;
                zhuangtai.jian_kongzhonggongji = 1;
                zhuangtai.jian_kongzuhe1 = 1;
                zhuangtai.jian_kongxiapi = 1;
                zhuangtai.jian_qinggongjixuli = 1;
                zhuangtai.jian_zhonggongjixuli = 1;
                zhuangtai.jian_shanbigongji = 1;
                zhuangtai.jian_fangyufanji = 1;
            }
            // The qiang flags follow the same scene rule, using IDs 20001–20011.
            if (zhuangtai.cjname != "sence_xu" && zhuangtai.cjname != "sence_zhulindaroubo")
            {
                if (WeaponSkill.HasLearned(20001)) //同上
                    zhuangtai.qiang_putonggongji = 1;
                else
                    zhuangtai.qiang_putonggongji = 0;
                if (WeaponSkill.HasLearned(20002))
                    zhuangtai.qiang_zhonggongji = 1;
                else
                    zhuangtai.qiang_zhonggongji = 0;
                if (WeaponSkill.HasLearned(20003))
                    zhuangtai.qiang_tingdungongji1 = 1;
                else
                    zhuangtai.qiang_tingdungongji1 = 0;
                if (WeaponSkill.HasLearned(20004))
                    zhuangtai.qiang_tingdungongji2 = 1;
                else
                    zhuangtai.qiang_tingdungongji2 = 0;
                if (WeaponSkill.HasLearned(20005))
                    zhuangtai.qiang_tingdungongji3 = 1;
                else
                    zhuangtai.qiang_tingdungongji3 = 0;
                if (WeaponSkill.HasLearned(20006))
                    zhuangtai.qiang_zhonggongji_tingdungongji = 1;
                else
                    zhuangtai.qiang_zhonggongji_tingdungongji = 0;
                if (WeaponSkill.HasLearned(20007))
                    zhuangtai.qiang_kongputonggongji = 1;
                else
                    zhuangtai.qiang_kongputonggongji = 0;
                if (WeaponSkill.HasLearned(20008))
                    zhuangtai.qiang_kongzhonggongji = 1;
                else
                    zhuangtai.qiang_kongzhonggongji = 0;
                if (WeaponSkill.HasLearned(20009))
                    zhuangtai.qiang_kongtingdungongji1 = 1;
                else
                    zhuangtai.qiang_kongtingdungongji1 = 0;
                if (WeaponSkill.HasLearned(20010))
                    zhuangtai.qiang_zhonggongjixuli = 1;
                else
                    zhuangtai.qiang_zhonggongjixuli = 0;
                if (WeaponSkill.HasLearned(20011))
                    zhuangtai.qiang_shanbigongji = 1;
                else
                    zhuangtai.qiang_shanbigongji = 0;
            }
            else
            {
                zhuangtai.qiang_putonggongji = 1;
                zhuangtai.qiang_zhonggongji = 1;
                zhuangtai.qiang_tingdungongji1 = 1;
                zhuangtai.qiang_tingdungongji2 = 1;
                zhuangtai.qiang_tingdungongji3 = 1;
                zhuangtai.qiang_zhonggongji_tingdungongji = 1;
                zhuangtai.qiang_kongputonggongji = 1;
                zhuangtai.qiang_kongzhonggongji = 1;
                zhuangtai.qiang_kongtingdungongji1 = 1;
                zhuangtai.qiang_zhonggongjixuli = 1;
                zhuangtai.qiang_shanbigongji = 1;
            }
            // The dajian flags follow the same scene rule, using IDs 30001–30010.
            if (zhuangtai.cjname != "sence_xu" && zhuangtai.cjname != "sence_zhulindaroubo")
            {
                if (WeaponSkill.HasLearned(30001))
                    zhuangtai.dajian_putonggongji = 1;
                else
                    zhuangtai.dajian_putonggongji = 0;
                if (WeaponSkill.HasLearned(30002))
                    zhuangtai.dajian_zhonggongji = 1;
                else
                    zhuangtai.dajian_zhonggongji = 0;
                if (WeaponSkill.HasLearned(30003))
                    zhuangtai.dajian_zhonggongjixuli = 1;
                else
                    zhuangtai.dajian_zhonggongjixuli = 0;
                if (WeaponSkill.HasLearned(30004))
                    zhuangtai.dajian_zhongduangongji1 = 1;
                else
                    zhuangtai.dajian_zhongduangongji1 = 0;
                if (WeaponSkill.HasLearned(30005))
                    zhuangtai.dajian_zhongduangongji2 = 1;
                else
                    zhuangtai.dajian_zhongduangongji2 = 0;
                if (WeaponSkill.HasLearned(30006))
                    zhuangtai.dajian_zhongduangongji3 = 1;
                else
                    zhuangtai.dajian_zhongduangongji3 = 0;
                if (WeaponSkill.HasLearned(30007))
                    zhuangtai.dajian_kongputonggongji = 1;
                else
                    zhuangtai.dajian_kongputonggongji = 0;
                if (WeaponSkill.HasLearned(30008))
                    zhuangtai.dajian_kongzhonggongji = 1;
                else
                    zhuangtai.dajian_kongzhonggongji = 0;
                if (WeaponSkill.HasLearned(30009))
                    zhuangtai.dajian_kongzhonggongjixuli = 1;
                else
                    zhuangtai.dajian_kongzhonggongjixuli = 0;
                if (WeaponSkill.HasLearned(30010))
                    zhuangtai.dajian_shanbigongji = 1;
                else
                    zhuangtai.dajian_shanbigongji = 0;
            }
            else
            {
                zhuangtai.dajian_putonggongji = 1;
                zhuangtai.dajian_zhonggongji = 1;
                zhuangtai.dajian_zhonggongjixuli = 1;
                zhuangtai.dajian_zhongduangongji1 = 1;
                zhuangtai.dajian_zhongduangongji2 = 1;
                zhuangtai.dajian_zhongduangongji3 = 1;
                zhuangtai.dajian_kongputonggongji = 1;
                zhuangtai.dajian_kongzhonggongji = 1;
                zhuangtai.dajian_kongzhonggongjixuli = 1;
                zhuangtai.dajian_shanbigongji = 1;

            }
            // The quan flags follow the same scene rule, using IDs 40003–40007 and 40010–40012.
            if (zhuangtai.cjname != "sence_xu" && zhuangtai.cjname != "sence_zhulindaroubo")
            {
                if (WeaponSkill.HasLearned(40003))
                    zhuangtai.quan_zuhe4 = 1;
                else
                    zhuangtai.quan_zuhe4 = 0;
                if (WeaponSkill.HasLearned(40004))
                    zhuangtai.quan_zuhe5 = 1;
                else
                    zhuangtai.quan_zuhe5 = 0;
                if (WeaponSkill.HasLearned(40005))
                    zhuangtai.quan_zuhe1 = 1;
                else
                    zhuangtai.quan_zuhe1 = 0;
                if (WeaponSkill.HasLearned(40006))
                    zhuangtai.quan_zuhe2 = 1;
                else
                    zhuangtai.quan_zuhe2 = 0;
                if (WeaponSkill.HasLearned(40007))
                    zhuangtai.quan_zuhe3 = 1;
                else
                    zhuangtai.quan_zuhe3 = 0;
                if (WeaponSkill.HasLearned( 40010))
                    zhuangtai.quan_shanbigongji = 1;
                else
                    zhuangtai.quan_shanbigongji = 0;
                if (WeaponSkill.HasLearned( 40011))
                    zhuangtai.quan_shanbi = 1;
                else
                    zhuangtai.quan_shanbi = 1;
                if (WeaponSkill.HasLearned( 40012))
                    zhuangtai.quan_zhua = 1;
                else
                    zhuangtai.quan_zhua = 0;
            }
            else
            {
                zhuangtai.quan_zuhe4 = 1;
                zhuangtai.quan_zuhe5 = 1;
                zhuangtai.quan_zuhe1 = 1;
                zhuangtai.quan_zuhe2 = 1;
                zhuangtai.quan_zuhe3 = 1;
                zhuangtai.quan_shanbigongji = 1;
                zhuangtai.quan_shanbi = 1;
                zhuangtai.quan_zhua = 1;
            }
            // Rune levels are copied by ID every refresh. Most paired stats read consecutive IDs
            // 10001–10004 for level 1 and 10016–10019 for level 2.
            zhuangtai.shixue_shengming1 = RuneSkill.GetSkillLv(10001);
            zhuangtai.shixue_shengming2 = RuneSkill.GetSkillLv(10016);
            zhuangtai.shixue_gongji1 = RuneSkill.GetSkillLv(10002);
            zhuangtai.shixue_gongji2 = RuneSkill.GetSkillLv(10017);
            zhuangtai.shixue_fangyu1 = RuneSkill.GetSkillLv(10003);
            zhuangtai.shixue_fangyu2 = RuneSkill.GetSkillLv(10018);
            zhuangtai.shixue_nuqi1 = RuneSkill.GetSkillLv(10004);
            zhuangtai.shixue_nuqi2 = RuneSkill.GetSkillLv(10019);

            zhuangtai.shixue_baoqi = RuneSkill.GetSkillLv(10005);
            // These two are set to a fixed 1 instead of being read from `RuneSkill`. The scene and
            // network checks below can still zero `shixue_ansha`.
            zhuangtai.shixue_tiaodao = 1;
            zhuangtai.shixue_gujueyutianpo = RuneSkill.GetSkillLv(10007);
            zhuangtai.shixue_ansha= 1;
            // In the "sence_xinshoujiaoxue" scene, `shixue_powu` is 0 regardless of rune level.
            if (zhuangtai.cjname != "sence_xinshoujiaoxue")
            {
                zhuangtai.shixue_powu= RuneSkill.GetSkillLv(10009);
            }
            else
            {
                zhuangtai.shixue_powu = 0;
            }
            zhuangtai.shixue_pomu = RuneSkill.GetSkillLv(10010);
            // Online, or in "sence_zhulindaroubo", these three are zeroed, overriding the values
            // assigned just above.
            if (NetMgr.isNetGame|| zhuangtai.cjname == "sence_zhulindaroubo")
            {
                zhuangtai.shixue_ansha = 0;
                zhuangtai.shixue_powu = 0;
                zhuangtai.shixue_pomu = 0;
            }
            // "sence_chengzhen3" also zeroes `shixue_powu`; the repeat of "sence_zhulindaroubo"
            // here changes nothing further.
            if (zhuangtai.cjname == "sence_chengzhen3"|| zhuangtai.cjname == "sence_zhulindaroubo")
            {
                zhuangtai.shixue_powu = 0;
            }

            // `shixue_fuhuo` is read by ID, then forced to 0 in "sence_zhulindaroubo".
            zhuangtai.shixue_fuhuo = RuneSkill.GetSkillLv(10011);
            if (zhuangtai.cjname == "sence_zhulindaroubo")
            {
                zhuangtai.shixue_fuhuo = 0;
            }
            zhuangtai.shixue_zhonggongji = RuneSkill.GetSkillLv(10012);
            zhuangtai.shixue_zidanshijian= RuneSkill.GetSkillLv(10013);
            zhuangtai.shixue_fanji = RuneSkill.GetSkillLv(10014);
            zhuangtai.shixue_baozou = RuneSkill.GetSkillLv(10015);
            zhuangtai.shixue_longhou = RuneSkill.GetSkillLv(10020);
            zhuangtai.shixue_sanlianji = RuneSkill.GetSkillLv(10021);
            zhuangtai.shixue_hudun = RuneSkill.GetSkillLv(10022);
            zhuangtai.shixue_fenshen = RuneSkill.GetSkillLv(10023);
            zhuangtai.shixue_taiyangquan= RuneSkill.GetSkillLv(10030);
            zhuangtai.shixue_jiguang= RuneSkill.GetSkillLv(10031);
            zhuangtai.shixue_yunshi = RuneSkill.GetSkillLv(10032);
            zhuangtai.shixue_xishou = RuneSkill.GetSkillLv(10033);
            zhuangtai.shixue_zanting = RuneSkill.GetSkillLv(10034);
            zhuangtai.shixue_feibiao= RuneSkill.GetSkillLv(10025);
            zhuangtai.shixue_daguaizhangnuqi= RuneSkill.GetSkillLv(10026);
            zhuangtai.shixue_zhangnuqi= RuneSkill.GetSkillLv(10027);
            zhuangtai.shixue_zidongshanbi= RuneSkill.GetSkillLv(10035);
            zhuangtai.shixue_zidongshanbi = 0;
            zhuangtai.shixue_fangfanhuixue= RuneSkill.GetSkillLv(10036);
            zhuangtai.shixue_hejiu= RuneSkill.GetSkillLv(10037);
            // Item counts are re-read by ID on every refresh, so `zhuangtai` reflects inventory
            // changes within about half a second.
            zhuangtai.jingyuan = Item.GetItemCount( 10001 );
            zhuangtai.ziyuan_youhengshi = Item.GetItemCount( 10002);
            zhuangtai.ziyuan_Xlx_diaoluo= Item.GetItemCount( 10003);
            zhuangtai.ziyuan_Garrovel_diaoluo = Item.GetItemCount( 10004);
            zhuangtai.ziyuan_Shixue_diaoluo = Item.GetItemCount( 10005 );
            zhuangtai.ziyuan_shengtiekuai = Item.GetItemCount( 10006);
            zhuangtai.ziyuan_suimabu = Item.GetItemCount( 10007);
            zhuangtai.ziyuan_yilongmenyaoshi = Item.GetItemCount( 10008);
            zhuangtai.menyaoshi = Item.GetItemCount( 10009);
            zhuangtai.ziyuan_yumi = Item.GetItemCount( 10010);
            zhuangtai.ziyuan_Zlx_diaoluo = Item.GetItemCount( 10011);
            zhuangtai.ziyuan_Dmy_diaoluo = Item.GetItemCount( 10012);
            zhuangtai.lingxubaoshi = Item.GetItemCount( 10013);
            zhuangtai.jiu = Item.GetItemCount( 10014);

            // All 24 counters are reset before the recount below; without the reset, counts would
            // keep growing on every refresh.
            zhuangtai.citiao1 = 0;
            zhuangtai.citiao2 = 0;
            zhuangtai.citiao3 = 0;
            zhuangtai.citiao4 = 0;
            zhuangtai.citiao5 = 0;
            zhuangtai.citiao6 = 0;
            zhuangtai.citiao7 = 0;
            zhuangtai.citiao8 = 0;
            zhuangtai.citiao9 = 0;
            zhuangtai.citiao10= 0;
            zhuangtai.citiao11 = 0;
            zhuangtai.citiao12 = 0;
            zhuangtai.citiao13 = 0;
            zhuangtai.citiao14 = 0;
            zhuangtai.citiao15 = 0;
            zhuangtai.citiao16 = 0;
            zhuangtai.citiao17 = 0;
            zhuangtai.citiao18 = 0;
            zhuangtai.citiao19 = 0;
            zhuangtai.citiao20 = 0;
            zhuangtai.citiao21 = 0;
            zhuangtai.citiao22= 0;
            zhuangtai.citiao23 = 0;
            zhuangtai.citiao24 = 0;
            // Each entry whose text is "effect1" through "effect24" increments its counter, and
            // other strings are ignored. Duplicates stack: two "effect1" entries give `citiao1` =
            // 2, which adds 20 attack on the next refresh.
            citiao = UI_ActorInfo.SkillContentDressed();
            for (int i = 0; i < citiao.Count; i++)
            {
                if (citiao[i] == "effect1")
                {
                    zhuangtai.citiao1++;
                }
                else if (citiao[i] == "effect2")
                {
                    zhuangtai.citiao2++;
                }
                else if (citiao[i] == "effect3")
                {
                    zhuangtai.citiao3++;
                }
                else if (citiao[i] == "effect4")
                {
                    zhuangtai.citiao4++;
                }
                else if (citiao[i] == "effect5")
                {
                    zhuangtai.citiao5++;
                }
                else if (citiao[i] == "effect6")
                {
                    zhuangtai.citiao6++;
                }
                else if (citiao[i] == "effect7")
                {
                    zhuangtai.citiao7++;
                }
                else if (citiao[i] == "effect8")
                {
                    zhuangtai.citiao8++;
                }
                else if (citiao[i] == "effect9")
                {
                    zhuangtai.citiao9++;
                }
                else if (citiao[i] == "effect10")
                {
                    zhuangtai.citiao10++;
                }
                else if (citiao[i] == "effect11")
                {
                    zhuangtai.citiao11++;
                }
                else if (citiao[i] == "effect12")
                {
                    zhuangtai.citiao12++;
                }
                else if (citiao[i] == "effect13")
                {
                    zhuangtai.citiao13++;
                }
                else if (citiao[i] == "effect14")
                {
                    zhuangtai.citiao14++;
                }
                else if (citiao[i] == "effect15")
                {
                    zhuangtai.citiao15++;
                }
                else if (citiao[i] == "effect16")
                {
                    zhuangtai.citiao16++;
                }
                else if (citiao[i] == "effect17")
                {
                    zhuangtai.citiao17++;
                }
                else if (citiao[i] == "effect18")
                {
                    zhuangtai.citiao18++;
                }
                else if (citiao[i] == "effect19")
                {
                    zhuangtai.citiao19++;
                }
                else if (citiao[i] == "effect20")
                {
                    zhuangtai.citiao20++;
                }
                else if (citiao[i] == "effect21")
                {
                    zhuangtai.citiao21++;
                }
                else if (citiao[i] == "effect22")
                {
                    zhuangtai.citiao22++;
                }
                else if (citiao[i] == "effect23")
                {
                    zhuangtai.citiao23++;
                }
                else if (citiao[i] == "effect24")
                {
                    zhuangtai.citiao24++;
                }
            }

        }
    }
}
