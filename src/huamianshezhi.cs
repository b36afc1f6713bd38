/*
 * Runs a full-screen options panel drawn with Unity's immediate-mode GUI, where the player steps
 * through items numbered 1 to 9 and edits local working copies of settings held in the static
 * zhuangtai fields. Start seeds those copies from zhuangtai, OnGUI draws each item with a
 * highlight frame on the one selected by num, and Update turns keyboard and gamepad input into
 * selection moves, value steps and toggles. Save writes the copies back to zhuangtai, stores some
 * of them in PlayerPrefs and applies screen resolution. Leaving through Escape or item 8 saves
 * first, item 9 discards edits instead, and both paths reactivate xitongcaidan and deactivate this
 * object.
 */
using UnityEngine;

/*******************************/
//
//  功能： UI
//
/*******************************/
public class huamianshezhi : MonoBehaviour
{
    public Texture2D heibian, hmsz, fbltexture;
    /// <summary>
    /// Per-entry offsets for the drop-down list, sized in Start to the count of Screen.resolutions
    /// and animated in Update.
    /// </summary>
    private float[] Ypos;
    /// <summary>
    /// While showDropdownButtons1 is true, OnGUI hides every toggle and scrollbar and Update runs
    /// the drop animation; showDropButtonsUP1 asks for the list to close.
    /// </summary>
    private bool showDropdownButtons1, showDropButtonsUP1;
    private Resolution[] resolutions;
    public GUIStyle fblstyle;
    public Texture2D quanpingtexture, yinyuetexture, yinxiaotexture, wuxiaotexture, juqinggoodtexture, liangdutexture;
    public GUIStyle savestyle;
    public Texture2D savetexture;//菜单按钮
    public GUIStyle exitstyle;
    public Texture2D exittexture;//返回话面
    public Texture2D jiaodian;//选择框
    private GameObject huichemuisc;//回车声音
    private GameObject escmuisc;//esc声音
    /// <summary>
    /// Screen size captured in Start; Save reuses it when only the fullscreen flag changes, so that
    /// change keeps this size.
    /// </summary>
    private int oldwidth, oldheight;//老分辨率
    /// <summary>
    /// UI scale set each OnGUI as screen width over 1920; every offset and size is multiplied by
    /// it.
    /// </summary>
    private float bs;//UI适配
    /// <summary>
    /// Seconds Up or Down has been held since the last press; past 0.6 the selection starts
    /// auto-repeating.
    /// </summary>
    private float timekey;//长按时间

    //手柄
    private float shoubing_antime;
    private bool shoubing_xia, shoubing_shang, shoubing_zuo, shoubing_you;

    //------------------
    private float dropSpeed = 600f;//下拉速度
    private float horizRatio = 1f, vertRatio = 1f;//宽比例，高比例
    private float fblx = 50f, fbly = 40f;//分辨率列表

    //设置参数
    private bool quanpingboolold = true, quanpingbool = true; //全屏选项
    /// <summary>
    /// Music and effects volumes are held here as 0–10 steps; Start replaces these defaults with
    /// the zhuangtai values times 10.
    /// </summary>
    private float yinyueold = 5f, yinyue = 1f; //背景音乐

    private float yinxiaoold = 5f, yinxiao = 5f; //音效
    private bool wuboolold = true, wubool = true; //无障碍辅助
    private bool shipingoodold = true, shipingood = true; //剧情状态
    /// <summary>
    /// Brightness is kept unscaled in the range 3 to 7.5, moved in 0.5 steps.
    /// </summary>
    private float liangduold = 5f, liangdu = 5f; //亮度

    /// <summary>
    /// Selected item: 1 brightness, 3 story toggle, 4 fullscreen, 5 music, 6 effects, 7
    /// shipingood's neighbour wubool, 8 save, 9 back; 2 matches no branch in OnGUI or Update.
    /// </summary>
    public int num = 1;//上下按键

    /// <summary>
    /// Menu object that is reactivated whenever this panel closes.
    /// </summary>
    public GameObject xitongcaidan;//设置UI菜单
    public GameObject tanchukuang;//弹出框

