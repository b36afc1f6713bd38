/*
 * Runs a wave-defence stage of up to 32 monster groups. Each group pairs a spawner object,
 * shuaguaiN, which this script activates, with a monster object, guaiN, whose active flag marks
 * the group as alive. Update sets difficulty and equipment from the static index numceng. While
 * every monster is inactive it counts down, and when the countdown ends it activates the next
 * spawner; it advances numceng once a monster appears. OnGUI shows the countdown or the current
 * wave, mapped to a number out of 28 because four indices are stepped over.
 */
using UnityEngine;
using ralretix;

public class yadianna_guanqia : MonoBehaviour
{



    /// <summary>
    /// While kongqiqiang is active, both Update (after the life hold) and OnGUI stop early.
    /// </summary>
    public GameObject kongqiqiang;

    public GameObject shuaguai1;
    public GameObject guai1;

    public GameObject shuaguai2;
    public GameObject guai2;

    public GameObject shuaguai3;
    public GameObject guai3;

    public GameObject shuaguai4;
    public GameObject guai4;

    public GameObject shuaguai5;
    public GameObject guai5;

    public GameObject shuaguai6;
    public GameObject guai6;

    public GameObject shuaguai7;
    public GameObject guai7;

    public GameObject shuaguai8;
    public GameObject guai8;

    public GameObject shuaguai9;
    public GameObject guai9;

    public GameObject shuaguai10;
    public GameObject guai10;

    public GameObject shuaguai11;
    public GameObject guai11;

    public GameObject shuaguai12;
    public GameObject guai12;

    public GameObject shuaguai13;
    public GameObject guai13;

    public GameObject shuaguai14;
    public GameObject guai14;

    public GameObject shuaguai15;
    public GameObject guai15;

    public GameObject shuaguai16;
    public GameObject guai16;

    public GameObject shuaguai17;
    public GameObject guai17;

    public GameObject shuaguai18;
    public GameObject guai18;

    public GameObject shuaguai19;
    public GameObject guai19;

    public GameObject shuaguai20;
    public GameObject guai20;

    public GameObject shuaguai21;
    public GameObject guai21;

    public GameObject shuaguai22;
    public GameObject guai22;

    public GameObject shuaguai23;
    public GameObject guai23;

    public GameObject shuaguai24;
    public GameObject guai24;

    public GameObject shuaguai25;
    public GameObject guai25;

    public GameObject shuaguai26;
    public GameObject guai26;

    public GameObject shuaguai27;
    public GameObject guai27;

    public GameObject shuaguai28;
    public GameObject guai28;

    public GameObject shuaguai29;
    public GameObject guai29;

    public GameObject shuaguai30;
    public GameObject guai30;

    public GameObject shuaguai31;
    public GameObject guai31;

    public GameObject shuaguai32;
    public GameObject guai32;


    public GameObject jiangdinandu; //降低难度




    /// <summary>
    /// numceng counts the waves begun; Update advances it when a wave's group comes. Start
    /// resets it to 0 for each run.
    /// </summary>
    public static int numceng = 0;

    /// <summary>
    /// Seconds left before the next spawner is activated. It is reset to 20, or to 25 once numceng
    /// reaches 25 or while jiangdinandu is active.
    /// </summary>
    public float time_daojishi = 20.0f;

    public GUISkin skin;
    public Texture2D wenzidi;
    public Texture2D wenzidi1;

    /// <summary>
    /// Seconds counted for the life hold at the top of Update.
    /// </summary>
    private float time_life;

    private Font font_big;
    private Font font_normal;
    private Font font_small;

    /// <summary>
    /// Last equipment band applied; -1 makes the first Update call SetProgress. The stored 0, 11
    /// and 21 only mark the band and differ from the progress values passed.
    /// </summary>
    private int zhuangbeizhi = -1;

    // Use this for initialization
    void Start()
    {
        numceng = 0;

        // Loaded once here; Update swaps them onto skin.label by screen width.
        font_big = Resources.Load("font/font_big") as Font;
        font_normal = Resources.Load("font/font_normal") as Font;
        font_small = Resources.Load("font/font_small") as Font;
    }

