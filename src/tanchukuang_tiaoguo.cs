/*
 * Shows a modal popup, drawn with immediate-mode GUI, that scales in from nothing and offers two
 * buttons chosen with the keyboard, a gamepad button or the horizontal stick. While open, OnGUI
 * pauses the game by setting Time.timeScale to 0 on every call. tanchukuang_open sets open; each
 * frame Update grows daxiao, moves num between 1 and 2, and handles confirm and cancel, and OnGUI
 * draws from those fields. Confirming num 1 hides this object and activates tiaoguodingwei, while
 * num 2, Escape or the Share control just close it. Every close resets the fields and sets
 * timeScale back to 1, and with arcbug set only one button is shown and confirming it quits.
 */
using UnityEngine;
using InControl;

public class tanchukuang_tiaoguo : MonoBehaviour
{
    /// <summary>
    /// When true, only the first button is drawn, Escape is not handled, and confirming num 1 calls
    /// Application.Quit.
    /// </summary>
    public bool arcbug;

    /// <summary>
    /// Alpha for GUI.color while open; every reset writes 5 back.
    /// </summary>
    float showtime=5;
    public Texture2D tcktexture;
    public string wenzi;
    public GUIStyle wenzistyle;
    /// <summary>
    /// Each button's highlighted image (the texture ending in 1) is drawn at its plain texture's
    /// size.
    /// </summary>
    public Texture2D quedingtexture;
    public Texture2D quedingtexture1;
    public Texture2D quxiaotexture;
    public Texture2D quxiaotexture1;
    /// <summary>
    /// Selected button; every Update path keeps changes within 1..2.
    /// </summary>
    public int num = 1;
   

    GameObject tckmuisc;
    GameObject huichemuisc;
    GameObject escmuisc;
    
    /// <summary>
    /// Activated when the first button is confirmed, so it has to be assigned for that path.
    /// </summary>
    public GameObject tiaoguodingwei;
    
    Font small;
    Font big;




    // Use this for initialization
    void Start()
    {
        // Sound objects are found by name once; all three are used later in Update through
        // GetComponent<AudioSource>().
        tckmuisc = GameObject.Find("tck");
        huichemuisc = GameObject.Find("huiche_muisc");
        escmuisc = GameObject.Find("esc_muisc");

        small = Resources.Load("ziti/tck_small") as Font;
        big = Resources.Load("ziti/tck_big") as Font;
    }