    /// <summary>
    /// Has to run before the first OnGUI or Update, since both use the audio objects, the Ypos
    /// array and the seeded working copies.
    /// </summary>
    void Start()
    {
        juqinggoodtexture = Resources.Load("ui/juqinggood") as Texture2D;
        //声音回车
        huichemuisc = GameObject.Find("huiche_muisc");
        //声音  esc
        escmuisc = GameObject.Find("esc_muisc");

        resolutions = Screen.resolutions;
        // One slot per supported resolution, all starting at 0, so the animation loop in Update
        // works for any count, including none.
        Ypos = new float[resolutions.Length];

        oldwidth = Screen.width;
        oldheight = Screen.height;

        // Records the current fullscreen state in zhuangtai so that Save only calls SetResolution
        // when the player actually flips it.
        if (!Screen.fullScreen)
        {
            zhuangtai.quanping = false;
        }
        else
        {
            zhuangtai.quanping = true;
        }

        quanpingbool = zhuangtai.quanping;
        // Stored volumes are 0–1 fractions; times 10 they map onto the 0–10 scrollbars, e.g. 0.7
        // becomes 7, and Save multiplies by 0.1 again.
        yinyue = zhuangtai.yinyue * 10;
        yinxiao = zhuangtai.yinxiao * 10;
        wubool = zhuangtai.zimu;
        shipingood = zhuangtai.shipingood;
        liangdu = zhuangtai.liangdu;
    }


