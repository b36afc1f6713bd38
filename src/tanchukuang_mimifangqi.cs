/*
 * Shows a modal popup, drawn with immediate-mode GUI, that scales in from nothing and lets the
 * player choose between two buttons using the keyboard, a gamepad button or the horizontal stick.
 * tanchukuang_open sets open. Each frame Update grows daxiao toward 1, moves num between 1 and 2
 * and handles confirmation, and OnGUI draws the panel, the text and the selected button from open,
 * daxiao and num. Confirming num 1 loads the scene named in jixutiaozhan and num 2 loads
 * fanhuijuqing, after the fields are reset and this object is deactivated. With arcbug set, a
 * single button is drawn and confirming it quits the application.
 */
using UnityEngine;

public class tanchukuang_mimifangqi : MonoBehaviour
{

    /// <summary>
    /// Scene name loaded when the first button (num 1) is confirmed outside arcbug mode.
    /// </summary>
    public string jixutiaozhan;
    public string fanhuijuqing;
    /// <summary>
    /// When true, OnGUI draws only the first button, placed further right, and confirming it with
    /// num 1 calls Application.Quit instead of loading a scene.
    /// </summary>
    public bool arcbug;

    /// <summary>
    /// Used as the alpha of GUI.color while open; every reset writes 5 back and nothing else
    /// changes it.
    /// </summary>
    float showtime = 5;
    public Texture2D tcktexture;
    public string wenzi;
    public GUIStyle wenzistyle;
    /// <summary>
    /// quedingtexture1 is drawn when num is 1 and quedingtexture otherwise, and the rectangle
    /// always takes quedingtexture's size, so both images are drawn at that size; the quxiao pair
    /// works the same way for num 2.
    /// </summary>
    public Texture2D quedingtexture;
    public Texture2D quedingtexture1;
    public Texture2D quxiaotexture;
    public Texture2D quxiaotexture1;

    /// <summary>
    /// Selected button; Update only moves it within 1..2, and OnGUI and the confirm handling both
    /// branch on it.
    /// </summary>
    public int num = 1;
    GameObject tckmuisc;
    GameObject huichemuisc;
    GameObject escmuisc;

    public GameObject tiaoguodingwei;

    Font small;
    Font big;
    
    // Use this for initialization
    void Start()
    {
        // Sound objects are found by name once; Update later calls GetComponent<AudioSource>() on
        // tck and huiche_muisc, so those objects need an AudioSource in the scene when this
        // starts.
        tckmuisc = GameObject.Find("tck");
        huichemuisc = GameObject.Find("huiche_muisc");
        escmuisc = GameObject.Find("esc_muisc");

        small= Resources.Load("ziti/tck_small") as Font;
        big = Resources.Load("ziti/tck_big") as Font;
    }