    // Update is called once per frame
    void Update()
    {
        // For the first second the player's life is held at its maximum. This runs before the
        // kongqiqiang check, so it happens even while that object is active.
        if (time_life < 1f)
        {
            time_life += Time.deltaTime;
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        }

        if (kongqiqiang.activeSelf)
        {
            return;
        }

        //根据关卡数调整难度
        if (numceng >= 1 && numceng <= 9)
        {
            zhuangtai.hard = 2;
        }
        if (numceng == 10)
        {
            zhuangtai.hard = 4;
        }
        if (numceng >= 11 && numceng <= 19)
        {
            zhuangtai.hard = 2;
        }
        if (numceng == 20)
        {
            zhuangtai.hard = 4;
        }
        if (numceng >= 21 && numceng <= 27)
        {
            zhuangtai.hard = 2;
        }
        if (numceng >= 28 && numceng <= 29)
        {
            zhuangtai.hard = 4;
        }
        if (numceng >= 30 && numceng <= 31)
        {
            zhuangtai.hard = 4;
        }
        if (numceng >= 32)
        {
            zhuangtai.hard = 2;
        }

        //根据当前关卡配置武器

        if (numceng >= 0 && numceng <= 8)
        {
            if (zhuangbeizhi != 0)
            {
                zhuangbeizhi = 0;
                DataMgr.Instance.HeroProperty.SetProgress(0, true, false);
            }
        }
        else if (numceng >= 9 && numceng <= 18)
        {
            if (zhuangbeizhi != 11)
            {
                zhuangbeizhi = 11;
                DataMgr.Instance.HeroProperty.SetProgress(21, true, false);
            }
        }
        else if (numceng >= 19)
        {
            if (zhuangbeizhi != 21)
            {
                zhuangbeizhi = 21;
                DataMgr.Instance.HeroProperty.SetProgress(31, true, false);
            }
        }




        // Every monster inactive means no group is alive, so the countdown runs.
        if (!guai1.activeSelf && !guai2.activeSelf && !guai3.activeSelf && !guai4.activeSelf && !guai5.activeSelf && !guai6.activeSelf && !guai7.activeSelf && !guai8.activeSelf && !guai9.activeSelf && !guai10.activeSelf && !guai11.activeSelf && !guai12.activeSelf && !guai13.activeSelf && !guai14.activeSelf && !guai15.activeSelf && !guai16.activeSelf && !guai17.activeSelf && !guai18.activeSelf && !guai19.activeSelf && !guai20.activeSelf && !guai21.activeSelf && !guai22.activeSelf && !guai23.activeSelf && !guai24.activeSelf && !guai25.activeSelf && !guai26.activeSelf && !guai27.activeSelf && !guai28.activeSelf && !guai29.activeSelf && !guai30.activeSelf && !guai31.activeSelf && !guai32.activeSelf)
        {

            time_daojishi -= Time.deltaTime;
            if (time_daojishi <= 0)
            {
                // Indices 3, 8, 16 and 18 are stepped over. For example, at 3 the index moves to 4
                // and shuaguai5 is activated.
                if (numceng == 3)
                {
                    numceng = 4;
                }
                if (numceng == 8)
                {
                    numceng = 9;
                }
                if (numceng == 16)
                {
                    numceng = 17;
                }
                if (numceng == 18)
                {
                    numceng = 19;
                }

                // Index n activates spawner n+1. This repeats every frame while the countdown is
                // at or below 0, until a monster becomes active. At 32 no spawner matches, so
                // nothing more spawns.
                if (numceng == 0)
                {
                    shuaguai1.SetActive(true);
                }
                else if (numceng == 1)
                {
                    shuaguai2.SetActive(true);
                }
                else if (numceng == 2)
                {
                    shuaguai3.SetActive(true);
                }
                else if (numceng == 3)
                {
                    shuaguai4.SetActive(true);
                }
                else if (numceng == 4)
                {
                    shuaguai5.SetActive(true);
                }
                else if (numceng == 5)
                {
                    shuaguai6.SetActive(true);
                }
                else if (numceng == 6)
                {
                    shuaguai7.SetActive(true);

                }
                else if (numceng == 7)
                {
                    shuaguai8.SetActive(true);

                }
                else if (numceng == 8)
                {
                    shuaguai9.SetActive(true);
                }
                else if (numceng == 9)
                {
                    shuaguai10.SetActive(true);
                }
                else if (numceng == 10)
                {
                    shuaguai11.SetActive(true);
                }
                else if (numceng == 11)
                {
                    shuaguai12.SetActive(true);
                }
                else if (numceng == 12)
                {
                    shuaguai13.SetActive(true);
                }
                else if (numceng == 13)
                {
                    shuaguai14.SetActive(true);
                }
                else if (numceng == 14)
                {
                    shuaguai15.SetActive(true);
                }
                else if (numceng == 15)
                {
                    shuaguai16.SetActive(true);
                }
                else if (numceng == 16)
                {
                    shuaguai17.SetActive(true);
                }
                else if (numceng == 17)
                {
                    shuaguai18.SetActive(true);
                }
                else if (numceng == 18)
                {
                    shuaguai19.SetActive(true);
                }
                else if (numceng == 19)
                {
                    shuaguai20.SetActive(true);
                }
                else if (numceng == 20)
                {
                    shuaguai21.SetActive(true);
                }
                else if (numceng == 21)
                {
                    shuaguai22.SetActive(true);
                }
                else if (numceng == 22)
                {
                    shuaguai23.SetActive(true);
                }
                else if (numceng == 23)
                {
                    shuaguai24.SetActive(true);
                }
                else if (numceng == 24)
                {
                    shuaguai25.SetActive(true);
                }
                else if (numceng == 25)
                {
                    shuaguai26.SetActive(true);
                }
                else if (numceng == 26)
                {
                    shuaguai27.SetActive(true);
                }
                else if (numceng == 27)
                {
                    shuaguai28.SetActive(true);
                }
                else if (numceng == 28)
                {
                    shuaguai29.SetActive(true);
                }
                else if (numceng == 29)
                {
                    shuaguai30.SetActive(true);
                }
                else if (numceng == 30)
                {
                    shuaguai31.SetActive(true);
                }
                else if (numceng == 31)
                {
                    shuaguai32.SetActive(true);
                }
                
            }

        }
        else
        {
            // A group that comes after the countdown ran out is the next wave.
            if (time_daojishi <= 0)
            {
                numceng++;
            }
            // The countdown is reset here on every frame a monster is active, so numceng rises
            // only on the first such frame after a spawn. Example: at 0 the countdown ends,
            // shuaguai1 is activated, a monster appears, numceng becomes 1, and the countdown
            // restarts at 20.
            if (!jiangdinandu.activeSelf)
            {
                if (numceng < 25)
                {
                    time_daojishi = 20.0f;
                }
                else
                {
                    time_daojishi = 25.0f;
                }
                
            }
            else
            {
                time_daojishi = 25.0f;
            }
           

        }

        // Label font by width: above 2666 big, 1920 and below small, anything between normal.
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

    void OnGUI()
    {
        // Nothing is drawn while kongqiqiang is active, while any of the four zhuangtai UI flags
        // is set, or while timeScale is 0.
        if (kongqiqiang.activeSelf)
        {
            return;
        }
        
        if (zhuangtai.duihuapd)
        {
            return;
        }
        
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        
        if (zhuangtai.ui)
        {
            return;
        }
        
        if (zhuangtai.buxianshi_ui)
        {
            return;
        }


        // budongx scales a 1920-wide layout; at 1280 it is about 0.667. 2560×1080 is kept at 1 and
        // 3440×1440 at 1.35, instead of their width ratios of 1.333 and 1.79.
        float budongx = Screen.width * 1f / 1920f * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)//21比9
        {
            budongx = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            budongx = 1.35f;
        }

        if (Time.timeScale == 0f)
        {
            return;
        }


        // Two backdrops, 58 scaled pixels apart, each drawn at 66% opacity: wenzidi once and
        // wenzidi1 twice over the same rect, so the layers stack. Both use wenzidi's size at 35%.
        GUI.color = new Color(1f, 1f, 1f, 0.66f);
        GUI.skin = skin;
        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi);
        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi1);
        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi1);

        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx + 58f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi);
        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx + 58f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi1);
        GUI.DrawTexture(new Rect(26f * budongx, 360f * budongx + 58f * budongx, wenzidi.width * 0.35f * budongx, wenzidi.height * 0.35f * budongx), wenzidi1);

        GUI.color = new Color(1f, 1f, 1f, 1f);



        // Text origin in 1920-layout units, with values for a few widths; the labels multiply it
        // by budongx.
        float x1 = 98.0f;
        float y1 = 366.0f;

        if (Screen.width == 1920)
        {
            x1 = 98.0f;
            y1 = 366.0f;
        }
        else if (Screen.width == 1600)
        {
            x1 = 95f;
            y1 = 364f;
        }
        else if (Screen.width == 1366)
        {
            x1 = 86.0f;
            y1 = 360.0f;
        }
        else if (Screen.width == 1280)
        {
            x1 = 98.0f * budongx;
            y1 = 359.0f;
        }




        if (!guai1.activeSelf && !guai2.activeSelf && !guai3.activeSelf && !guai4.activeSelf && !guai5.activeSelf && !guai6.activeSelf && !guai7.activeSelf && !guai8.activeSelf && !guai9.activeSelf && !guai10.activeSelf && !guai11.activeSelf && !guai12.activeSelf && !guai13.activeSelf && !guai14.activeSelf && !guai15.activeSelf && !guai16.activeSelf && !guai17.activeSelf && !guai18.activeSelf && !guai19.activeSelf && !guai20.activeSelf && !guai21.activeSelf && !guai22.activeSelf && !guai23.activeSelf && !guai24.activeSelf && !guai25.activeSelf && !guai26.activeSelf && !guai27.activeSelf && !guai28.activeSelf && !guai29.activeSelf && !guai30.activeSelf && !guai31.activeSelf && !guai32.activeSelf)
        {
            // Between waves the next index is numceng + 1. Subtracting the stepped-over indices
            // below it gives the wave shown. Example: numceng 18 gives 19, which is above 17, so
            // wave 16 is shown.
            int xunshu1 = numceng + 1;
            if (xunshu1 > 19)
            {
                xunshu1 -= 4;
            }
            else if (xunshu1 > 17)
            {
                xunshu1 -= 3;
            }
            else if (xunshu1 > 9)
            {
                xunshu1 -= 2;
            }
            else if (xunshu1 > 4)
            {
                xunshu1 -= 1;
            }

            // numceng 32 means the last group has come and gone, so the completion text replaces
            // the countdown.
            if (numceng + 1 == 33)
            {
                GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"恭喜您抵挡住了全部敌人！");
                GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"恭喜您抵挡住了全部敌人！");
            }
            else
            {
                // Each label is drawn twice at the same rect, so the text is layered. The
                // countdown is cut to whole seconds.
                GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"距离第 {xunshu1} 波敌人进攻还有{(int)time_daojishi}秒");
                GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"距离第 {xunshu1} 波敌人进攻还有{(int)time_daojishi}秒");
            }
        }
        else
        {
            // During a wave, numceng already counts that wave and is mapped directly. After the
            // final spawner numceng is 32, shown as 32 − 4 = 28 of 28.
            int xunshu1 = numceng;
            if (xunshu1 > 19)
            {
                xunshu1 -= 4;
            }
            else if (xunshu1 > 17)
            {
                xunshu1 -= 3;
            }
            else if (xunshu1 > 9)
            {
                xunshu1 -= 2;
            }
            else if (xunshu1 > 4)
            {
                xunshu1 -= 1;
            }
            GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"当前关卡数: {xunshu1}/28");
            GUI.Label(new Rect(x1 * budongx, y1 * budongx, 680f * budongx, 100f * budongx), $"当前关卡数: {xunshu1}/28");
        }
        // The second line sits 58 scaled pixels lower, over the second backdrop.
        GUI.Label(new Rect(x1 * budongx, y1 * budongx + 58 * budongx, 680f * budongx, 100f * budongx), $"按CAPS键或左摇杆+右摇杆 发送请求");
        GUI.Label(new Rect(x1 * budongx, y1 * budongx + 58 * budongx, 680f * budongx, 100f * budongx), $"按CAPS键或左摇杆+右摇杆 发送请求");
    }
}
