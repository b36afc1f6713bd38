/*
 * Runs an interaction point that offers a mini-game instantiated from the zhuolaoshuobj prefab.
 * Start finds "fj", works out its two forms and shows a yes/no prompt at once. Update reopens the
 * prompt when the tracked form is within 1.6 units and the right trigger is pressed. The answer
 * passes through nnn and a 0.1 second Invoke of DelayCall into huidiao. huidiao starts the game,
 * and its finish callback restores light, gravity and the shared zhuangtai flags.
 */
using DG.Tweening;
using UnityEngine;
using ralretix;

public class zhuolaoshu : MonoBehaviour
{
    public GameObject zhuolaoshuobj;
    GameObject target;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject diaoluowu_pos;
    public GameObject lightcj;
    private float juli;
    float timejiange;
    private int nnn;

    // Use this for initialization
    void Start()
    {
        if (target == null)
        {//找到人物对象
            target = GameObject.Find("fj");
        }
        // A set fangli_model marks "fj" as fj_obj, and a set fangjin_model marks it as fl_obj.
        // Update chooses between these two forms.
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
            MsgBoxMgr.ShowMsg_1or2Btn("你可以帮我除掉老鼠吗？", false, n => {
                nnn = n;
                Invoke("DelayCall", 0.1f);
            });
        }
        else
        {
            MsgBoxMgr.ShowMsg_1or2Btn("Can you remove the mouse for me?", false, n => {
                nnn = n;
                Invoke("DelayCall", 0.1f);
            });
        }
        // Both flags stay set until huidiao clears them or the game finishes, and Update does
        // nothing in the meantime.
        zhuangtai.ui = true;
        zhuangtai.QTEpd = true;
    }
    /// <summary>
    /// 1 starts the game and 2 declines and clears the flags. Any other value leaves the flags set.
    /// </summary>
    void huidiao(int num)
    {
        if (num == 1)
        {
            if (Item.GetItemCount(10003) > -1)
            {
                lightcj.GetComponent<Light>().enabled = false;
                // Gravity is lowered to -9.81 while the game runs and set back to -29.81 in the
                // finish callback.
                Physics.gravity = new Vector3(0, -9.81f, 0);
                // The UI_GameBase is found among the new instance's children and activated before
                // StartGame. Its callback receives the win flag and the score.
                var hdwgame = Instantiate(zhuolaoshuobj).GetComponentInChildren<UI_GameBase>();
                hdwgame.gameObject.SetActive(true);
                hdwgame.StartGame((win, score) =>
                {
                    print("win:" + win + "score:" + score);
                    zhuangtai.ui = false;
                    zhuangtai.QTEpd = false;
                    lightcj.GetComponent<Light>().enabled = true;
                    Physics.gravity = new Vector3(0, -29.81f, 0);
                    // Only a win resets timejiange, which gives a two-second wait before the next
                    // prompt. After a loss, the prompt can reopen at once.
                    if (win)
                    {
                        timejiange = 0;
                    }
                }, "按A开始游戏");
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少化魂契残页");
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
        // Grows at half of scaled time, so it passes 1 after two seconds. The check also needs
        // timeScale to be exactly 1, so nothing happens while time is slowed or paused.
        timejiange += Time.deltaTime * 0.5f;
        if (Time.timeScale == 1 && timejiange > 1)
        {
            juli = Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position);
            // This compares squared distance: 2.56 is a 1.6 unit radius, inside which the hint
            // shows and the trigger opens the prompt. Between 1.6 and 6.6 units the hint is
            // hidden; further away it is left unchanged.
            if (juli < 40.96f / 16f)
            {
                xuetiao_zhujue.jiaohuui = true;
                if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
                {
                    if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("你可以帮我除掉老鼠吗？", false, n => {
                            nnn = n;
                            Invoke("DelayCall", 0.1f);
                        });
                    }
                    else
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("Can you remove the mouse for me?", false, n => {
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

    /// <summary>
    /// Repeats the StartGame callback's restore steps, including the win-only reset of timejiange.
    /// </summary>
    void OnGameOver(bool win, int score)
    {
        print("win:" + win + "score:" + score);
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        lightcj.GetComponent<Light>().enabled = true;
        Physics.gravity = new Vector3(0, -29.81f, 0);
        if (win)
        {
            timejiange = 0;
        }
    }

    void OnChoiceChinese(int n)
    {
        nnn = n;
        Invoke("DelayCall", 0.1f);
    }
    /// <summary>
    /// Invoked by name, so its name must match the Invoke strings. It forwards the choice saved in
    /// nnn.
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
