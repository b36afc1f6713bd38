/*
 * Runs a one-shot cutscene when an object named fj enters this trigger, or right away when startgo
 * is set. Update fades a black full-screen overlay in and switches on the cutscene camera and the
 * juqing root once the overlay alpha passes 1.3. Meanwhile it holds the player still: control is
 * off, movement is zeroed and an idle clip is chosen from the weapon and the zhuangtai.shipin
 * flags. The cutscene ends on Escape, or once juqing_main's juqingtime passes one second and none
 * of its tu objects are active. Both exits restore maincc.gamenum, tear the cutscene down and
 * re-enable control, and OnGUI then runs a second fade that destroys this object.
 */
using UnityEngine;
using System.Timers;
using UnityEngine.EventSystems;

public class juqing_chufanew : MonoBehaviour {
    /// <summary>
    /// When true, Start begins the cutscene at once instead of waiting for the trigger. The
    /// collider is disabled and the overlay alpha already starts at 1.15.
    /// </summary>
    public bool startgo;
    //剧情黑色
    public Texture2D hei;
    /// <summary>
    /// Alpha of the closing overlay. It is set to 1 when the cutscene ends and lowered in OnGUI
    /// until it passes -1, when this object is destroyed.
    /// </summary>
    float hei_colora1;
    //FPS主角
    public GameObject fj;
    /// <summary>
    /// fj_obj and fl_obj hold the two player models. Update points fj at one of them according to
    /// zhuangtai.fjwuqi, so later GetComponent calls hit the current model.
    /// </summary>
    GameObject fj_obj;
    GameObject fl_obj;
    //4个
    public GameObject juqingcamera;
    public GameObject juqing;
    public GameObject juqingmain;
    public GameObject shengcheng;
    public GameObject destoryobj;
    /// <summary>
    /// True from the trigger (or startgo) until the cutscene ends. It gates the overlay draw and
    /// all per-frame cutscene work in Update.
    /// </summary>
    bool chufapd;
    /// <summary>
    /// Opening overlay alpha. It starts just above 0 because Update only grows it while it is
    /// non-zero. Once it reaches 1.4 it is reset to 0 and stays there, which marks the fade-in as
    /// finished for the Escape check and for OnGUI's closing fade.
    /// </summary>
    float hei_colora = 0.0001f;
    /// <summary>
    /// The closing fade in OnGUI waits for this to be false. Once juqingtime passes 1 it is
    /// recomputed each frame as whether any tu object is still active.
    /// </summary>
    bool pd=true;
    /// <summary>
    /// maincc.gamenum value to restore on exit. The trigger saves the current value; on the startgo
    /// path nothing saves it, so the initial 1 is restored.
    /// </summary>
    int gamenum_old=1;
    private void Start()
    {
        // Falls back to the scene object named fj when none is assigned in the inspector.
        if (fj == null) { fj = GameObject.Find("fj"); }
        //玩家
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            // The object that holds a fangli_model reference counts as the fj_obj model, with that
            // reference as fl_obj. Otherwise, if it holds fangjin_model, it counts as fl_obj and
            // the reference as fj_obj.
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        // Starting at 1.15 shortens the fade. At 1.19 per second the alpha passes 1.3 after about
        // 0.13 s, instead of about 1.1 s from 0.0001.
        if (startgo) { chufapd = true; gameObject.GetComponent<BoxCollider>().enabled = false; hei_colora = 1.15f; }
    }
    private void OnGUI()
    {
        if (chufapd)
        {
            // GUI with a lower depth draws on top, so 100 places this overlay behind most other
            // GUI.
            GUI.depth = 100;
            float bili = (Screen.width * 1f / 1920f) * 1f;
            GUI.color = new Color(1, 1, 1, hei_colora);
            // The rectangle is twice the screen width, so the texture covers the whole screen.
            // Alpha values above 1 look the same as 1.
            GUI.DrawTexture(new Rect(0, 0, Screen.width*2, Screen.height), hei);
        }
        // Closing fade. It runs only after the opening fade has reset hei_colora to 0 and one of
        // the exit paths has cleared pd.
        if (hei_colora == 0 && pd == false)
        {
            // OnGUI runs once per GUI event, which can be several times a frame, so this decrement
            // can apply more than once per frame. Starting from 1, the overlay is invisible below
            // 0 and the object is destroyed after it passes -1, a total drop of 2.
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
            // fjwuqi 4 selects the fl_obj model and every other value selects fj_obj. fj is
            // re-checked each frame so the rest of Update acts on whichever model is current.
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
        //停止剧情
        if (Input.GetKeyDown(KeyCode.Escape) && gameObject.GetComponent<BoxCollider>().enabled == false && chufapd && hei_colora == 0)
        {
            // Escape counts only after the cutscene has started (collider off, chufapd true) and
            // the opening fade has finished (hei_colora back to 0). It does the same teardown as
            // the automatic exit and sets pd false itself so OnGUI starts the closing fade.
            chufapd = false;
            hei_colora1 = 1;
            maincc.gamenum = gamenum_old;
            //隐藏摄像机
            juqingcamera.SetActive(false);
            juqing.SetActive(false);
            // juqing is deactivated before Destroy, so it stops at once even though Unity removes
            // the object only at the end of the frame.
            Destroy(juqing);
            if (shengcheng)
            {
                shengcheng.SetActive(true);
            }
            fj.GetComponent<caozuo_nan1>().enabled = true;
            pd = false;
            zhuangtai.duihuapd = false;
        }
        if (chufapd)
        {
            // gamenum is forced to 4 every frame while the cutscene runs, and the saved value is
            // written back on exit.
            maincc.gamenum = 4;
            //hei变换
            if (hei_colora < 1.4f && hei_colora!=0)
            {
                // At this rate the alpha goes from 0.0001 to 1.4 in about 1.18 s. The next frame
                // the else branch sets it to 0, and 0 keeps failing the non-zero test, so the
                // fade-in never repeats.
                hei_colora += Time.deltaTime * 1.19f;
            }
            else
            {
                hei_colora = 0;
            }
            // This runs after the increment, so a long frame that jumps past both 1.3 and 1.4
            // still activates the cutscene before the reset to 0 on the next frame. The activeSelf
            // test limits activation to the first time.
            if (hei_colora > 1.3f && juqing.activeSelf==false)
            {
                Debug.Log("kaishi");
                juqingcamera.SetActive(true);
                juqing.SetActive(true);
                if (destoryobj)
                {
                    destoryobj.SetActive(false);
                }
            }
            // Only a grounded player is switched to idle with control disabled. In the air the
            // jumpdaiji state is set instead, and the check repeats each frame.
            if (fj.GetComponent<CharacterController>().isGrounded)
            {
                fj.GetComponent<caozuo_nan1>().enabled = false;
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                if (zhuangtai.fjwuqi == 1)
                {
                    // Idle clip choice. If every listed shipin flag is 0, the plain idle plays. If
                    // only flags outside the 30, 31 and 32 groups are set, the mm variant plays.
                    // If any 30, 31 or 32 flag is set, the nvjisi variant plays. For example,
                    // shipin13 = 1 with all 30 to 32 flags at 0 selects jian_daijimm.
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
                        // becomes 0.2. A time between 1.85 and 2 is then pushed to 2, so that span
                        // is skipped; 1.9, for example, jumps to 2.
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
                    // This is the same three-way choice as for weapon 1, using the beiwuqi clips.
                    // Weapon 4 gets no idle clip in this branch.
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
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
            // movez is cleared every frame the cutscene runs, whether or not the player is
            // grounded.
            fj.GetComponent<PersonAnimation_nan1>().movez = 0;
            // The end test starts only after juqingtime exceeds 1, then waits until no element of
            // tu is active. An empty tu array ends the cutscene on the first such frame.
            if (juqingmain.GetComponent<juqing_main>().juqingtime > 1f)
            {
                pd = false;
                for (int i = 0; i < juqingmain.GetComponent<juqing_main>().tu.Length; i++)
                {
                    if (juqingmain.GetComponent<juqing_main>().tu[i].activeSelf)
                    {
                        pd = true;
                    }
                }
                if (pd == false)
                {
                    // Automatic exit. pd is already false here, so OnGUI's closing fade starts on
                    // the next GUI pass.
                    chufapd = false;
                    hei_colora1 = 1;
                    maincc.gamenum = gamenum_old;
                    juqingcamera.SetActive(false);
                    juqing.SetActive(false);
                    Destroy(juqing);
                    if (shengcheng)
                    {
                        shengcheng.SetActive(true);
                    }
                    fj.GetComponent<caozuo_nan1>().enabled = true;
                    zhuangtai.duihuapd = false;
                }
            }
        }
        }
    private void OnTriggerEnter(Collider other) {
        // The match is by GameObject name, so only an object named fj starts the cutscene. The
        // collider is disabled so the trigger fires once, and gamenum is saved before Update
        // starts overwriting it with 4.
        if (other.gameObject.name=="fj") {
            chufapd = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gamenum_old = maincc.gamenum;
            zhuangtai.duihuapd = true;
        }
    }
}
