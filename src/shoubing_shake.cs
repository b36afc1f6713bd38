/*
 * Drives controller rumble through InControl. Shake stores a duration and strength in static
 * fields and forces the next tick. Update ticks about 5.8 times a second and turns that state into
 * a Vibrate call scaled by the current weapon, or into a single stop. While vibration is off in
 * settings or a UI is open, Update zeroes the state and stops the device once. Every Shake call
 * writes the same static fields, so the latest call replaces any earlier one.
 */
using UnityEngine;
using InControl;
using ralretix;

/// <summary>
/// 震动
/// </summary>
public class shoubing_shake : MonoBehaviour 
{
    public static float shakeOpen;
    public static float shakeOpen_ruyi;

    static bool onlyright;

    /// <summary>
    /// 1 while the device was last told to vibrate and 0 once it has been stopped, so Update sends
    /// only one stop after shaking ends.
    /// </summary>
    private static int num;//有无震动的方式

    public static InputDevice ccc;

    private float timesb;

    public static float timejiange;

    private static float multiple = 2f;

    private bool shezhipd;
    private bool duihuapd;

    float timeyhyh;

    private bool zhendongshezhi;

    private static bool ruyi_shakepd;//如意手柄震动判断

    private static float multiple_ruyi = 2f;

    private float ruyijiangetime = 1f;

    private int ruyishijian = 1;

    private int ruyibeishu = 1;

    // Use this for initialization
    void Start() 
    {
        ccc = InputManager.ActiveDevice;
    }

    // Update is called once per frame
    void Update()
    {
        if (!UI_SettingDetail.EnableVibrate || zhuangtai.ui)
        {
            shakeOpen = 0;
            multiple = 0;

            // shezhipd latches so Vibrate(0) is sent once per disabled stretch instead of every
            // frame; the else branch clears it when vibration is allowed again.
            if (shezhipd == false)
            {
                shezhipd = true;
                ccc = InputManager.ActiveDevice;
                ccc.Vibrate(0);
            }
        }
        else
        {
            shezhipd = false;
            // The device is read again every frame so rumble follows whichever controller is
            // currently active.
            ccc = InputManager.ActiveDevice;
            // At 60 fps this adds about 0.097 per frame, so a tick fires roughly every 0.17 s (1 /
            // 5.8).
            timejiange += Time.deltaTime * 5.8f;
            if (timejiange >= 1)
            {
                timejiange = 0f;

                if (shakeOpen > 0)
                {
                    if (num == 0)
                    {
                        num = 1;
                    }

                    shakeOpen -= Time.deltaTime * 10.0f * 1.8f;

                    shakeOpen = 0;
                    
                    if (!onlyright)
                    {
                        // Strength scales with the weapon index: Shake with bs 1 gives multiple
                        // 1.1, so weapon 0 rumbles at 0.55, weapon 2 at 0.77, and weapons 3 and 5
                        // or any other index at 0.88.
                        if (zhuangtai.fjwuqi == 0)
                        {
                            ccc.Vibrate(multiple * 0.5f);//单发和手枪的震动强度同手枪
                        }
                        else if (zhuangtai.fjwuqi == 1)
                        {
                            ccc.Vibrate(multiple * 0.6f);
                        }
                        else if (zhuangtai.fjwuqi == 2)
                        {
                            ccc.Vibrate(multiple * 0.7f);//Shotgun拉栓和psg1，2，3的枪械震动强度一致
                        }
                        else if (zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
                        {
                            ccc.Vibrate(multiple * 0.8f);//覆盖冲击枪械和射钉枪
                        }
                        else
                        {
                            ccc.Vibrate(multiple * 0.8f);
                        }
                    }
                    else
                    {
                        // The first motor gets zero and only the second gets strength, for example
                        // 1.1 × 1.8 = 1.98 with bs 1.
                        ccc.Vibrate(0, multiple * 1.8f);
                    }
                }
                else if (num == 1)
                {
                    num = 0;
                    ccc.Vibrate(0);
                }
            }
        }
    }

    public static void Shake(GameObject obj, float time, float bs)
	{
		// The distance filter applies only in networked games and these named scenes; everywhere
		// else every call goes through.
		if (NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" ||
			zhuangtai.cjname == "_GameClient_Game_pestilence" ||
			zhuangtai.cjname == "_GameClient_Game_pk"
			|| zhuangtai.cjname == "sence_zhulindaroubo"
		)
		{
			float distToPlayer = Vector3.SqrMagnitude (obj.transform.position - Camera.main.transform.position);
			// Squared distance is compared with 144 to avoid a square root: an object 13 units
			// from the camera gives 169 and is ignored.
			if (distToPlayer > 12 * 12) {
				return;
			}
		}
	
        // For example, time 0.5 and bs 2 give shakeOpen 0.6 and multiple 2.2.
        shakeOpen = time * 1.2f * 1f;
        multiple = bs * 1.1f;

        shakeOpen_ruyi = time * 1.2f * 1f;
        multiple_ruyi = bs * 1.1f;//如意倍速
        onlyright = false;
        ruyi_shakepd = true;

        // Setting the interval accumulator to 1 makes the next Update tick fire at once instead of
        // waiting up to about 0.17 s.
        timejiange = 1;
    }

    /// <summary>
    /// Works like the three-argument overload, except that onlyright comes from the argument and
    /// selects the second-motor-only branch in Update.
    /// </summary>
    public static void Shake(GameObject obj, float time, float bs,bool only_right)
	{
		if (NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" ||
			zhuangtai.cjname == "_GameClient_Game_pestilence"||
			zhuangtai.cjname == "_GameClient_Game_pk"
			|| zhuangtai.cjname == "sence_zhulindaroubo"
		)
		{
			float distToPlayer = Vector3.SqrMagnitude (obj.transform.position - Camera.main.transform.position);
			if (distToPlayer > 12 * 12) {
				return;
			}
		}

        shakeOpen = time * 1.2f * 1f;
        multiple = bs * 1.1f;

        shakeOpen_ruyi = time * 1.2f * 1f;
        multiple_ruyi = bs * 1.1f;//如意倍速
        onlyright = only_right;
        ruyi_shakepd = true;

        timejiange = 1;
    }
}
