/*
 * Runs an interaction point that offers a paid mini-game to the player character. Start finds the
 * object named "fj", works out which of its two forms it is, and shows a yes/no prompt right away.
 * Once no UI is open, Update measures the squared distance from the active form and reopens the
 * prompt when the player stands close and presses the right trigger. The answer is stored in nnn
 * and reaches huidiao through a 0.1 second Invoke of DelayCall. The shared flags zhuangtai.ui and
 * QTEpd stay set while a prompt or the game is up, and Update does nothing while ui is set.
 */
using DG.Tweening;
using UnityEngine;
using ralretix;

public class taoquan : MonoBehaviour
{
    public GameObject zhuolaoshuobj;
    GameObject target;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject lightcj;
    public GameObject shandian;
    public GameObject cameralcc;
    float far;
    private float juli;
    float timejiange;
    // Use this for initialization
    void Start()
    {
        if (target == null)
        {//找到人物对象
            target = GameObject.Find("fj");
        }
        // The PersonAttack_nan1 reference that is set tells which form "fj" is. A set fangli_model
        // makes it fj_obj, and a set fangjin_model makes it fl_obj.
        if (target.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = target;
            fl_obj = target.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (target.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = target;
            fj_obj = target.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
        {
            MsgBoxMgr.ShowMsg_1or2Btn("是否花费200血灵开始游戏？", false, n =>
            {
                nnn = n;
                Invoke("DelayCall", 0.1f);
            });
        }
        else
        {
            MsgBoxMgr.ShowMsg_1or2Btn("Whether it costs 200 blood to start the game?", false, n =>
            {
                nnn = n;
                Invoke("DelayCall", 0.1f);
            });
        }
        // Setting both flags right after showing the prompt keeps Update idle until huidiao clears
        // them.
        zhuangtai.ui = true;
        zhuangtai.QTEpd = true;
        // The starting far clip distance is kept so it can be restored after the game shrinks it
        // to 58.
        far = cameralcc.GetComponent<Camera>().farClipPlane;
    }
    /// <summary>
    /// Handles the prompt answer: 1 accepts and 2 declines. Any other value leaves both flags set.
    /// </summary>
    void huidiao(int num)
    {
        if (num == 1)
        {
            // A count of at least 200 passes this check.
            if (Item.GetItemCount(10001) >= 200)
            {
                Item.ChangeItemCount(10001, -200, true);
                lightcj.GetComponent<Light>().enabled = false;
                Physics.gravity = new Vector3(0, -29.81f, 0);
                // Gravity, far clip and light are changed before the menu opens. The menu's close
                // callback puts them back and resets timejiange, which gives a fresh two-second
                // wait before the next prompt.
                cameralcc.GetComponent<Camera>().farClipPlane = 58;
                GameMgr.Instance.circleMenu.Open(() =>
                {
                    timejiange = 0;
                    Time.fixedDeltaTime = 0.02f;
                    cameralcc.GetComponent<Camera>().farClipPlane = far;
                    zhuangtai.ui = false;
                    zhuangtai.QTEpd = false;
                    lightcj.GetComponent<Light>().enabled = true;
                    Physics.gravity = new Vector3(0, -29.81f, 0);
                });
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
                zhuangtai.ui = false;
                zhuangtai.QTEpd = false;
            }
        }
        else if (num == 2)
        {
            zhuangtai.ui = false;
            zhuangtai.QTEpd = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (zhuangtai.ui)
        {
            return;
        }
        // When fjwuqi is 4, distance is measured from fl_obj; otherwise it is measured from
        // fj_obj.
        if (zhuangtai.fjwuqi == 4)
        {
            if (target != fl_obj)
            {
                target = fl_obj;
            }
        }
        else
        {
            if (target != fj_obj)
            {
                target = fj_obj;
            }
        }
        // Grows at half of scaled time, so it passes 1 after two seconds of unpaused play. The
        // check also needs timeScale to be exactly 1, so nothing happens while time is slowed or
        // paused.
        timejiange += Time.deltaTime * 0.5f;
        if (Time.timeScale == 1 && timejiange > 1)
        {
            juli = Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position);
            // This compares squared distance. 40.96/16 is 2.56, a radius of 1.6 units, and 43.56
            // is a radius of 6.6. Between 1.6 and 6.6 units the hint is hidden; beyond 6.6 it is
            // left as it was.
            if (juli < 40.96f / 16f)
            {
                xuetiao_zhujue.jiaohuui = true;
                if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
                {
                    if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("是否花费200血灵开始游戏？", false, n =>
                        {
                            nnn = n;
                            Invoke("DelayCall", 0.1f);
                        });
                    }
                    else
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("Whether it costs 200 blood to start the game?", false, n =>
                        {
                            nnn = n;
                            Invoke("DelayCall", 0.1f);
                        });
                    }
                    zhuangtai.ui = true;
                    zhuangtai.QTEpd = true;
                }
            }
            else if (juli < 43.56f)
            {
                xuetiao_zhujue.jiaohuui = false;
            }
        }
    }
    int nnn;
    /// <summary>
    /// Restores the same state as the circle menu's close callback in huidiao.
    /// </summary>
    void ResetAfterGame()
    {
        timejiange = 0;
        Time.fixedDeltaTime = 0.02f;
        cameralcc.GetComponent<Camera>().farClipPlane = far;
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        lightcj.GetComponent<Light>().enabled = true;
        Physics.gravity = new Vector3(0, -29.81f, 0);
    }
    void OnChoiceChinese(int n)
    {
        nnn = n;
        Invoke("DelayCall", 0.1f);
    }
    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the delayed answer. It reads nnn as
    /// stored by the prompt callback.
    /// </summary>
    void DelayCall()
    {
        huidiao(nnn);
    }
    void OnChoiceEnglish(int n)
    {
        nnn = n;
        Invoke("DelayCall", 0.1f);
    }
}
