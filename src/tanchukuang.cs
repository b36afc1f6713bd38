/*
 * Two independent timed popups drawn with immediate-mode GUI. A message box showing wenzi is
 * started by tanchukuang_open, gongzi_open or jiaoxue_open, which differ in the countdown values
 * they store. Update plays its sound once, grows it in and counts showtime down until it closes.
 * An item banner is started by baowu_open, which picks an icon and caption from the item name.
 * Update grows that icon to 0.7 scale and fades showtimebaowu, while OnGUI slides it upward. OnGUI
 * draws nothing while zhuangtai.dazhaoui is set, and Update keeps the message box shut whenever
 * maincc.gamenum is 4.
 */
using UnityEngine;

public class tanchukuang : MonoBehaviour
{
	public Texture2D tcktexture;
	public string wenzi;
	public GUIStyle wenzistyle;
	/// <summary>
	/// baowudi is the banner backdrop; baowu is replaced by each baowu_open call and keeps its
	/// previous texture when the name matches no branch.
	/// </summary>
	Texture2D baowudi, baowu;
	/// <summary>
	/// Serves as both the countdown and the GUI alpha of the message box: Update lowers it by 1.2 ×
	/// time_ui each frame and closes the box once it goes below 0.
	/// </summary>
	private float showtime = 5f;
	/// <summary>
	/// Countdown and alpha of the item banner, lowered from 1.5 by 0.25 × time_ui per frame, so it
	/// lasts 6 units of accumulated time_ui.
	/// </summary>
	private float showtimebaowu = 1.5f;
	private float daxiao;
	public bool open;
	private Font small, big;
	/// <summary>
	/// muisc makes the message sound play once per opening; each opener clears it.
	/// </summary>
	private bool muisc, huodebaowu;
	public string wenzi_baowu;
	private float daxiaobaowu;
	/// <summary>
	/// Vertical offset of the banner, reset to 0 by baowu_open and lowered on every OnGUI call,
	/// which moves the banner up the screen.
	/// </summary>
	private float baowuyjian;
	/// <summary>
	/// Copied into showtime when a showing times out.
	/// </summary>
	private int showtimeshangxian;
    // Use this for initialization
    void Start()
	{
		// Fonts and textures are loaded from Resources by path; the as cast yields null if the
		// loaded asset is not of the expected type.
		baowudi = Resources.Load("wupinui/zjm1_tongjing") as Texture2D;
		baowu = Resources.Load("wupinui/heilianhua") as Texture2D;
		small = Resources.Load("ziti/tck_small") as Font;
		big = Resources.Load("ziti/tck_big") as Font;
	}
	void OnGUI()
	{ if (zhuangtai.dazhaoui)
		{ return; }
		if (open)
		{
			GUI.depth = -1002;
			GUI.color = new Color(1, 1, 1, showtime);
			// Same scale rule as elsewhere: bili equals Screen.width / 1920.
			float bili = ((float)Screen.width * 1080) / 1920 / 1080;
			// Box is centred horizontally, sits 60*bili from the top and is scaled by daxiao.
			GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao, 60 * bili, tcktexture.width * bili * 1f * daxiao, tcktexture.height * bili * 1f * daxiao), tcktexture);
			// Exact comparison works because Update clamps daxiao to 1. With steps of 0.16 it
			// reaches 1.12 on the seventh frame and becomes exactly 1 on the eighth, and only then
			// is the text drawn.
			if (daxiao == 1)
			{
				// Screens 1360 pixels wide or narrower use the small font; wenzistyle is shared
				// with the banner, so each block sets the font before drawing.
				if (Screen.width <= 1360)
				{
					wenzistyle.font = small;
				}
				else
				{
					wenzistyle.font = big;
				}
				GUI.Label(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.4f * 0.5f, 96 * bili, tcktexture.width * bili * 0.4f, tcktexture.height * bili * 0.4f), wenzi, wenzistyle);
			}
		}
		if (huodebaowu)
		{
			GUI.depth = -9900;
			GUI.color = new Color(1, 1, 1, showtimebaowu);
			float bili = ((float)Screen.width * 1080) / 1920 / 1080;
			// Subtracted per OnGUI call, and Unity can call OnGUI more than once per frame for
			// layout and repaint events, so the slide speed depends on the event count as well as
			// time_ui.
			baowuyjian -= zhuangtai.time_ui * 65 * bili;
			// Backdrop is a full screen in size, offset by -55*bili and -40*bili, and moves up
			// with baowuyjian.
			GUI.DrawTexture(new Rect(-55 * bili, -40 * bili + baowuyjian - 150 * bili, Screen.width, Screen.height), baowudi);
			GUI.DrawTexture(new Rect(Screen.width / 2 - baowu.width * bili * 0.5f * daxiaobaowu, Screen.height / 2 - baowu.width * bili * 0.5f * daxiaobaowu + baowuyjian - 150 * bili, baowu.width * bili * 1f * daxiaobaowu, baowu.height * bili * 1f * daxiaobaowu), baowu);
			if (Screen.width <= 1360)
			{
				wenzistyle.font = small;
			}
			else
			{
				wenzistyle.font = big;
			}
			// Caption appears only after Update has clamped daxiaobaowu to exactly 0.7.
			if (daxiaobaowu == 0.7f)
			{
				GUI.Label(new Rect(Screen.width / 2 - baowu.width * bili * 0.4f * 0.5f - 78 * bili, Screen.height / 2 - baowu.width * bili * 0.5f * daxiao + 120 * bili + baowuyjian - 150 * bili, baowu.width * bili * 1f, baowu.height * bili * 0.8f), wenzi_baowu, wenzistyle);
			}
		}
	}
    // Update is called once per frame
    void Update()
	{
		// Checked every frame, so while maincc.gamenum is 4 the box cannot stay open; showtime and
		// daxiao keep their values.
		if (maincc.gamenum == 4)
		{
			open = false;
		}
		if (open)
		{
			if (!muisc)
			{
				muisc = true;
				gameObject.GetComponent<AudioSource>().time = 0.3f;
				gameObject.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
				gameObject.GetComponent<AudioSource>().Play();
			}
			if (daxiao < 1)
			{
				daxiao += zhuangtai.time_ui * 8;
			}
			else if (daxiao > 1)
			{
				daxiao = 1;
			}
			// Example: with showtime 5 and time_ui 0.02 per frame, showtime falls 0.024 per frame
			// and goes below 0 on frame 209.
			showtime -= zhuangtai.time_ui*1.2f;
			if (showtime < 0)
			{
				// showtime is refilled here at close rather than by the openers when the box was
				// closed, so the next showing starts from the limit stored by the most recent
				// opener.
				showtime = showtimeshangxian;
				daxiao = 0;
				open = false;
			}
		}
		if (huodebaowu)
		{
			// Same grow-and-clamp pattern as daxiao, with 0.7 as the cap.
			if (daxiaobaowu < 0.7f)
			{
				daxiaobaowu += zhuangtai.time_ui*8;
			}
			else if (daxiaobaowu > 0.7f)
			{
				daxiaobaowu = 0.7f;
			}
			showtimebaowu -= zhuangtai.time_ui * 0.25f;
			if (showtimebaowu < 0)
			{
				showtimebaowu = 1.5f;
				daxiaobaowu = 0;
				huodebaowu = false;
			}
		}
	}
	public void baowu_open(string baowuname)
	{       if (huodebaowu) {
			showtimebaowu = 1.5f;
			daxiaobaowu = 0;
			huodebaowu = false;

		}
		huodebaowu = true;	
		baowuyjian = 0;
		// An exact string match on the item name selects the icon path and caption, and several
		// names share one icon. An unmatched name leaves baowu and wenzi_baowu unchanged while the
		// banner still opens.
		if (baowuname== "黑莲花花瓣")
		{
			baowu = Resources.Load("wupinui/heilianhua") as Texture2D;
			wenzi_baowu = "获得 黑莲花花瓣×1";
		}
		else if (baowuname == "青垣县志【上】")
		{
			baowu = Resources.Load("wupinui/qinghengshang") as Texture2D;
			wenzi_baowu = "获得 青垣县志【上】×1";
		}
		else if (baowuname == "巫狰之心")
		{
			baowu = Resources.Load("wupinui/wuzhengxin") as Texture2D;
			wenzi_baowu = "获得 巫狰之心×1";
		}
		else if (baowuname == "方化之眼")
		{
			baowu = Resources.Load("wupinui/fanghua") as Texture2D;
			wenzi_baowu = "获得 方化之眼×1";
		}
		else if (baowuname == "方延广公传")
		{
			baowu = Resources.Load("wupinui/fangyanguang") as Texture2D;
			wenzi_baowu = "获得 方延广公传×1";
		}
		else if (baowuname == "枯骨")
		{
			baowu = Resources.Load("wupinui/kugu") as Texture2D;
			wenzi_baowu = "获得 枯骨×1";
		}
		else if (baowuname == "魔巫狰之心")
		{
			baowu = Resources.Load("wupinui/mowuzhengxin") as Texture2D;
			wenzi_baowu = "获得 魔巫狰之心×1";
		}
		else if (baowuname == "雪莲圣草")
		{
			baowu = Resources.Load("wupinui/xuelian") as Texture2D;
			wenzi_baowu = "获得 雪莲圣草×1";
		}
		else if (baowuname == "冥泉血草")
		{
			baowu = Resources.Load("wupinui/mingquan") as Texture2D;
			wenzi_baowu = "获得 冥泉血草×1";
		}
		else if (baowuname == "青垣县志【下】")
		{
			baowu = Resources.Load("wupinui/qinghengxia") as Texture2D;
			wenzi_baowu = "获得 青垣县志【下】×1";
		}
		else if (baowuname == "洪荒经")
		{
			baowu = Resources.Load("wupinui/honghuang") as Texture2D;
			wenzi_baowu = "获得 洪荒经×1";
		}
		else if (baowuname == "泽虺之元")
		{
			baowu = Resources.Load("wupinui/zezhiyuan") as Texture2D;
			wenzi_baowu = "获得 泽虺之元×1";
		}
		else if (baowuname == "灵木之华")
		{
			baowu = Resources.Load("wupinui/lingmu") as Texture2D;
			wenzi_baowu = "获得 灵木之华×1";
		}
		else if (baowuname == "洛灵丹")
		{
			baowu = Resources.Load("wupinui/luoling") as Texture2D;
			wenzi_baowu = "获得 洛灵丹×1";
		}
		else if (baowuname == "涌昆")
		{
			baowu = Resources.Load("wupinui/shanhu") as Texture2D;
			wenzi_baowu = "获得 涌昆×1";
		}
		else if (baowuname == "黑玉记残卷壹")
		{
			baowu = Resources.Load("wupinui/zushi") as Texture2D;
			wenzi_baowu = "获得 黑玉记残卷壹×1";
		}
		else if (baowuname == "东溟风物考")
		{
			baowu = Resources.Load("wupinui/dongying") as Texture2D;
			wenzi_baowu = "获得 东溟风物考×1";
		}
		else if (baowuname == "黑玉记残卷贰")
		{
			baowu = Resources.Load("wupinui/zushi") as Texture2D;
			wenzi_baowu = "获得 黑玉记残卷贰×1";
		}
		else if (baowuname == "贪妄之魂")
		{
			baowu = Resources.Load("wupinui/tanwang") as Texture2D;
			wenzi_baowu = "获得 贪妄之魂×1";
		}
		else if (baowuname == "万灵宗上卷")
		{
			baowu = Resources.Load("wupinui/wanlingzongshang") as Texture2D;
			wenzi_baowu = "获得 万灵宗上卷×1";
		}
		else if (baowuname == "万灵宗中卷")
		{
			baowu = Resources.Load("wupinui/wanlingzongshang") as Texture2D;
			wenzi_baowu = "获得 万灵宗中卷×1";
		}
		else if (baowuname == "万灵宗下卷")
		{
			baowu = Resources.Load("wupinui/wanlingzongxia") as Texture2D;
			wenzi_baowu = "获得 万灵宗下卷×1";
		}
		else if (baowuname == "鉴德广记")
		{
			baowu = Resources.Load("wupinui/jiande") as Texture2D;
			wenzi_baowu = "获得 鉴德广记×1";
		}
		else if (baowuname == "盟主令牌")
		{
			baowu = Resources.Load("wupinui/mengzhu") as Texture2D;
			wenzi_baowu = "获得 盟主令牌×1";
		}
		else if (baowuname == "库罗邪族史")
		{
			baowu = Resources.Load("wupinui/zushi") as Texture2D;
			wenzi_baowu = "获得 库罗邪族史×1";
		}
		else if (baowuname == "库罗邪徽记")
		{
			baowu = Resources.Load("wupinui/weiji") as Texture2D;
			wenzi_baowu = "获得 库罗邪徽记×1";
		}
		else if (baowuname == "降仙志")
		{
			baowu = Resources.Load("wupinui/xiangxian") as Texture2D;
			wenzi_baowu = "获得 降仙志×1";
		}
		else if (baowuname == "天罡五行法咒")
		{
			baowu = Resources.Load("wupinui/tianbawuxing") as Texture2D;
			wenzi_baowu = "获得 天罡五行法咒×1";
		}
		else if (baowuname == "伽勒古斯的石雕")
		{
			baowu = Resources.Load("wupinui/shidiao") as Texture2D;
			wenzi_baowu = "获得 伽勒古斯的石雕×1";
		}
		else if (baowuname == "大提勒的墓志")
		{
			baowu = Resources.Load("wupinui/muzhi") as Texture2D;
			wenzi_baowu = "获得 大提勒的墓志×1";
		}
		else if (baowuname == "沙骨巨狼的精魄")
		{
			baowu = Resources.Load("wupinui/lang") as Texture2D;
			wenzi_baowu = "获得 沙骨巨狼的精魄×1";
		}
		else if (baowuname == "癿阤鸣石")
		{
			baowu = Resources.Load("wupinui/mingshi") as Texture2D;
			wenzi_baowu = "获得 癿阤鸣石×1";
		}
		else if (baowuname == "克里汗全图")
		{
			baowu = Resources.Load("wupinui/kelihan") as Texture2D;
			wenzi_baowu = "获得 克里汗全图×1";
		}
		else if (baowuname == "梵阴劫")
		{
			baowu = Resources.Load("wupinui/fanyin") as Texture2D;
			wenzi_baowu = "获得 梵阴劫×1";
		}
		else if (baowuname == "偃石之枢")
		{
			baowu = Resources.Load("wupinui/pigu") as Texture2D;
			wenzi_baowu = "获得 偃石之枢×1";
		}
		else if (baowuname == "沙尔丹的头冠")
		{
			baowu = Resources.Load("wupinui/shaerdantou") as Texture2D;
			wenzi_baowu = "获得 沙尔丹的头冠×1";
		}
		else if (baowuname == "青凤奇术")
		{
			baowu = Resources.Load("wupinui/qingfeng") as Texture2D;
			wenzi_baowu = "获得 青凤奇术×1";
		}
		else if (baowuname == "紫云之露")
		{
			baowu = Resources.Load("wupinui/ziyun") as Texture2D;
			wenzi_baowu = "获得 紫云之露×1";
		}
		else if (baowuname == "凌云本纪【上】")
		{
			baowu = Resources.Load("wupinui/lingyunshang") as Texture2D;
			wenzi_baowu = "获得 凌云本纪【上】×1";
		}
		else if (baowuname == "凌云本纪【下】")
		{
			baowu = Resources.Load("wupinui/lingyunxia") as Texture2D;
			wenzi_baowu = "获得 凌云本纪【下】×1";
		}
		else if (baowuname == "幻灵之影")
		{
			baowu = Resources.Load("wupinui/huanling") as Texture2D;
			wenzi_baowu = "获得 幻灵之影×1";
		}
		else if (baowuname == "玄霓之泪")
		{
			baowu = Resources.Load("wupinui/xuannizhilei") as Texture2D;
			wenzi_baowu = "获得 玄霓之泪×1";
		}
	}
	/// <summary>
	/// Reopening while open resets showtime to 5 and the scale to 0, so the box restarts. When the
	/// box was closed, only the limit and the sound flag change, and showtime keeps the value left
	/// by the last timeout.
	/// </summary>
	public void tanchukuang_open()
	{
		if (open)
		{
			showtime = 5f;
			showtimeshangxian = 5;
			daxiao = 0;
			open = false;
			muisc = false;
		}
		showtimeshangxian = 5;
		muisc = false;
		open = true;
	}
	/// <summary>
	/// Same flow as tanchukuang_open, with 20 in place of 5.
	/// </summary>
	public void gongzi_open()
	{
		if (open)
		{
			showtime = 20f;
			showtimeshangxian = 20;
			daxiao = 0;
			open = false;
			muisc = false;
		}
		showtimeshangxian = 20;
		muisc = false;
		open = true;
	}
	/// <summary>
	/// Unlike the other openers, this sets showtime itself to 999999 even when the box was closed,
	/// so this showing starts from that countdown.
	/// </summary>
	public void jiaoxue_open()
	{
		if (open)
		{
			showtime = 999999;
			showtimeshangxian = 999999;
			daxiao = 0;
			open = false;
			muisc = false;
		}
		showtime = 999999;
		muisc = false;
		open = true;
	}
}
