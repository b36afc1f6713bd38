/*
 * Sets up floor and difficulty when a trial scene starts and shows the floor label in a screen
 * corner. Start refills life and uses the active scene's name to set zhuangtai.hard, save the
 * level and set the static numceng. OnGUI draws the backgrounds and label unless a UI flag is set
 * or time is paused. Update picks the label font by screen width every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using DG.Tweening;

public class xuegong_shixueyin : MonoBehaviour
{
	Font font_big;
	Font font_normal;
	Font font_small;
	/// <summary>
	/// Static, so the value survives scene loads and is shared by every instance. A scene not
	/// listed in Start keeps the last value.
	/// </summary>
	public static int numceng=1;
	public GUISkin skin;
	public Texture2D wenzidi;
	public Texture2D wenzidi1;
	float mingantime;
	float mingan = 1f;

	void Start()
	{//初始当前楼层 定义难度
		zhuangtai.life_nan1=zhuangtai.lifemax_nan1;
		if(SceneManager.GetActiveScene().name=="sence_xuegong1"){
			// Each branch saves the floor offset plus one. For example, sence_xuegong41 gives hard
			// 4, saved level 41 and numceng 40.
			zhuangtai.hard=1;ralretix.HeroProperty.SaveBloodPalaceLevel(0+1);numceng=0;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong11"){
			zhuangtai.hard=2;ralretix.HeroProperty.SaveBloodPalaceLevel(10+1);numceng=10;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong21"){
			zhuangtai.hard=3;ralretix.HeroProperty.SaveBloodPalaceLevel(20+1);numceng=20;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong31"){
			zhuangtai.hard=3;ralretix.HeroProperty.SaveBloodPalaceLevel(30+1);numceng=30;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong41"){
			zhuangtai.hard=4;ralretix.HeroProperty.SaveBloodPalaceLevel(40+1);numceng=40;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong51"){
			zhuangtai.hard=2;ralretix.HeroProperty.SaveBloodPalaceLevel(50+1);numceng=50;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong61"){
			zhuangtai.hard=3;ralretix.HeroProperty.SaveBloodPalaceLevel(60+1);numceng=60;zhuangtai.pingjia_siwang = 0;
		}
		else if(SceneManager.GetActiveScene().name=="sence_xuegong71"){
			zhuangtai.hard=3;ralretix.HeroProperty.SaveBloodPalaceLevel(70+1);numceng=70;zhuangtai.pingjia_siwang = 0;
		}
        else if (SceneManager.GetActiveScene().name == "sence_xuegong81")
        {
            zhuangtai.hard = 5; ralretix.HeroProperty.SaveBloodPalaceLevel(80 + 1); numceng = 80; zhuangtai.pingjia_siwang = 0;
        }

        //字体
        font_big = Resources.Load("font/font_big") as Font;
        font_normal = Resources.Load("font/font_normal") as Font;
        font_small = Resources.Load("font/font_small") as Font;
    }
    void OnGUI()
    {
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
        // Scale is relative to a width of 1920, so 1280 gives about 0.667. Two ultrawide sizes get
        // fixed values instead.
        float zoomx = Screen.width * 1.0f / 1920 * 1.0f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            zoomx = 1.0f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            zoomx = 1.35f;
        }

        if (Time.timeScale == 0)
        {
            return;
        }
		GUI.color = new Color(1,1,1,0.66f);//透明度设置
        GUI.skin = skin;//设置GUI皮肤
		// Boxes are 35 percent of the wenzidi size times zoomx, drawn at alpha 0.66. The wenzidi1
		// draws reuse wenzidi's size.
		GUI.DrawTexture(new Rect(26*zoomx, 360*zoomx, wenzidi.width*0.35f*zoomx, wenzidi.height*0.35f*zoomx), wenzidi);
		GUI.DrawTexture(new Rect(26*zoomx, 360*zoomx, wenzidi.width*0.35f*zoomx, wenzidi.height*0.35f*zoomx), wenzidi1);
		GUI.DrawTexture(new Rect(26*zoomx, 360*zoomx, wenzidi.width*0.35f*zoomx, wenzidi.height*0.35f*zoomx), wenzidi1);
		
		GUI.color = new Color(1,1,1,1);//透明度设置
        float txt_x=98;
		float txt_y=366;
		// Offsets are in 1920-based units and are multiplied by zoomx in the Rect.
		if(Screen.width==1920){txt_x=98;txt_y=366;}
		else if(Screen.width==1600){txt_x=95;txt_y=364;}
		else if(Screen.width==1366){txt_x=86;txt_y=360;}
		else if(Screen.width==1280){txt_x=98*zoomx;txt_y=359;}//1280x720
		GUI.Label(new Rect(txt_x*zoomx,txt_y*zoomx,680*zoomx, 100*zoomx),"试炼关卡：第 "+numceng+" 层");
		GUI.Label(new Rect(txt_x*zoomx,txt_y*zoomx,680*zoomx, 100*zoomx),"试炼关卡：第 "+numceng+" 层");
    }
    void Update()
    {//需要每帧刷新样式，否则在ugui之下看不见
        // Widths above 2666 use the big font, widths up to 1920 use the small one, and widths in
        // between use the normal one; 2560 picks normal. The change is made on the assigned
        // GUISkin asset itself.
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
}
