/*
 * Starts a sub-game sequence when an object named fj enters this trigger, or at once when startgo
 * is set. Update fades a black overlay in, and as its alpha passes 1.3 it destroys chufa_destory,
 * raises zhuangtai.QTEpd and zhuangtai.ui, activates juqing and passes the player's position to
 * its powu_juqing component. Until that component reports over, the player is held still with
 * control off and an idle clip picked from the weapon and the shipin flags. When over is set, the
 * QTE flag is lowered, the ui flag is lowered unless Zantingpd is set, shengcheng is shown and
 * player control returns.
 */
using UnityEngine;

//子游戏直接关
public class juqing_chufanew1 : MonoBehaviour {
    /// <summary>
    /// When true, Start begins the sequence at once with the collider disabled and the overlay
    /// alpha already at 1.15.
    /// </summary>
    public bool startgo;
    //剧情黑色
    public Texture2D hei;
    float hei_colora1;
    //FPS主角
    public GameObject fj;
    /// <summary>
    /// fj_obj and fl_obj hold the two player models. Update switches fj between them by
    /// zhuangtai.fjwuqi so component lookups hit the current model.
    /// </summary>
    GameObject fj_obj;
    GameObject fl_obj;
    //4个
    public GameObject juqing;
    public GameObject shengcheng;
    /// <summary>
    /// True from the trigger (or startgo) until powu_juqing reports over. It gates the overlay draw
    /// and all per-frame work in Update.
    /// </summary>
    bool chufapd;
    //触发毁灭
    public GameObject chufa_destory;
    /// <summary>
    /// Opening overlay alpha. It starts just above 0 because Update only grows it while it is
    /// non-zero. After reaching 1.4 it is set to 0 and stays there.
    /// </summary>
    float hei_colora = 0.0001f;
    bool pd=true;
    private void Start()
    {
        // Falls back to the scene object named fj when none is assigned.
        if (fj == null) { fj = GameObject.Find("fj"); }
        //玩家
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            // The object that holds a fangli_model reference counts as fj_obj, with that reference
            // as fl_obj. Otherwise, if it holds fangjin_model, the roles are reversed.
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        // Starting at 1.15 means the alpha passes 1.3 after about 0.13 s at 1.19 per second,
        // instead of about 1.1 s.
        if (startgo) { chufapd = true; gameObject.GetComponent<BoxCollider>().enabled = false; hei_colora = 1.15f; }
    }
    private void OnGUI()
    {
        if (chufapd)
        {
            // Lower GUI depth draws on top, so -100 puts this overlay in front of GUI drawn at
            // higher depths.
            GUI.depth = -100;
            float bili = (Screen.width * 1f / 1920f) * 1f;
            GUI.color = new Color(1, 1, 1, hei_colora);
            // The rectangle is twice the screen width, so the texture covers the whole screen.
            // Alpha above 1 looks the same as 1.
            GUI.DrawTexture(new Rect(0, 0, Screen.width*2, Screen.height), hei);
        }
        if (hei_colora == 0 && pd == false)
        {
            GUI.depth = -100;
            hei_colora1 -= Time.deltaTime * 0.8f;
            GUI.color = new Color(1, 1, 1, hei_colora1);
            GUI.DrawTexture(new Rect(0, 0, Screen.width * 2, Screen.height), hei);
            if (hei_colora1 < -1)
            {
                gameObject.SetActive(false);
                Destroy(gameObject);
            }
        }
    }
    // Update is called once per frame
    void Update () {
        //切换出来
        if (zhuangtai.fjwuqi == 4)
        {
            // fjwuqi 4 selects the fl_obj model and any other value selects fj_obj. This is
            // checked every frame before fj is used.
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
        {
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        if (chufapd)
        {
            //hei变换
            if (hei_colora < 1.4f && hei_colora != 0)
            {
                // From 0.0001 this reaches 1.4 in about 1.18 s. The next frame sets 0, which then
                // keeps failing the non-zero test, so the fade happens once.
                hei_colora += Time.deltaTime * 1.19f;
            }
            else
            {
                hei_colora = 0;
            }
            // This runs after the increment, so even a long frame that jumps past 1.4 still
            // activates the sequence. The activeSelf test keeps it to the first time.
            if (hei_colora > 1.3f && juqing.activeSelf == false)
            {
                if (chufa_destory)
                {
                    Destroy(chufa_destory);
                }
                zhuangtai.QTEpd = true;
                zhuangtai.ui = true;
                juqing.SetActive(true);
                // oldpos is written after SetActive(true), so any Awake or OnEnable on powu_juqing
                // runs before the position is set.
                juqing.GetComponent<powu_juqing>().oldpos = fj.transform.position;
            }

            // Only a grounded player is frozen into an idle pose with control off. In the air the
            // jumpdaiji state is set instead, and the check repeats each frame.
            if (fj.GetComponent<CharacterController>().isGrounded)
            {
                fj.GetComponent<caozuo_nan1>().enabled = false;
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                // Weapon 4 gets the generic daiji clip. Other weapon values go through the
                // shipin-based choice.
                if (zhuangtai.fjwuqi != 4)
                {
                    if (zhuangtai.fjwuqi == 1)
                    {
                        // If every listed shipin flag is 0, the plain idle plays. If only flags
                        // outside the 30, 31 and 32 groups are set, the mm variant plays. If any
                        // 30, 31 or 32 flag is set, the nvjisi variant plays. For example,
                        // shipin22_3 = 1 with all 30 to 32 flags at 0 selects jian_daijimm.
                        if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0
                    && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0
                    && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0
                    && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0
                    && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0
                    && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0
                    && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                        {
                            fj.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
                        }
                        else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                        {
                            // CrossFade without a fade length uses Unity's default of 0.3 s.
                            fj.GetComponent<Animation>().CrossFade("jian_daijimm");
                        }
                        else
                        {
                            fj.GetComponent<Animation>().CrossFade("jian_daijinvjisi", 0.2f);
                            // The clip time is wrapped by hand, so with a 3 s clip a time of 3.2
                            // becomes 0.2. A time between 1.85 and 2 is then set to 2, so 1.9
                            // jumps to 2 and that span is skipped.
                            if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > fj.GetComponent<Animation>()["jian_daijinvjisi"].length)
                            { fj.GetComponent<Animation>()["jian_daijinvjisi"].time -= fj.GetComponent<Animation>()["jian_daijinvjisi"].length; }
                            if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["jian_daijinvjisi"].time < 2f)
                            {
                                fj.GetComponent<Animation>()["jian_daijinvjisi"].time = 2f;
                            }
                        }
                    }
                    else if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
                    {
                        // This is the same three-way choice as for weapon 1, using the beiwuqi
                        // clips. Weapons 0, 2, 3 and 5 reach it.
                        if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0
                    && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0
                    && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0
                    && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0
                    && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0
                    && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0
                    && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                        {
                            fj.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
                        }
                        else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                        {
                            fj.GetComponent<Animation>().CrossFade("beiwuqi_daijimm");
                        }
                        else
                        {
                            fj.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi", 0.2f);
                            if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length)
                            { fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time -= fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length; }
                            if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time < 2f)
                            {
                                fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time = 2f;
                            }
                        }
                    }
                }
                else
                {
                    fj.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                }
            }
            else
            {
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            
            }
            // movez is cleared every frame the sequence runs, whether or not the player is
            // grounded.
            fj.GetComponent<PersonAnimation_nan1>().movez = 0;
            // powu_juqing.over alone ends the sequence; this class has no Escape exit. Once
            // chufapd is false, Update skips all of this work.
            if (juqing.GetComponent<powu_juqing>().over)
            {
                chufapd = false;
                hei_colora1 = 1;
                zhuangtai.QTEpd = false;
                // ui is cleared only when Zantingpd is false; otherwise it stays true.
                if (zhuangtai.Zantingpd == false)
                {
                    zhuangtai.ui = false;
                }
                if (shengcheng)
                {
                    shengcheng.SetActive(true);
                }
                fj.GetComponent<caozuo_nan1>().enabled = true;
            }
        }
        }
    //子游戏直接关
    private void OnTriggerEnter(Collider other) {
        // The match is by GameObject name, so only an object named fj starts the sequence.
        // Disabling the collider makes the trigger fire once.
        if (other.gameObject.name=="fj") {
            chufapd = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
