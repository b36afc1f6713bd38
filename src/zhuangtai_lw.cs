/*
 * Shows a connection-status indicator and, once lianwang_no is set, a full-screen menu with two
 * entries. Update counts elapsed time, moves the selection num between 1 and 2 from the keyboard
 * or the vertical axis with a click sound, and acts on it when Return or controller A is pressed.
 * OnGUI reads lianwang_no and num to choose which textures to draw and which entry to highlight.
 * The static zhuangtai.shoubing flag records whether the last move came from the axis (true) or
 * the keyboard (false).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.Timeline;
using UnityEngine.Networking;

public class zhuangtai_lw : MonoBehaviour
{
    //连网状态
    public Texture2D lianwangzhong,lianwangzhong_dian1,lianwangzhong_dian2,lianwangzhong_dian3,heibian,zjm1;
    public GUIStyle ksyxstyle;
    public Texture2D ksyxtexture;
    public GUIStyle exitstyle;
    public Texture2D exittexture;
    private float horizRatio = 1, vertRatio = 1;
    private float timepd;
    private bool lianwang_no;
    /// <summary>
    /// Selected entry: 1 resets the timer and retries, 2 quits the application.
    /// </summary>
    private int num = 1;
    /// <summary>
    /// Offsets in pixels of a 1920-wide reference screen, scaled by ratio in OnGUI; daxiao scales
    /// the first entry's size.
    /// </summary>
    private float xjian = 90f;
    private float yjian = 30f;
    private float yjianju = 45f;
    private float daxiao = 1.1f;
    /// <summary>
    /// Becomes nonzero on the first frame of a tilt, so that tilt moves the selection only once
    /// until the axis returns to 0.
    /// </summary>
    private float shoubing_antime;
    private bool shoubing_xia;
    private bool shoubing_shang;
    /// <summary>
    /// Cycles from 0 to 3 seconds to animate the indicator's dots.
    /// </summary>
    private float timeuicc;
    /// <summary>
    /// How long an arrow key has been held; reset on each key press.
    /// </summary>
    private float timekey;
    public GameObject tck1;
    void Start()
    {
    }
    void Update()
    {
        // Reset to 0 when the player retries.
        timepd += Time.deltaTime;
        if(timepd>20)//20秒联网 不上
        {
        }
        //空连网后提示
        if(lianwang_no)
        {
            // Confirm works only while the menu is shown; the null check lets Return work when no
            // JoyStickMapping instance exists.
            if(Input.GetKeyDown(KeyCode.Return)||(ralretix.JoyStickMapping.Instance!=null&&ralretix.JoyStickMapping.Instance.A_WasPressed))
            {
                if (num == 1)
                {
                    Debug.Log("重新联网");
                    // Clearing the flag makes OnGUI switch back to the indicator and restarts the
                    // count.
                    timepd = 0;
                    lianwang_no = false;
                }
                else if (num == 2)
                {
                    Application.Quit();
                }
            }
        }
        // A single press wraps around, so pressing down on 2 gives 1.
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S))
        {
            zhuangtai.shoubing = false;
            // Playback starts 0.35 seconds into the clip.
            this.gameObject.GetComponent<AudioSource>().time = 0.35f;
            this.gameObject.GetComponent<AudioSource>().Play();
            if (num < 2)
            {
                num++;
            }
            else
            {
                num = 1;
            }
            timekey = 0;
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W))
        {
            zhuangtai.shoubing = false;
            this.gameObject.GetComponent<AudioSource>().time = 0.35f;
            this.gameObject.GetComponent<AudioSource>().Play();
            if (num > 1)
            {
                num--;
            }
            else
            {
                num = 2;
            }
            timekey = 0;
        }
        //按键按住
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
        {
            // Held keys repeat once timekey passes 0.7, stepping once per frame after that, but
            // unlike single presses they stop at the end without wrapping.
            timekey += zhuangtai.time_ui;
            if(timekey>0.7f)
            {
                if (num < 2)
                {
                    num++;
                }
            }

        }
        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
        {
            timekey += zhuangtai.time_ui;
            if(timekey>0.7f)
            {
                if (num > 1)
                {
                    num--;
                }
            }
        }
        //手柄
        if (Input.GetAxis("Vertical") == -1)
        {
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1)
        {
            shoubing_shang = true;
        }
        if (Input.GetAxis("Vertical") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_antime = 0;
        }
        // The shoubing_antime == 0 check makes this an edge trigger: it runs on the first tilted
        // frame, then shoubing_antime stays above 0 until the axis is released.
        if (shoubing_xia && shoubing_antime == 0)
        {
            zhuangtai.shoubing = true;
            shoubing_antime += zhuangtai.time_ui;
            this.gameObject.GetComponent<AudioSource>().time = 0.35f;
            this.gameObject.GetComponent<AudioSource>().Play();
            if (num < 2)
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
            zhuangtai.shoubing = true;
            shoubing_antime += zhuangtai.time_ui;
            this.gameObject.GetComponent<AudioSource>().time = 0.35f;
            this.gameObject.GetComponent<AudioSource>().Play();
            if (num > 1)
            {
                num--;
            }
            else
            {
                num = 2;
            }
        }
    }
    void OnGUI()
    {
        if(!lianwang_no)
        {
            // The indicator is drawn only while all four zhuangtai life values equal exactly
            // 0.001f.
            if(zhuangtai.life_nan2 == 0.001f&& zhuangtai.life_nan1 == 0.001f&& zhuangtai.life_nv2 == 0.001f&& zhuangtai.life_nv1 == 0.001f)
            {
                //中文
                float ratio = Screen.width * 1.0f / 1920.0f * 1;
                timeuicc += Time.deltaTime;
                GUI.DrawTexture(new Rect(50 * ratio, Screen.height - lianwangzhong.height * ratio * 1.5f, lianwangzhong.width * ratio * 0.8f, lianwangzhong.height * ratio * 0.8f), lianwangzhong);
                // Under 1 second shows dian1, 1–2 shows dian2 and 2–3 shows dian3; past 3 it
                // resets to 0. At exactly 1, 2 or 3 no dot is drawn.
                if(timeuicc<1f)
                {
                    GUI.DrawTexture(new Rect(50 * ratio, Screen.height - lianwangzhong_dian1.height * ratio * 1.5f, lianwangzhong_dian1.width * ratio * 0.8f, lianwangzhong_dian1.height * ratio * 0.8f), lianwangzhong_dian1);
                }
                else if (timeuicc > 1f&&timeuicc < 2f)
                {
                    // Later dot stages reuse dian1's size and position.
                    GUI.DrawTexture(new Rect(50 * ratio, Screen.height - lianwangzhong_dian1.height * ratio * 1.5f, lianwangzhong_dian1.width * ratio * 0.8f, lianwangzhong_dian1.height * ratio * 0.8f), lianwangzhong_dian2);
                }
                else if (timeuicc > 2f && timeuicc < 3f)
                {
                    GUI.DrawTexture(new Rect(50 * ratio, Screen.height - lianwangzhong_dian1.height * ratio * 1.5f, lianwangzhong_dian1.width * ratio * 0.8f, lianwangzhong_dian1.height * ratio * 0.8f), lianwangzhong_dian3);
                }
                else if (timeuicc > 3f)
                {
                    timeuicc = 0;
                }
            }
        }
        else
        {
            float ratio = Screen.width * 1.0f / 1920.0f * 1;

            // zjm1 is drawn over heibian, both stretched to the full screen.
            GUI.DrawTexture(new Rect(0, 0,Screen.width,Screen.height), heibian);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), zjm1);

            // The selected entry uses its style's hover background at the same rectangle;
            // otherwise the plain texture is drawn.
            if(num==1)
            {
                GUI.DrawTexture(new Rect(Screen.width - ksyxtexture.width * ratio * 1.5f - xjian * ratio, Screen.height / 2 - 70 * ratio - yjian * ratio, ksyxtexture.width * ratio*daxiao, ksyxtexture.height * ratio * daxiao), ksyxstyle.hover.background);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width - ksyxtexture.width * ratio * 1.5f - xjian * ratio, Screen.height / 2 - 70 * ratio - yjian * ratio, ksyxtexture.width * ratio * daxiao, ksyxtexture.height * ratio * daxiao), ksyxtexture);
            }
            if(num==2)
            {
                // On a 1920-wide screen the ratio is 1, so this entry starts exittexture.width
                // pixels from the right edge and 105 pixels above the bottom.
                GUI.DrawTexture(new Rect(Screen.width - exittexture.width * ratio * 1f, Screen.height - 105 * ratio, exittexture.width * ratio * 1.1f, exittexture.height * ratio * 1.1f), exitstyle.hover.background);
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width - exittexture.width * ratio * 1f, Screen.height-105*ratio, exittexture.width * ratio * 1.1f, exittexture.height * ratio * 1.1f), exittexture);
            }
        }
    }
}