    /// <summary>
    /// UI  显示
    /// </summary>
    void OnGUI()
    {
        // Multiplying by 1f first forces float division; at 1280 wide bs is about 0.667, so an
        // offset of 620 becomes about 413 pixels, and heights scale by width too.
        bs = 1f * Screen.width / 1920 * 1f;
        // Draw order sets layering in OnGUI: heibian fills the screen first and hmsz is drawn over
        // it.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heibian);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hmsz);

        //------------------------------------------------
        //选择框
        if (num == 4)
        {
            // Right-column items sit at screen centre plus 345·bs minus half the texture width
            // (−275 + 620), at 1920 wide 1305 − w/2; each frame is drawn 5·bs above its label.
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 130f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 130f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        GUI.Label(new Rect(Screen.width / 2 - quanpingtexture.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 125f * bs, quanpingtexture.width * bs, quanpingtexture.height * bs), quanpingtexture);
        if (!showDropdownButtons1)
        {
            // Clicking the toggle changes quanpingbool directly; Enter on item 4 flips the same
            // field in Update.
            quanpingbool = GUI.Toggle(new Rect(Screen.width / 2 - quanpingtexture.width * bs * 0.5f - 95f * bs + 620 * bs, Screen.height / 2 - 110f * bs, 100f * bs, 30f * bs), quanpingbool, " ");
        }
        if (num == 5)
        {
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 70f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 70f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        GUI.Label(new Rect(Screen.width / 2 - yinyuetexture.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 65f * bs, yinyuetexture.width * bs, yinyuetexture.height * bs), yinyuetexture);
        if (!showDropdownButtons1)
        {
            // Thumb size 1 over a 0–10 range, matching the whole-step changes made by the arrow
            // keys and stick in Update.
            yinyue = GUI.HorizontalScrollbar(new Rect(Screen.width / 2 - yinyuetexture.width * bs * 0.5f - 115f * bs + 620 * bs, Screen.height / 2 - 49f * bs, 200f * bs, 30f * bs), yinyue, 1f, 0, 10);
        }

        //----------------------------------------------------

        if (num == 6)
        {
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 10f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 10f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        GUI.Label(new Rect(Screen.width / 2 - yinxiaotexture.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 5f * bs, yinxiaotexture.width * bs, yinxiaotexture.height * bs), yinxiaotexture);
        if (!showDropdownButtons1)
        {
            yinxiao = GUI.HorizontalScrollbar(new Rect(Screen.width / 2 - yinxiaotexture.width * bs * 0.5f - 115f * bs + 620 * bs, Screen.height / 2 + 13f * bs, 200f * bs, 30f * bs), yinxiao, 1f, 0f, 10f);
        }

        //---------------------------------------------------

        if (num == 7)
        {
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 + 50f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 + 50f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        GUI.Label(new Rect(Screen.width / 2 - wuxiaotexture.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 + 55f * bs, wuxiaotexture.width * bs, wuxiaotexture.height * bs), wuxiaotexture);
        if (!showDropdownButtons1)
        {
            wubool = GUI.Toggle(new Rect(Screen.width / 2 - quanpingtexture.width * bs * 0.5f - 35f * bs + 620 * bs, Screen.height / 2 + 70f * bs, 100f * bs, 30f * bs), wubool, " ");
        }

        //------------------------------
        if (num == 1)
        {
            // Brightness is the only item in the left column, placed relative to centre minus
            // 470·bs.
            GUI.Label(new Rect(Screen.width / 2 + 75f * bs - 545 * bs, Screen.height / 2 - 190f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 + 75f * bs - 545 * bs, Screen.height / 2 - 190f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        GUI.Label(new Rect(Screen.width / 2 + 55f * bs - 545 * bs, Screen.height / 2 - 185f * bs, yinyuetexture.width * bs, yinyuetexture.height * bs), liangdutexture);
        if (!showDropdownButtons1)
        {
            // Range 3 to 7.5 with a 0.5 thumb, the same bounds the keyboard and stick clamp to.
            liangdu = GUI.HorizontalScrollbar(new Rect(Screen.width / 2 + 215f * bs - 545 * bs, Screen.height / 2 - 170f * bs, 200f * bs, 30f * bs), liangdu, 0.5f, 3f, 7.5f);
        }

        //---------------------------------

        if (num == 8)
        {
            // The selected Save button swaps to its style's hover background, in the same rect
            // drawn at 1.1 times texture size.
            GUI.DrawTexture(new Rect(Screen.width / 2 - savetexture.width * bs * 0.5f - 305f * bs, Screen.height / 2 + 155f * bs, savetexture.width * 1.1f * bs, savetexture.height * bs * 1.1f), savestyle.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 2 - savetexture.width * bs * 0.5f - 305f * bs, Screen.height / 2 + 155f * bs, savetexture.width * 1.1f * bs, savetexture.height * bs * 1.1f), savetexture);
        }


        if (num == 9)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2 - exittexture.width * bs * 0.5f + 415f * bs, Screen.height / 2 + 155f * bs, exittexture.width * 1.1f * bs, exittexture.height * bs * 1.1f), exitstyle.hover.background);
        }
        else
        {
            GUI.DrawTexture(new Rect(Screen.width / 2 - exittexture.width * bs * 0.5f + 415f * bs, Screen.height / 2 + 155f * bs, exittexture.width * 1.1f * bs, exittexture.height * bs * 1.1f), exittexture);
        }

        //剧情状态
        if (num == 3)
        {
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 190f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
            GUI.Label(new Rect(Screen.width / 2 - jiaodian.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 190f * bs, jiaodian.width * bs, jiaodian.height * bs), jiaodian);
        }
        // Uses the width and height of wuxiaotexture for the rect but draws juqinggoodtexture,
        // loaded from Resources in Start.
        GUI.Label(new Rect(Screen.width / 2 - wuxiaotexture.width * bs * 0.5f - 275f * bs + 620 * bs, Screen.height / 2 - 190f * bs, wuxiaotexture.width * bs, wuxiaotexture.height * bs), juqinggoodtexture);
        if (!showDropdownButtons1)
        {
            // Story toggle, also flipped by Enter on item 3.
            shipingood = GUI.Toggle(new Rect(Screen.width / 2 - quanpingtexture.width * bs * 0.5f - 35f * bs + 620 * bs, Screen.height / 2 - 177f * bs, 100f * bs, 30f * bs), shipingood, " ");
        }
    }

    /// <summary>
    /// Sections run in a fixed order each frame: leave or confirm, left and right, drop animation,
    /// up and down, held keys, then the gamepad stick.
    /// </summary>
    private void Update()
    {
        //按鍵
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton7) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.B_WasPressed))
        {
            //声音
            escmuisc.GetComponent<AudioSource>().time = 0.3f;
            // Effects volume from zhuangtai (0–1) sets the click volume, so unsaved slider edits
            // do not affect it.
            escmuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            escmuisc.GetComponent<AudioSource>().Play();
            // Escape saves before closing, so leaving this way keeps every edit.
            Save();
            xitongcaidan.SetActive(true);
            // Deactivating stops later frames, but the rest of this Update still runs to the end.
            this.gameObject.SetActive(false);
        }

        //-------------确定
        if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
        {
            //声音
            huichemuisc.GetComponent<AudioSource>().time = 0.05f;
            huichemuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            huichemuisc.GetComponent<AudioSource>().Play();
            //剧情状态
            if (num == 3)
            {
                // Enter on items 3, 4 and 7 inverts the matching toggle; it is not applied until
                // Save.
                if (shipingood) { shipingood = false; }
                else { shipingood = true; }
            }
            //全屏
            else if (num == 4)
            {
                if (quanpingbool) { quanpingbool = false; }
                else { quanpingbool = true; }
            }
            else if (num == 7)
            {
                if (wubool) { wubool = false; }
                else { wubool = true; }
            }
            //存储
            else if (num == 8)
            {
                // Item 8 saves and closes, the same as Escape.
                Save();
                xitongcaidan.SetActive(true);
                this.gameObject.SetActive(false);
            }
            //返回请求主菜单
            else if (num == 9)
            {
                // Item 9 throws away edits by reloading the working copies from zhuangtai, so the
                // next opening shows the last saved values.
                quanpingbool = zhuangtai.quanping;
                yinyue = zhuangtai.yinyue * 10;
                yinxiao = zhuangtai.yinxiao * 10;
                wubool = zhuangtai.zimu;
                shipingood = zhuangtai.shipingood;
                liangdu = zhuangtai.liangdu;
                // Calls chushihua on the huamianshezhi_gaoji component on this same object before
                // closing.
                this.gameObject.GetComponent<huamianshezhi_gaoji>().chushihua();
                xitongcaidan.SetActive(true);
                this.gameObject.SetActive(false);
            }
        }


        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
        {
            //声音
            huichemuisc.GetComponent<AudioSource>().time = 0.05f;
            huichemuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            huichemuisc.GetComponent<AudioSource>().Play();
            // Left on item 5 drops one step; the else branch pins the value at 0 once it is
            // already at or below 0.
            if (num == 5)
            {
                if (yinyue > 0)
                {
                    yinyue -= 1;
                }
                else
                {
                    yinyue = 0;
                }
            }
            else if (num == 6)
            {
                if (yinxiao > 0)
                {
                    yinxiao -= 1;
                }
                else
                {
                    yinxiao = 0;
                }
            }
            else if (num == 1)
            {
                // Brightness steps down by 0.5 and stops at 3, e.g. 3.5 goes to 3, and pressing
                // again keeps 3.
                if (liangdu > 3f)
                {
                    liangdu -= 0.5f;
                }
                else
                {
                    liangdu = 3f;
                }
            }
        }

        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
        {
            //声音
            huichemuisc.GetComponent<AudioSource>().time = 0.05f;
            huichemuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            huichemuisc.GetComponent<AudioSource>().Play();
            if (num == 5)
            {
                // Right mirrors Left with ceilings of 10 for volumes and 7.5 for brightness.
                if (yinyue < 10)
                {
                    yinyue += 1;
                }
                else
                {
                    yinyue = 10;
                }
            }
            else if (num == 6)
            {
                if (yinxiao < 10)
                {
                    yinxiao += 1;
                }
                else
                {
                    yinxiao = 10;
                }
            }
            else if (num == 1)
            {
                if (liangdu < 7.5f)
                {
                    liangdu += 0.5f;
                }
                else
                {
                    liangdu = 7.5f;
                }
            }
        }

        // Each slot slides toward its own rest position (i+1)·26·bs; at bs 1 slot 2 stops at 78,
        // and at 600 px/s it takes about 0.13 s to get there.
        if (showDropdownButtons1)
        {
            for (int i = 0; i < Ypos.Length; i++)
            {
                Ypos[i] += Time.deltaTime * dropSpeed;
                if (Ypos[i] >= ((i + 1) * 26 * bs))
                {
                    Ypos[i] = ((i + 1) * 26 * bs);
                }
            }
            // Closing pulls each slot back by one frame's distance and sets any slot still at or
            // above 0 to 0, then clears both flags in the same frame.
            if (showDropButtonsUP1)
            {
                for (int i = 0; i < Ypos.Length; i++)
                {
                    Ypos[i] -= Time.deltaTime * dropSpeed;
                }
                for (int i = 0; i < Ypos.Length; i++)
                {
                    if (Ypos[i] >= 0)
                    {
                        Ypos[i] = 0f;
                    }
                }
                showDropButtonsUP1 = false;
                showDropdownButtons1 = false;
            }
        }

        //-------向下---
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S))
        {
            //声音
            huichemuisc.GetComponent<AudioSource>().time = 0.05f;
            huichemuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            huichemuisc.GetComponent<AudioSource>().Play();
            // Down wraps from 9 to 1 and Up from 1 to 9 on a fresh press; timekey is reset so a
            // new hold starts its 0.6 s delay from zero.
            if (num < 9)
            {
                num++;
            }
            else
            {
                num = 1;
            }
            timekey = 0;
        }
        //向上
        else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W))
        {
            //声音
            huichemuisc.GetComponent<AudioSource>().time = 0.05f;
            huichemuisc.GetComponent<AudioSource>().volume = 1f * zhuangtai.yinxiao;
            huichemuisc.GetComponent<AudioSource>().Play();
            if (num > 1)
            {
                num--;
            }
            else
            {
                num = 9;
            }
            timekey = 0;
        }

        //长按加速
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
        {
            // After 0.6 s held, num moves one item every frame without wrapping, stopping at 9 or
            // 1.
            timekey += Time.deltaTime;
            if (timekey > 0.6f)
            {
                if (num < 9)
                {
                    num++;
                }
            }
        }
        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
        {
            timekey += Time.deltaTime;
            if (timekey > 0.6f)
            {
                if (num > 1)
                {
                    num--;
                }
            }
        }
        //手柄部分
        if (Input.GetAxis("Vertical") == -1)
        {
            // The flags are set only when the axis sits exactly at −1 or 1 and stay set until both
            // axes return to 0.
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1)
        {
            shoubing_shang = true;
        }
        // Horizontal flags feed the left/right value changes below, separate from the vertical
        // selection flags.
        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_you = true;
        }
        //复原
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            // Both axes centred re-arms the latch by clearing the flags and zeroing
            // shoubing_antime.
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }

        // Stick down advances num with the same wrap as the Down key; adding zhuangtai.time_ui
        // makes shoubing_antime nonzero, so while time_ui is nonzero one push gives one step until
        // the stick is centred.
        if (shoubing_xia && shoubing_antime == 0)
        {
            shoubing_antime += zhuangtai.time_ui;
            if (num < 9)
            {
                num++;
            }
            else
            {
                num = 1;
            }
        }
        else if (shoubing_shang && shoubing_antime == 0)
        {
            shoubing_antime += zhuangtai.time_ui;
            if (num > 1)
            {
                num--;
            }
            else
            {
                num = 9;
            }
        }

        //----------左
        if (shoubing_zuo && shoubing_antime == 0)
        {
            // Shares the latch with vertical moves, so a diagonal push that already moved the
            // selection does not also change a value in that frame.
            shoubing_antime += zhuangtai.time_ui;
            if (num == 5)
            {
                if (yinyue > 0)
                {
                    yinyue -= 1;
                }
                else
                {
                    yinyue = 0;
                }
            }
            else if (num == 6)
            {
                if (yinxiao > 0)
                {
                    yinxiao -= 1;
                }
                else
                {
                    yinxiao = 0;
                }
            }
            else if (num == 1)
            {
                if (liangdu > 3f)
                {
                    liangdu -= 0.5f;
                }
                else
                {
                    liangdu = 3f;
                }
            }
        }
        else if (shoubing_you && shoubing_antime == 0)
        {
            // Stick right applies the same ceilings as the Right key: 10 for volumes and 7.5 for
            // brightness.
            shoubing_antime += zhuangtai.time_ui;
            if (num == 5)
            {
                if (yinyue < 10)
                {
                    yinyue += 1;
                }
                else
                {
                    yinyue = 10;
                }
            }
            else if (num == 6)
            {
                if (yinxiao < 10)
                {
                    yinxiao += 1;
                }
                else
                {
                    yinxiao = 10;
                }
            }
            else if (num == 1)
            {
                if (liangdu < 7.5f)
                {
                    liangdu += 0.5f;
                }
                else
                {
                    liangdu = 7.5f;
                }
            }
        }

    }

    /// <summary>
    /// 确定执行
    /// </summary>
    void Save()
    {
        //剧情开头
        zhuangtai.shipingood = shipingood;
        // The story and wubool flags are written to PlayerPrefs as the strings "true" or "false";
        // volumes and brightness are only written to zhuangtai here.
        if (zhuangtai.shipingood)
        {
            PlayerPrefs.SetString("shipingood", "true");
        }
        else
        {
            PlayerPrefs.SetString("shipingood", "false");
        }

        //全屏
        if (zhuangtai.quanping != quanpingbool)
        {
            // Uses the size recorded in Start, so toggling fullscreen does not change the
            // resolution on its own.
            Screen.SetResolution(oldwidth, oldheight, quanpingbool);
            zhuangtai.quanping = quanpingbool;
        }

        //音量
        zhuangtai.yinyue = yinyue * 0.1f;
        // Scales the 0–10 steps back to 0–1 fractions, e.g. 8 becomes 0.8.
        zhuangtai.yinxiao = yinxiao * 0.1f;
        //辅助
        zhuangtai.zimu = wubool;
        if (zhuangtai.zimu)
        {
            PlayerPrefs.SetString("zimu", "true");
        }
        else
        {
            PlayerPrefs.SetString("zimu", "false");
        }

        //亮度
        zhuangtai.liangdu = liangdu;

        //画幅
        //----------------------------------------
        if (huamianshezhi_gaoji.huazhi == "最快")
        {
            // The quality preset chosen through huamianshezhi_gaoji.huazhi sets zhuangtai.shezhi
            // from 0 to 5, and its SetResolution call comes after the fullscreen one above; this
            // fastest preset forces 1024×768 windowed whatever fullscreen says.
            zhuangtai.shezhi = 0;
            Screen.SetResolution(1024, 768, false);
            zhuangtai.liangdu = liangdu;
        }
        else if (huamianshezhi_gaoji.huazhi == "快")
        {
            zhuangtai.shezhi = 1;
            // 1280×720 windowed is applied only when zhuangtai.zhichi1280 is set; otherwise the
            // resolution is left as it is.
            if (zhuangtai.zhichi1280)
            {
                Screen.SetResolution(1280, 720, false);
            }
            zhuangtai.liangdu = liangdu;
        }
        else if (huamianshezhi_gaoji.huazhi == "普通")
        {
            // Same size as the previous preset, but here the fullscreen choice is kept.
            zhuangtai.shezhi = 2;
            if (zhuangtai.zhichi1280)
            {
                Screen.SetResolution(1280, 720, quanpingbool);
            }
            zhuangtai.liangdu = liangdu;
        }
        else if (huamianshezhi_gaoji.huazhi == "优良的")
        {
            zhuangtai.shezhi = 3;
            // The top three presets restore zhuangtai.oldscreenwidth and oldscreenheight with the
            // chosen fullscreen flag.
            Screen.SetResolution(zhuangtai.oldscreenwidth, zhuangtai.oldscreenheight, quanpingbool);
            zhuangtai.liangdu = liangdu;
        }
        else if (huamianshezhi_gaoji.huazhi == "美丽的")
        {
            zhuangtai.shezhi = 4;
            Screen.SetResolution(zhuangtai.oldscreenwidth, zhuangtai.oldscreenheight, quanpingbool);
            zhuangtai.liangdu = liangdu;
        }
        else if (huamianshezhi_gaoji.huazhi == "极好的")
        {
            zhuangtai.shezhi = 5;
            // If huazhi matches no preset, shezhi keeps its previous value and no preset
            // resolution is applied.
            Screen.SetResolution(zhuangtai.oldscreenwidth, zhuangtai.oldscreenheight, quanpingbool);
        }
    }
}
