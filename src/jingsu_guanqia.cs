/*
 * Runs a timed escape stage: once the kongqiqiang object is switched off, Update counts
 * time_daojishi down and plays a three-two-one-start sequence of sounds and full-screen images. At
 * zero it hides kongqiqiang_zb, activates the shuaguai objects and starts the startTime coroutine,
 * which ticks the shared jingsu_shibai_ui.jingsu_time once a second into an mm:ss string. OnGUI
 * reads the same fields to draw a hint panel showing either the seconds left before the escape or
 * that mm:ss clock. The santouming, ertouming, yitouming and kaishitouming fields are shared by
 * the two methods: Update uses them as play-once guards and OnGUI uses them as overlay alpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class jingsu_guanqia : MonoBehaviour
{
    public GameObject kongqiqiang;
    public GameObject kongqiqiang_zb;

    public GameObject jiangdinandu;

    private int mumite;
    private int second;
    /// <summary>
    /// Shown as the clock text until startTime's first tick replaces it, one second after the
    /// countdown ends.
    /// </summary>
    private string daojishi_jingsu = "15:00";
    /// <summary>
    /// Seconds of the pre-escape countdown; Update only decreases it while kongqiqiang is inactive,
    /// and the sounds and images key off its 4-to-0 range.
    /// </summary>
    public float time_daojishi = 20;

    private Texture san;
    private Texture er;
    private Texture yi;
    private Texture kaishi;

    private int zhuangbeizhi = -1;
    public GameObject audio_san;
    public GameObject audio_er;
    public GameObject audio_yi;
    public GameObject audio_kaishi;
    public GameObject jishiqi_start;

    private Font font_big;
    private Font font_normal;
    private Font font_small;
    private Font font_daojishibig;

    public GUISkin skin;
    public Texture2D wenzidi;
    public Texture2D wenzidi1;


    private float time_life;

    public GameObject shuaguai1;
    public GameObject shuaguai2;
    public GameObject shuaguai3;
    public GameObject shuaguai4;
    public GameObject shuaguai5;


    /// <summary>
    /// Loads the fonts and the four countdown images by Resources path; because of the as-casts, a
    /// missing asset leaves its field null. It also clears the two zhuangtai dialogue flags, one of
    /// which OnGUI checks before drawing.
    /// </summary>
    void Start()
    {
        font_big =
            Resources.Load("font/font_big") as Font;
        font_normal =
           Resources.Load("font/font_normal") as Font;
        font_small =
          Resources.Load("font/font_small") as Font;
        font_daojishibig =
          Resources.Load("font/font_daojishibig") as Font;

        san =
          Resources.Load("uinew/san") as Texture;
        er =
         Resources.Load("uinew/er") as Texture;
        yi =
          Resources.Load("uinew/yi") as Texture;
        kaishi =
          Resources.Load("uinew/kaishi") as Texture;


        ralretix.DataMgr.Instance.HeroProperty.SetProgress(31, true);

        zhuangtai.duihuapd = false;
        zhuangtai.duihuapd_net = false;
    }

    /// <summary>
    /// Runs until jingsu_time drops below zero, waiting a second before each decrement, so
    /// daojishi_jingsu first changes one second after the coroutine starts.
    /// </summary>
    public IEnumerator startTime()
    {
        while (jingsu_shibai_ui.jingsu_time >= 0)
        {
            yield return new WaitForSeconds(1);
            jingsu_shibai_ui.jingsu_time = jingsu_shibai_ui.jingsu_time - 1;

            // Splits the seconds into minutes and a remainder with integer division, and pads each
            // part below 10 with a leading zero: 605 ticks to 604, giving 10 and 4, so "10:04"; 65
            // ticks to 64, giving "01:04".
            mumite = jingsu_shibai_ui.jingsu_time / 60;
            second = jingsu_shibai_ui.jingsu_time - mumite * 60;
            if (mumite >= 10)
            {
                if (second >= 10)
                {
                    daojishi_jingsu = mumite + ":" + second;
                }
                else
                {
                    daojishi_jingsu = mumite + ":0" + second;
                }
            }
            else
            {
                if (second >= 10)
                {
                    daojishi_jingsu = "0" + mumite + ":" + second;
                }
                else
                {
                    daojishi_jingsu = "0" + mumite + ":0" + second;
                }
            }
        }
    }
    private float kaishitouming;
    private float yitouming;
    private float ertouming;
    private float santouming;
    void Update()
    {
        // For the first second of this component's life, zhuangtai.life_nan1 is held at its
        // maximum every frame.
        if (time_life < 1)
        {
            time_life += Time.deltaTime;
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        }
        // Nothing below runs while kongqiqiang is active or unassigned; switching it off is what
        // starts the countdown.
        if (kongqiqiang)
        {
            if (!kongqiqiang.activeSelf)
            {
                time_daojishi -= Time.deltaTime;
                if (time_daojishi > 0)
                {
                    kongqiqiang_zb.SetActive(true);
                }
                else
                {
                    // kongqiqiang_zb is still active only on the first frame at or below zero, so
                    // turning it off here makes the coroutine start and the spawner activation
                    // happen once; any shuaguai slot may be left empty.
                    if (kongqiqiang_zb.activeSelf)
                    {
                        kongqiqiang_zb.SetActive(false);
                        StartCoroutine(startTime());

                        if (shuaguai1)
                        {
                            shuaguai1.SetActive(true);
                        }
                        if (shuaguai2)
                        {
                            shuaguai2.SetActive(true);
                        }
                        if (shuaguai3)
                        {
                            shuaguai3.SetActive(true);
                        }
                        if (shuaguai4)
                        {
                            shuaguai4.SetActive(true);
                        }
                        if (shuaguai5)
                        {
                            shuaguai5.SetActive(true);
                        }
                    }
                }
                // Each one-second window plays its clip once: that number's flag is set to 1
                // before Play, which blocks repeats, and the next window resets the previous flag
                // to 0, which also hides that number's image in OnGUI. A time exactly on a whole
                // second matches no window for that frame.
                if (time_daojishi < 4 && time_daojishi > 3)
                {
                    if (!audio_san.GetComponent<AudioSource>().isPlaying)
                    {
                        if (santouming != 1)
                        {
                            santouming = 1;
                            audio_san.GetComponent<AudioSource>().Play();
                            // Setting time after Play starts the clip 0.1 s in; the yi clip skips
                            // 0.25 s instead.
                            audio_san.GetComponent<AudioSource>().time = 0.1f;
                        }
                    }
                }
                else if (time_daojishi < 3 && time_daojishi > 2)
                {
                    santouming = 0;
                    if (!audio_er.GetComponent<AudioSource>().isPlaying)
                    {
                        if (ertouming != 1)
                        {
                            ertouming = 1;
                            audio_er.GetComponent<AudioSource>().Play();
                            audio_er.GetComponent<AudioSource>().time = 0.1f;
                        }
                    }
                }
                else if (time_daojishi < 2 && time_daojishi > 1)
                {
                    ertouming = 0;
                    if (!audio_yi.GetComponent<AudioSource>().isPlaying)
                    {
                        if (yitouming != 1)
                        {
                            yitouming = 1;
                            audio_yi.GetComponent<AudioSource>().Play();
                            audio_yi.GetComponent<AudioSource>().time = 0.25f;
                        }
                    }
                }
                else if (time_daojishi < 1 && time_daojishi > 0)
                {
                    yitouming = 0;
                    if (!audio_kaishi.GetComponent<AudioSource>().isPlaying)
                    {

                        if (kaishitouming != 1)
                        {
                            // jishiqi_start is switched on together with the start sound, in the
                            // last second before zero.
                            jishiqi_start.SetActive(true);
                            kaishitouming = 1;
                            audio_kaishi.GetComponent<AudioSource>().Play();
                            audio_kaishi.GetComponent<AudioSource>().time = 0.1f;
                        }
                    }
                }
                else if (time_daojishi < -0.18f)
                {
                    kaishitouming -= Time.deltaTime;
                }
            }
        }
    }
    /// <summary>
    /// Draws nothing while kongqiqiang is active, while any of the zhuangtai dialogue or UI flags
    /// is set, or while the game is paused with timeScale 0.
    /// </summary>
    void OnGUI()
    {
        if (kongqiqiang)
        {
            if (kongqiqiang.activeSelf)
            {
                return;
            }
        }
        if (
zhuangtai.duihuapd
 )
        {
            return;
        }

        if (
            zhuangtai.dazhaoui
            )
        {
            return;
        }
        if (
    zhuangtai.ui
    )
        {
            return;
        }
        if (
zhuangtai.buxianshi_ui
)
        {
            return;
        }
        // Scale factor relative to a 1920-wide layout, e.g. a width of 1280 gives about 0.667; two
        // ultrawide sizes get fixed values instead, with 2560x1080 kept at 1 and 3440x1440 set to
        // 1.35.
        float a = Screen.width * 1f / 1920 * 1f;

        if (Screen.width == 2560 && Screen.height == 1080)
        {
            a = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            a = 1.35f;
        }


        if (Time.timeScale == 0)
            return;

        // Background panels are drawn at 66% opacity, and the colour is reset to opaque before the
        // text.
        GUI.color = new Color(1, 1, 1, 0.66f);

        // Label font is chosen by width: above 2666 big, up to 1920 small, in between normal.
        if (Screen.width > 2666)
        {
            skin.label.font = font_big;
        }
        else if (Screen.width <= 1920)
        {
            skin.label.font = font_small;
        }
        else
        {
            skin.label.font = font_normal;
        }
        GUI.skin = skin;

        GUI.DrawTexture(new Rect(26f * a, 360 * a + 58 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi);
        GUI.DrawTexture(new Rect(26f * a, 360 * a + 58 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi1);
        GUI.DrawTexture(new Rect(26f * a, 360 * a + 58 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi1);
        GUI.color = new Color(1, 1, 1, 1);

        // Text anchor in 1920-based units, nudged for a few common widths; other widths use the
        // 1920 values, and every coordinate is multiplied by a when drawn.
        float x = 98;
        float y = 366;
        if (Screen.width == 1920)
        {
            x = 98f;
            y = 366;
        }
        else if (Screen.width == 1600)
        {
            x = 98f - 3f;
            y = 364;
        }
        else if (Screen.width == 1366)
        {
            x = 98f - 12;
            y = 360;
        }
        else if (Screen.width == 1280)
        {
            x = 98f * a;
            y = 359;
        }


        GUI.Label(new Rect(x * a, y * a + 58 * a, 680f * a, 100f * a), "快想办法逃离这里吧，你的时间不多了！");
        GUI.Label(new Rect(x * a, y * a + 58 * a, 680f * a, 100f * a), "快想办法逃离这里吧，你的时间不多了！");

        GUI.Label(new Rect(x * a, y * a + 118 * a, 680f * a, 100f * a), "按CAPS键或左摇杆+右摇杆 发送请求");
        GUI.Label(new Rect(x * a, y * a + 118 * a, 680f * a, 100f * a), "按CAPS键或左摇杆+右摇杆 发送请求");

        // Before zero the upper panel shows the whole seconds left, truncated by the int cast, so
        // 3.7 shows 3; after zero the same spot shows the mm:ss clock from startTime.
        if (time_daojishi > 0)
        {
            GUI.DrawTexture(new Rect(26f * a, 360 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi);
            GUI.DrawTexture(new Rect(26f * a, 360 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi1);
            GUI.DrawTexture(new Rect(26f * a, 360 * a, wenzidi.width * 0.35f * a, wenzidi.height * 0.35f * a), wenzidi1);
            GUI.Label(new Rect(x * a, y * a, 680f * a, 100f * a), "距离逃离开始还有" + (int)time_daojishi + "秒");
            GUI.Label(new Rect(x * a, y * a, 680f * a, 100f * a), "距离逃离开始还有" + (int)time_daojishi + "秒");
        }
        else
        {
            // The large clock font is set only for this label and then put back to the width-based
            // choice, so the shared skin's later labels keep their usual font.
            skin.label.font = font_daojishibig;

            GUI.Label(new Rect(x * a, y * a - 18 * a, 680f * a, 100f * a), daojishi_jingsu);
            GUI.Label(new Rect(x * a, y * a - 18 * a, 680f * a, 100f * a), daojishi_jingsu);

            if (Screen.width > 2666)
            {
                skin.label.font = font_big;
            }
            else if (Screen.width <= 1920)
            {
                skin.label.font = font_small;
            }
            else
            {
                skin.label.font = font_normal;
            }
        }
        // Full-screen overlays use the guard fields as alpha, so each number image shows only
        // while its flag is 1; san is drawn last and sits on top.
        GUI.color = new Color(1, 1, 1, kaishitouming);
        GUI.DrawTexture(new Rect(0, 0, 1920 * a, 1080 * a), kaishi);
        GUI.color = new Color(1, 1, 1, yitouming);
        GUI.DrawTexture(new Rect(0, 0, 1920 * a, 1080 * a), yi);
        GUI.color = new Color(1, 1, 1, ertouming);
        GUI.DrawTexture(new Rect(0, 0, 1920 * a, 1080 * a), er);
        GUI.color = new Color(1, 1, 1, santouming);
        GUI.DrawTexture(new Rect(0, 0, 1920 * a, 1080 * a), san);
    }
}
