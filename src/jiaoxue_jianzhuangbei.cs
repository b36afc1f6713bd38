/*
 * A tutorial step watcher: numpd selects the step. After a one-second delay, Update checks that
 * step's completion condition each frame. On completion it destroys itself, and for most steps it
 * first activates shengcheng. Some steps instead keep a target's life at 300 or grant items once.
 * Update also picks a label font by screen width, and OnGUI draws the hint box and text, chosen by
 * input device and language, unless a dialogue or other UI is showing.
 */
using UnityEngine;

public class jiaoxue_jianzhuangbei : MonoBehaviour
{
	public int numpd = 1;
	public GameObject shengcheng;
	public GameObject dajian;
	public GameObject xlx;
	public GameObject xlx_ansha;
	public GameObject diaoluo_guiwei;
	public GameObject[] zhandou_guai;
	private Font font_big;
	private Font font_small;
	private Font font_normal;

	private float timepd;
	public GameObject fj;
	private float faxiantime;
	public GUISkin skin;
	public Texture2D wenzidi;
	public Texture2D wenzidi1;
	public string wenzi = string.Empty;
	public string wenzipc = string.Empty;
	public string wenzi_en = string.Empty;
	public string wenzipc_en = string.Empty;
	private string wenzicc = string.Empty;
	private float mingan = 1.0f;
	private float mingantime;
	/// <summary>
	/// One-shot flags, so the items for steps 14 and 17 are granted only on the first qualifying
	/// frame.
	/// </summary>
	private bool geixuehupo;
	private bool geijiu;

	void Start()
	{	
		font_big = Resources.Load("font/font_big") as Font;
		font_small = Resources.Load("font/font_small") as Font;
		font_normal = Resources.Load("font/font_normal") as Font;
	}

