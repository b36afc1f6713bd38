/*
 * Watches for tampering during an arena match and, when it finds some, shows a blocking message
 * whose button returns the player to the lobby. LateUpdate only resets its timers while
 * zhuangtai.ui is set. Otherwise it starts a one-time speed check, checks that nuqipd returns to
 * its maximum, watches opponent life during timed windows, and opens the message once any of the
 * four static cheat flags is set. guanbi clears the UI flags and leaves, and zuobi opens the same
 * message when the speed check reports.
 */
using UnityEngine;
using ralretix;

public class waiguajiance : MonoBehaviour
{
    public static bool wuxianshengming = false;
    public static bool wuxianshixue = false;

    public GameObject fj;

    public static float lifepd;
    public static bool youxijiasu = false;
    public static bool beida = false;
    public static bool youxiwudi = false;
    public static bool wudipd = false;
    public static float nuqipd;


    private bool tckpd; //弹窗判定
    private float wudinewtime = 30f;


    private float timeccc_timeScale;
    private float timeccc_life;
    private float timeccc_nuqi;
    private float timeccc_wudi;
    private bool speedCheckStarted; //判定开关
    private float speedCheckTime;
    private float timeccc_ceng;

    public bool duishoushigua;

    private float life_duiyouold;
    private bool jiancefuzhipd;
    public static int fjwanjia_diaoxuenum;



    // Use this for initialization
    void Start()
    {
        // These flags are static and outlive this component, so each new instance clears them
        // before any check runs.
        wuxianshengming = false;
        wuxianshixue = false;

        youxijiasu = false;
        youxiwudi = false;
        beida = false;
        fjwanjia_diaoxuenum = 0;
        duishoushigua = false;

        lifepd = zhuangtai.lifemax_nan1;
        nuqipd = zhuangtai.nuqimax_nan1;
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (zhuangtai.ui)
        {
            timeccc_timeScale = 0;
            timeccc_life = 0;
            timeccc_nuqi = 0;
            timeccc_wudi = 0;
            wudinewtime = 20;
            jiancefuzhipd = false;
            fjwanjia_diaoxuenum = 0;
            nuqipd = zhuangtai.nuqi_nan1;
            return;
        }

        // The speed check starts once, 22 s after the first non-UI frame. After that the speedCheckStarted
        // flag keeps it from being started or hooked again.
        speedCheckTime += Time.deltaTime;
        if (speedCheckStarted == false)
        {
            if (speedCheckTime > 22)
            {
                speedCheckStarted = true;
                MyAntiCheat.Instance.BeginSpeedCheck(true);
                MyAntiCheat.Instance.Act_OnChecked = () =>
                {
                    zuobi();
                };
            }
        }

        // Clamp nuqipd to the range 0 to nuqimax_nan1 before the refill check below.
        if (nuqipd < 0f)
        {
            nuqipd = 0f;
        }

        if (nuqipd > zhuangtai.nuqimax_nan1)
        {
            nuqipd = zhuangtai.nuqimax_nan1;
        }

        // Time below the maximum accumulates. Past 0.28 s, wuxianshixue is raised if
        // zhuangtai.nuqi_nan1 still equals its maximum; otherwise nuqipd is refilled and the timer
        // restarts. At the maximum, the timer drains at half speed.
        if (nuqipd < zhuangtai.nuqimax_nan1)
        {
            timeccc_nuqi += Time.deltaTime;
            if (timeccc_nuqi > 0.28f)
            {
                if (zhuangtai.nuqi_nan1 == zhuangtai.nuqimax_nan1)
                {
                    wuxianshixue = true;
                }
                else
                {
                    nuqipd = zhuangtai.nuqimax_nan1;
                    timeccc_nuqi = 0f;
                }
            }
        }
        else
        {
            if (timeccc_nuqi > 0f)
            {
                timeccc_nuqi -= Time.deltaTime * 0.5f;
            }
        }




        // The window timer runs 1.18 times faster than game time, so a reset value of 20 expires
        // after about 20 / 1.18 ≈ 16.9 s.
        wudinewtime -= Time.deltaTime * 1.18f;
        if (wudinewtime <= 0)
        {
            // Snapshot the opponent's life once per window, so later frames can tell whether it
            // has changed.
            if (jiancefuzhipd == false)
            {
                jiancefuzhipd = true;
                life_duiyouold = dilaojingsu.life_duiyoubs;
            }
            // More than 10 counted events while opponent life still equals the snapshot marks the
            // opponent and calls Do_OpenDoor on each frame this holds.
            if (fjwanjia_diaoxuenum > 10 && life_duiyouold == dilaojingsu.life_duiyoubs)
            {
                duishoushigua = true;
                NetMgr.Instance.Do_OpenDoor(gameObject);
            }
            // The window restarts at 20 once the count passes 12, or once the timer falls below
            // -20, about 16.9 s of game time after it reached zero.
            if (fjwanjia_diaoxuenum > 12)
            {
                fjwanjia_diaoxuenum = 0;
                jiancefuzhipd = false;
                wudinewtime = 20f;
            }
            if (wudinewtime < -20)
            {
                fjwanjia_diaoxuenum = 0;
                jiancefuzhipd = false;
                wudinewtime = 20f;
            }
        }
        else
        {
            // While the timer is positive the count is held at 0, so only events inside a window
            // are counted.
            fjwanjia_diaoxuenum = 0;
        }


        if (wuxianshengming || wuxianshixue || youxijiasu || youxiwudi)
        {
            // tckpd lets the message open only once per component; zuobi sets it too.
            if (tckpd == false)
            {
                zhuangtai.ui = true;
                tckpd = true;
                MsgBoxMgr.ShowMsg_1or2Btn($"请不要使用修改器进行擂台切磋\n...", true, (n) =>
                {
                    guanbi();
                });
            }
        }





    }

    private void guanbi()
    {
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        ralretix.UI_netGame.OnExitToLobbyButtonPressed();
    }

    public void zuobi()
    {
        zhuangtai.ui = true;
        tckpd = true;
        MsgBoxMgr.ShowMsg_1or2Btn($"请不要使用修改器进行擂台切磋\n...", true, (n) =>
        {
            guanbi();
        });
        
    }

}
