/*
 * Copies nandu into zhuangtai.hard once at start, picks the label font for the current screen
 * width every frame, and in OnGUI draws a translucent panel with a label showing numceng. OnGUI
 * draws nothing while any of the zhuangtai flags duihuapd, dazhaoui, ui or buxianshi_ui is set, or
 * while Time.timeScale is 0. The label uses whichever font Update last put into skin.label.font.
 */
using UnityEngine;
public class diyu_nandu : MonoBehaviour
{
    private Font font_big, font_normal, font_small;
    public int nandu = 4;
    public int numceng = 1;
    public GUISkin skin;
    public Texture2D wenzidi;//信息文字底板
    public Texture2D wenzidi1;//信息文字底板
    // Start is called before the first frame update
    void Start()
    {
       
        //锁定难度，从创建房间就开始锁定的
        zhuangtai.hard = nandu;

        // A missing font asset makes Resources.Load return null, and the as-cast keeps it null, so
        // Update would then put null into skin.label.font.
        font_big = Resources.Load("font/font_big") as Font;
        font_normal = Resources.Load("font/font_normal") as Font;
        font_small = Resources.Load("font/font_small") as Font;
    }

    void Update()
    {
        // Widths above 2666 use font_big, 1920 and below use font_small, and the band from 1921 to
        // 2666 uses font_normal; for example, 2560 falls in the middle band.
        if (Screen.width > 2666)//4k
        {
            skin.label.font = font_big;
        }
        else if (Screen.width <= 1920)//1920
        {
            skin.label.font = font_small;
        }
        else//2560
        {
            skin.label.font = font_normal;
        }
    }

    void OnGUI()
    {

        //对话界面
        if (zhuangtai.duihuapd)
        {
            return;
        }

        //打招呼界面
        if (zhuangtai.dazhaoui)
        {
            return;
        }

        //暂停界面
        if (zhuangtai.ui)
        {
            return;
        }

        if (zhuangtai.buxianshi_ui)
        {
            return;
        }

        // baoma scales coordinates laid out for a 1920-wide screen. At 1280 wide it is 1280/1920 ≈
        // 0.667, and at 3840 it is 2.0. Two ultrawide sizes override the ratio: 2560x1080 would
        // give 1.333 but uses 1.0, and 3440x1440 would give about 1.79 but uses 1.35.
        float baoma = Screen.width * 1f / 1920 * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            baoma = 1.0f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            baoma = 1.35f;
        }
        //没暂停的时候才进行游戏画面的显示
        if (Time.timeScale == 0)
        {
            return;
        }
        GUI.color = new Color(1,1,1,0.66f);
        GUI.skin = skin;
        GUI.DrawTexture(new Rect(26 * baoma, 360 * baoma, wenzidi.width * 0.35f * baoma, wenzidi.height * 0.35f * baoma), wenzidi);
        GUI.DrawTexture(new Rect(26 * baoma, 360 * baoma, wenzidi.width * 0.35f * baoma, wenzidi.height * 0.35f * baoma), wenzidi1);
        GUI.DrawTexture(new Rect(26 * baoma, 360 * baoma, wenzidi.width * 0.35f * baoma, wenzidi.height * 0.35f * baoma), wenzidi1);
        GUI.color = new Color(1, 1, 1, 1);
        // zb1 and zb2 are the label's x and y in 1920-based units before baoma scaling, and any
        // width not listed below keeps 98 and 366.
        float zb1 = 98;
        float zb2 = 366;
        //在不同分辨率下微调
        if (Screen.width == 1920)
        {
            zb1 = 98;
            zb2 = 366;
        }
        else if (Screen.width == 1600)
        {
            zb1 = 95;
            zb2 = 364;
        }
        else if (Screen.width == 1366)
        {
            zb1 = 86;
            zb2 = 360;
        }
        else if (Screen.width == 1280)
        {
            zb1 = 98 * baoma;
            zb2 = 359;
        }
        // The label rectangle is scaled by baoma, so at 1600 wide its x is 95 * 0.833 ≈ 79 pixels.
        GUI.Label(new Rect(zb1 * baoma, zb2 * baoma, 680 * baoma, 100 * baoma), "地狱关卡：第 " + numceng + " 层");
        GUI.Label(new Rect(zb1 * baoma, zb2 * baoma, 680 * baoma, 100 * baoma), "地狱关卡：第 " + numceng + " 层");
    }
}