	void Update()
	{
		timepd += Time.deltaTime;

		// For the first second after enabling, no step checks run and the font is not updated.
		if (timepd < 1)
		{
			return;
		}

		if (numpd == 1)
		{
			// Unity treats destroyed objects as null, so this fires once dajian has been
			// destroyed.
			if (dajian == null)
			{
				shengcheng.SetActive(true);
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 2)
		{
			if (zhuangtai.fjwuqi == 3 && !zhuangtai.ui)
			{
				shengcheng.SetActive(true);
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 7)
		{
			// Steps 7 and 11–13 never complete here. They only reset xlx's life to 300 every
			// frame; 11–13 also clear jiaoxueguai.
			xlx.GetComponent<XlxHit>().life = 300;
		}
		else if (numpd == 11)
		{
			xlx.GetComponent<XlxHit>().life = 300;
			xlx.GetComponent<XlxHit>().jiaoxueguai = false;
		}
		else if (numpd == 12)
		{
			xlx.GetComponent<XlxHit>().life = 300;
			xlx.GetComponent<XlxHit>().jiaoxueguai = false;
		}
		else if (numpd == 13)
		{
			xlx.GetComponent<XlxHit>().life = 300;
			xlx.GetComponent<XlxHit>().jiaoxueguai = false;
		}
		else if (numpd == 8)
		{
			if (MouseLookcc.lookcc == 3 && xlx)
			{
				xlx.GetComponent<XlxHit>().jiaoxueguai = false;
			}

			if (xlx == null)
			{
				shengcheng.SetActive(true);
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 9)
		{
			// Step 9 treats an enabled Xlxxunluo on xlx_ansha as "not yet spotted" and keeps
			// diaoluo_guiwei's collider off. Once spotted, life is held at 300 unless the player
			// is in a shuangchi_zhongjie or quan_zhua attack. After 2 seconds the collider turns
			// on and XlxCaozuo is disabled. After 3.5 seconds the enemy is put back to patrol at a
			// fixed local position and rotation, and the timer restarts.
			if (xlx_ansha)
			{
				if (xlx_ansha.GetComponent<Xlxxunluo>().enabled)
				{
					diaoluo_guiwei.GetComponent<BoxCollider>().enabled = false;
					faxiantime = 0;
				}
				else
				{
					if ((fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie) || (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zhua))
					{

					}
					else
					{
						xlx_ansha.GetComponent<XlxHit>().life = 300;
					}

					faxiantime += Time.deltaTime;
					if (faxiantime > 2)
					{
						diaoluo_guiwei.GetComponent<BoxCollider>().enabled = true;
						xlx_ansha.GetComponent<XlxCaozuo>().enabled = false;
						if (faxiantime > 3.5f)
						{
							xlx_ansha.GetComponent<Xlxxunluo>().enabled = true;
							xlx_ansha.GetComponent<Xlxxunluo>().lookpd = false;
							xlx_ansha.GetComponent<Xlxxunluo>().lookren = false;
							xlx_ansha.GetComponent<Xlxxunluo>().faxiantime = 0;

							xlx_ansha.GetComponent<XlxCaozuo>().enabled = false;
							xlx_ansha.GetComponent<XlxCaozuo>().xunluo = true;
							xlx_ansha.GetComponent<XlxAnimation>().enabled = false;
							xlx_ansha.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
							xlx_ansha.transform.localPosition = new Vector3(-28.8f, -2.1f, -6);
							xlx_ansha.transform.localEulerAngles = new Vector3(0, -394, 0);

							faxiantime = 0;
						}
					}
				}
			}
			if (xlx_ansha == null)
			{
				shengcheng.SetActive(true);
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 10)
		{
			// Reads indices 0–2, so zhandou_guai needs at least three entries for step 10.
			if (zhandou_guai[0] == null && zhandou_guai[1] == null && zhandou_guai[2] == null)
			{
				shengcheng.SetActive(true);
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 14)
		{
			if (!geixuehupo)
			{
				geixuehupo = true;
                ralretix.Item.ChangeItemCount(90012, 1, true);
			}

			// Step 14 ends when the first monster is gone or skill 10012 sits in any of rune slots
			// 0–2. Unlike earlier steps, shengcheng is not activated.
			if (zhandou_guai[0] == null || ralretix.UI_Rune_btnSetting.RuneSkillIDBy(0) == 10012 || ralretix.UI_Rune_btnSetting.RuneSkillIDBy(1) == 10012 || ralretix.UI_Rune_btnSetting.RuneSkillIDBy(2) == 10012)
			{
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 15)
		{
			if (zhandou_guai[0] == null || (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_zhongji))
			{
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 16)
		{
			if (zhandou_guai[0] == null)
			{
				Destroy(this.gameObject);
			}
		}
		else if (numpd == 17)
		{
			if (!geijiu)
			{
				geijiu = true;
                ralretix.Item.ChangeItemCount(90037, 1, true);

				// Besides the two ChangeItemCount grants, step 17 also raises zhuangtai.jiu by
				// one. The step ends when the player performs the hejiu attack.
				zhuangtai.jiu ++;
                ralretix.Item.ChangeItemCount(10014, 1, true);
			}

			if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.hejiu)
			{
                Destroy(this.gameObject);
			}
		}

		// Font by width: above 2666 uses big, 1920 or less uses small, and anything between uses
		// normal. For example, 2560 gets the normal font.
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
		// The hint is hidden while a dialogue, dazhaoui or another UI is up.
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

		// Layout scale relative to a 1920-wide screen; for example, 1280 gives about 0.667. Two
		// ultrawide sizes use fixed values instead.
		float num = Screen.width * 1f / 1920 * 1;
		if (Screen.width == 2560 && Screen.height == 1080)
		{
			num = 1;
		}
		if (Screen.width == 3440 && Screen.height == 1440)
		{
			num = 1.35f;
		}

		// The backdrop is drawn at 66% alpha, and stacking wenzidi1 twice over wenzidi makes it
		// more opaque. The second box at y 998 is drawn the same way, but with only one wenzidi1
		// layer.
		GUI.color = new Color(1, 1, 1, 0.66f);
		GUI.skin = skin;
		GUI.DrawTexture(new Rect(26 * num, 360 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi);
		GUI.DrawTexture(new Rect(26 * num, 360 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi1);
		GUI.DrawTexture(new Rect(26 * num, 360 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi1);
		
		if (numpd == 14 && !ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
		{
			GUI.DrawTexture(new Rect(6 * num, 410 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi);
			GUI.DrawTexture(new Rect(6 * num, 410 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi1);
		}

		GUI.DrawTexture(new Rect(26 * num - 38 * num, 998 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi);
		GUI.DrawTexture(new Rect(26 * num - 38 * num, 998 * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), wenzidi1);
		GUI.color = new Color(1, 1, 1, 1f);

		// Text choice: wenzi by default, or wenzipc when the last input was neither joystick nor
		// keyboard and wenzipc is non-empty. For any language other than zh-CN, wenzi_en and
		// wenzipc_en are chosen the same way.
		wenzicc = wenzi;
        if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard && wenzipc != string.Empty)
        {
            wenzicc = wenzipc;
        }
        if (I2.Loc.LocalizationManager.CurrentLanguageCode != "zh-CN")
        {
            wenzicc = wenzi_en;
            if (!ralretix.DataMgr.LastInputIsJoystickOrKeyboard && wenzipc_en != string.Empty)
            {
                wenzicc = wenzipc_en;
            }
        }

		// Per-width text offsets. At 1280, xx is already multiplied by num and is scaled again
		// below, giving about 98 × 0.667 × 0.667 ≈ 43.6 pixels.
		float xx = 98;
		float yy = 366;
		if (Screen.width == 1920){
			xx = 98; yy = 366;
		}else if (Screen.width == 1600){
			xx = 95; yy = 364;
		}else if (Screen.width == 1366){
			xx = 86; yy = 360;
		}else if (Screen.width == 1280){
			xx = 98 * num; yy = 359;
		}

		// The label is drawn twice in the same place, which stacks the text.
		GUI.Label(new Rect(xx * num, yy * num, 680 * num, 100 * num), wenzicc);
		GUI.Label(new Rect(xx * num, yy * num, 680 * num, 100 * num), wenzicc);

		if (numpd == 14 && !ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
		{
            if (I2.Loc.LocalizationManager.CurrentLanguageCode != "zh-CN")
            {
                GUI.Label(new Rect(xx * num - 20 * num, yy * num + 50 * num, 680 * num, 100 * num), "(When equipped, you need to double-click the shortcut box first, and then double-click the skill)");
            }
            else
            {
                GUI.Label(new Rect(xx * num - 20 * num, yy * num + 50 * num, 680 * num, 100 * num), "（装备时需要先双击快捷框，再双击技能）");
            }
		}	

        // GetInt returns 0 for a missing key. The skip hint therefore shows only when "dadaoge"
        // holds a nonzero value, or from step 14 onward.
        if(PlayerPrefs.GetInt("dadaoge") != 0) 
		{
            if (I2.Loc.LocalizationManager.CurrentLanguageCode != "zh-CN")
            {
                GUI.Label(new Rect(xx * num - 38 * num, yy * num + 638 * num, 680 * num, 100 * num), "To skip the teaching level, please press 0");
            }
            else
            {
                GUI.Label(new Rect(xx * num - 38 * num, yy * num + 638 * num, 680 * num, 100 * num), "跳过教学关卡请按0");
            }
		}
		else if (numpd >= 14)
		{	
            if (I2.Loc.LocalizationManager.CurrentLanguageCode != "zh-CN")
            {
                GUI.Label(new Rect(xx * num - 38 * num, yy * num + 638 * num, 680 * num, 100 * num), "To skip the teaching level, please press 0");
            }
            else
            {
                GUI.Label(new Rect(xx * num - 38 * num, yy * num + 638 * num, 680 * num, 100 * num), "跳过教学关卡请按0");
            }
		}
	}
}