    /// <summary>
    /// Popup scale from 0 to 1, grown by Update and applied by OnGUI to the panel and button sizes.
    /// </summary>
    float daxiao;
    bool open;
    void OnGUI()
    {
        if (open == true)
        {
            // Written on every GUI call so the game stays paused while open. A close clears open,
            // so OnGUI stops writing 0 and the 1 set in Update holds. Update still runs at
            // timeScale 0, so input and the scale-in continue.
            Time.timeScale = 0;
            GUI.depth = -100;
            GUI.color = new Color(1, 1, 1, showtime);
            // Reference scale: at Screen.width 1280, ccc ≈ 0.667, so a 900-wide tcktexture is
            // drawn about 600 pixels wide at daxiao 1.
            float ccc = Screen.width * 1f / 1920 * 1;
            
            // Centred panel: with the numbers above, left = 640 − 300 = 340; at daxiao 0 the
            // rectangle has zero size.
            GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao), (Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao), (tcktexture.width * ccc * 1 * daxiao), (tcktexture.height * ccc * 1 * daxiao)), tcktexture);

            // The shared style's font switches to tck_small at 1360 pixels wide or less, otherwise
            // tck_big.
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
                // The text waits for daxiao to be exactly 1, which happens once Update clamps the
                // overshoot.
                if (daxiao == 1)
                {
                    GUI.Label(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.4f * 0.5f), (Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao + 36f * ccc), (tcktexture.width * ccc * 0.4f), (tcktexture.height * ccc * 0.4f)), wenzi, wenzistyle);
                }

                if (num == 1)
                {
                    // The first button sits 100 reference pixels inside the panel's left edge, and
                    // its top is 5% of the panel height above the screen centre.
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 100f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture1);
                }

                else
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao + 100f * ccc), (Screen.height / 2 - tcktexture.height * ccc * 0.05f * daxiao), (quedingtexture.width * ccc * 1 * daxiao), (quedingtexture.height * ccc * 1 * daxiao)), quedingtexture);
                }

                if (num == 2)
                {
                    // The second button sits 350 reference pixels in, at the same height.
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

                if (num == 1)
                {
                    // The single arcbug-mode button sits 200 reference pixels in; if num is 2 it
                    // is drawn unhighlighted.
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
    /// shoubing_antime gates one stick step per push, the two flags record a full left or right
    /// tilt, and timekey times held keys.
    /// </summary>
    float shoubing_antime;
    bool shoubing_xia;
    bool shoubing_shang;
    float timekey;
    // Update is called once per frame
    void Update()
    {
        if (arcbug == false)
        {

            // Confirm is read whenever the object is active, even before tanchukuang_open is
            // called. The sound restarts at 0.05 s, scaled by zhuangtai.yinxiao.
            if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
            {
                huichemuisc.GetComponent<AudioSource>().time = 0.05f;
                huichemuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
                huichemuisc.GetComponent<AudioSource>().Play();

                if (num == 1)
                {
                    // The reset lets the next open scale in from 0. SetActive(false) stops later
                    // frames but not the rest of this Update, so the cancel check below still runs
                    // in this frame.
                    showtime = 5;
                    daxiao = 0;
                    open = false;
                    gameObject.SetActive(false);
                    tiaoguodingwei.SetActive(true);
                    Time.timeScale = 1;
                }

                else if (num == 2)
                {
                    // The second button closes without activating anything else.
                    showtime = 5;
                    daxiao = 0;
                    open = false;
                    gameObject.SetActive(false);
                    Time.timeScale = 1;
               }
            }

            // Cancel is checked after confirm within the same Update. When Escape is not down, the
            // "Share" control is looked up through shoubing_shake.ccc on every frame this object
            // is active outside arcbug mode.
            if (Input.GetKeyDown(KeyCode.Escape) || shoubing_shake.ccc.GetControlByName("Share").WasPressed)
            {
                // Cancel plays the esc sound from 0.3 s and closes exactly like the second button.
                escmuisc.GetComponent<AudioSource>().time = 0.3f;
                escmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
                escmuisc.GetComponent<AudioSource>().Play();
                showtime = 5;
                daxiao = 0;
                open = false;
                gameObject.SetActive(false);
                Time.timeScale = 1;
            }
        }

        else
        {
            if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
            {
                huichemuisc.GetComponent<AudioSource>().time = 0.05f;
                huichemuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
                huichemuisc.GetComponent<AudioSource>().Play();

                // With num 2 in arcbug mode, confirming only plays the sound.
                if (num == 1)
                {
                    Application.Quit();

                }
            }
        }


        // Scale-in: daxiao rises by zhuangtai.time_ui * 18 per frame and is set to exactly 1 after
        // it passes 1.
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




        // A fresh press moves the selection one step within 1..2, plays the tck sound from 0.3 s
        // and zeroes the hold timer.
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


        // After about 0.7 of accumulated time_ui while a key is held, the selection moves every
        // frame until it reaches the end.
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



        // Only an exact -1 or 1 on the axis counts; an exact 0 clears both flags and the step
        // gate.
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

        // The first step makes shoubing_antime non-zero once time_ui adds to it, so a held stick
        // moves only one step. Right raises num, left lowers it.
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
    /// Reopening restarts the scale from 0. num is kept, and timeScale only drops to 0 once OnGUI
    /// runs with open set.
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