    /// <summary>
    /// Popup scale from 0 (zero-size) to 1 (full size); Update raises it and OnGUI multiplies the
    /// panel and button sizes by it.
    /// </summary>
    float daxiao;
    /// <summary>
    /// Set by tanchukuang_open and cleared when a choice is confirmed; while false OnGUI draws
    /// nothing and daxiao stops growing.
    /// </summary>
    bool open;
    void OnGUI()
    {
        if (open == true)
        {
            // Lower GUI.depth draws on top, so -100 places the popup above OnGUI scripts with a
            // higher depth.
            GUI.depth = -100;
            GUI.color = new Color(1, 1, 1, showtime);
            // Scale relative to a 1920-wide reference: at Screen.width 960, ccc = 0.5, so a
            // 600-pixel-wide tcktexture is drawn 300 pixels wide at daxiao 1.
            float ccc = Screen.width * 1f / 1920 * 1;
           
            // The panel grows from the screen centre: left = Screen.width / 2 minus half the
            // scaled width. With width 960, ccc 0.5, a 600-wide texture and daxiao 1, left = 480 −
            // 150 = 330. Screen.width / 2 is integer division, so an odd width drops the half
            // pixel.
            GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao), (Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao), (tcktexture.width * ccc * 1 * daxiao), (tcktexture.height * ccc * 1 * daxiao)), tcktexture);

            // wenzistyle's font is replaced on every GUI call: tck_small at 1360 pixels wide or
            // less, tck_big above that.
            if (Screen.width <= 1360)
            {
                wenzistyle.font = small;
            }

            else
            {
                wenzistyle.font = big;
            }

            if (arcbug == false)
            {
                // Text appears only when daxiao is exactly 1, which Update sets when it clamps an
                // overshoot. For example, steps of 0.3 give 0.3, 0.6, 0.9, 1.2 and then 1, so the
                // label shows from the frame after the clamp.
                if (daxiao == 1)
                {
                    // The label box is 40% of the full panel width, centred horizontally, with its
                    // top 36 reference pixels below the panel's top edge.
                    GUI.Label(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.4f * 0.5f), (Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao + 36f * ccc), (tcktexture.width * ccc * 0.4f), (tcktexture.height * ccc * 0.4f)), wenzi, wenzistyle);
                }

                // The first button's left edge sits 100 reference pixels inside the panel's left
                // edge, and its top is 5% of the panel height above the screen centre.
                if (num == 1)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 100f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture1);
                }

                else
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 100f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture);
                }

                // The second button sits 350 reference pixels in from the panel's left edge, at
                // the same height as the first.
                if (num == 2)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 350f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quxiaotexture.width * ccc * 1 * daxiao), (quxiaotexture.height * ccc * 1 * daxiao)), quxiaotexture1);
                }

                else
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 350f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quxiaotexture.width * ccc * 1 * daxiao), (quxiaotexture.height * ccc * 1 * daxiao)), quxiaotexture);
                }

            }
            else
            {
                if (daxiao == 1)
                {
                    GUI.Label(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.4f * 0.5f), (Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao + 36f * ccc), (tcktexture.width * ccc * 0.4f), (tcktexture.height * ccc * 0.4f)), wenzi, wenzistyle);
                }

                // In arcbug mode the only button sits 200 reference pixels in. Navigation can
                // still set num to 2, and the button is then drawn unhighlighted.
                if (num == 1)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 200f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture1);
                }

                else
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 200f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture);
                }
            }


        }
    }

    /// <summary>
    /// shoubing_xia and shoubing_shang record the stick held fully left or right. shoubing_antime
    /// blocks repeat stick steps, and timekey measures how long a navigation key is held.
    /// </summary>
    float shoubing_antime;
    bool shoubing_xia;
    bool shoubing_shang;
    float timekey;
    void Update()
    {
        if (arcbug == false)
        {

            // Confirm input is read whenever this object is active, regardless of open. The
            // confirm sound restarts 0.05 s into its clip at volume zhuangtai.yinxiao.
            if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
            {
                huichemuisc.GetComponent<AudioSource>().time = 0.05f;
                huichemuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
                huichemuisc.GetComponent<AudioSource>().Play();

                // Fields are reset before leaving so a later tanchukuang_open scales in from 0.
                // timeScale is set back to 1 before the scene named in jixutiaozhan loads.
                if (num == 1)
                {
                    showtime = 5;
                    daxiao = 0;
                    open = false;
                    gameObject.SetActive(false);
                    Time.timeScale = 1;

                     Application.LoadLevel(jixutiaozhan);
                }

                else if (num == 2)
                {
                    showtime = 5;
                    daxiao = 0;
                    open = false;
                    gameObject.SetActive(false);
                    Time.timeScale = 1;


                     Application.LoadLevel(fanhuijuqing);
                }
            }


        }

        else
        {
            if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
            {
                huichemuisc.GetComponent<AudioSource>().time = 0.05f;
                huichemuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
                huichemuisc.GetComponent<AudioSource>().Play();

                // Only num 1 acts here; confirming with num 2 plays the sound and nothing else.
                if (num == 1)
                {
                    Application.Quit();

                }
            }
        }
            
        
        // daxiao grows by zhuangtai.time_ui * 18 per frame while below 1 and is set to exactly 1
        // once past it, which OnGUI's daxiao == 1 test relies on.
        if (open == true)
        {
            if (daxiao < 1)
            {
                daxiao += zhuangtai.time_ui * 18;
            }

            else if (daxiao > 1)
            {
                daxiao = 1;
            }
        }




        // A fresh press of down/S/right/D moves the selection forward, capped at 2; up/W/left/A
        // moves it back, floored at 1. Each press plays the tck sound from 0.3 s and restarts the
        // hold timer.
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
        {
            tckmuisc.GetComponent<AudioSource>().time = 0.3f;
            tckmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
            tckmuisc.GetComponent<AudioSource>().Play();
           
            if (num < 2)
            {
                num += 1;
            }

            timekey = 0;
        }

        else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
        {

            tckmuisc.GetComponent<AudioSource>().time = 0.3f;
            tckmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
            tckmuisc.GetComponent<AudioSource>().Play();

            if (num > 1)
            {
                num -= 1;
            }

            timekey = 0;
        }


        // Holding also counts in the frame of the press, right after timekey was reset. Past 0.7
        // the selection moves every frame. If time_ui were 0.02, the 36th held frame (0.72) would
        // be the first to move.
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
        {
            timekey += zhuangtai.time_ui;
            if (timekey > 0.7f && num < 2)
            {
                num += 1;
            }
            
        }

        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
        {
            timekey += zhuangtai.time_ui;
            if (timekey > 0.7f && num > 1)
            {
                num -= 1;
            }
            

        }



        // The stick counts only at exactly -1 or 1, and both flags clear only when the axis reads
        // exactly 0.
        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_xia = true;
        }

        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_shang = true;
        }

        if (Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_antime = 0;
        }

        // One step per push: the first step makes shoubing_antime non-zero whenever
        // zhuangtai.time_ui is non-zero, which blocks further steps until the axis returns to 0.
        // shoubing_shang raises num and shoubing_xia lowers it; stick steps play no sound.
        if (shoubing_shang == true && shoubing_antime == 0)
        {
            shoubing_antime += zhuangtai.time_ui;
            
            if (num < 2)
            {
                num += 1;
            }
        }

        else if (shoubing_xia == true && shoubing_antime == 0)
        {
            shoubing_antime += zhuangtai.time_ui;
           
            if (num > 1)
            {
                num -= 1;
            }
        }
    }


    /// <summary>
    /// Calling this while already open clears the scale so the popup scales in again from 0. It
    /// only sets open and leaves num at its last value, and Update and OnGUI run only if the object
    /// is already active.
    /// </summary>
    public void tanchukuang_open()
    {
        if (open == true)
        {
            showtime = 5;
            daxiao = 0;
            open = false;
        }

        open = true;
    }
}
