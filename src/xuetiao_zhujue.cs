/*
 * Draws the main in-game prompt layer with Unity's immediate-mode GUI. Start caches starting
 * values, finds the nan1 and guai objects by name when they are unassigned, and loads fonts plus
 * alternate prompt textures from Resources; OnGUI depends on both objects. On each GUI call, OnGUI
 * walks one priority chain of player states and shared zhuangtai flags, draws at most one prompt
 * at the bottom centre, then draws a counter badge at the top right for zhuangtai.jingyuan. Update
 * clears the three static prompt flags every 0.2 seconds, so other code must keep setting them for
 * a prompt to stay up. It also pulses the badge when the counter changes and picks the label font
 * by screen width.
 */
using UnityEngine;

public class xuetiao_zhujue : MonoBehaviour {
//是否是新手教学
public bool xinshoujiaoxue = false;


public GameObject nan1;
public Texture2D xt_zhujue;
public Texture2D xt_tili;
public Texture2D xt_nuqidi;
public Texture2D xt_nuqi;
public Texture2D xt_nuqi1;
public Texture2D jingyuan;
public Texture2D jingyuandi;

public GameObject main;

private GUIStyle sty;

//字体
private Font font_big;
private Font font_normal;
private Font font_small;

/// <summary>
/// Vertical offsets eased in Update; of these, only nan1_y is read in OnGUI, as the y of the GUI
/// group.
/// </summary>
private float nan2_y = 0f;
private float nan1_y = 0f;
private float nv1_y = 0f;
private float nv2_y = 0f;
private float nan2_big = 1;
private float nan1_big = 0.5f;
private float nv1_big = 0.5f;
private float nv2_big = 0.5f;
public GameObject guai;
//注意这里是 屏幕 显示位置数值
private int gaodu1 = 0;
/// <summary>
/// Update eases toward these targets and stops once a value is within 0.5 of its target, e.g.
/// nan2_y settles anywhere in 137.5–138.5 instead of creeping toward 138 forever.
/// </summary>
private int gaodu2 = 138;
private int gaodu3 = 217;
private int gaodu4 = 296;
/// <summary>
/// Update adds ten times the frame time, so passing 2 takes about 0.2 seconds; that is the lifetime
/// of the static prompt flags.
/// </summary>
private float time = 0;
public GUISkin skin;
/// <summary>
/// Last counter value seen by Update; a difference triggers the badge pulse.
/// </summary>
private int jingyuanold;
/// <summary>
/// Badge icon scale: set to 1.15 when the counter changes, then eased back to 1.
/// </summary>
private float jingyuandaxiao=1;

public RenderTexture ditu;
public static bool showditu=false;
public Texture2D ditubian;
public Texture2D zuoyoudi;
public Texture2D zuo;
private Texture2D zuopc;
public Texture2D you;
private Texture2D youpc;
public Texture2D Ydi;
public Texture2D Y1;
private Texture2D Y1pc;
public Texture2D Y2;
private Texture2D Y2pc;
/// <summary>
/// Blink phase shared by every animated prompt branch in OnGUI; switching branches carries the
/// phase over instead of restarting it.
/// </summary>
private float zuoyoutime = 0f;
public Texture2D zhongjieji;
private Texture2D zhongjieji_pc;
private Texture2D zhongjieji_en;
private Texture2D zhongjieji_pc_en;
/// <summary>
/// Set by other code; Update clears this and the next two statics every 0.2 seconds, and OnGUI
/// clears all three while zhuangtai.QTEpd is set.
/// </summary>
public static bool zhongjiejiui = false;
public Texture2D jiaohu;
private Texture2D jiaohupc;
public static bool jiaohuui = false;
public static bool shibeiui = false;
public float xxx = 80f;

    void Start () {
        nan2_y = gaodu1;
        nan1_y = gaodu2;
        nv2_y = gaodu3;
        nv1_y = gaodu4;
		// Seeding from the current value keeps the badge from pulsing on the first Update.
		jingyuanold = zhuangtai.jingyuan;
		// Name lookups are a fallback for Inspector slots left empty; OnGUI and Update dereference
		// both objects without null checks.
		if (nan1 == null) {
			nan1 = GameObject.Find ("fj");
		}
		if (guai==null) {
			guai = GameObject.Find ("target");
		}
        // These Resources textures are the variants drawn when
        // DataMgr.LastInputIsJoystickOrKeyboard is false; the Inspector-assigned ones are drawn
        // when it is true.
        jiaohu = Resources.Load("uinew/R2") as Texture2D;
        jiaohupc = Resources.Load("uinew/e") as Texture2D;
        zhongjieji_pc = Resources.Load("uinew/zhongjiejipc") as Texture2D;
        zhongjieji_en = Resources.Load("uinew/zhongjieji_en") as Texture2D;
        zhongjieji_pc_en = Resources.Load("uinew/zhongjiejipc_en") as Texture2D;
        zuopc = Resources.Load("uinew/zuoyaoganpc") as Texture2D;
        youpc = Resources.Load("uinew/youyaoganpc") as Texture2D;
        Y1pc = Resources.Load("uinew/ypc1") as Texture2D;
        Y2pc = Resources.Load("uinew/ypc2") as Texture2D;
        jingyuandi = Resources.Load("uinew/jingyuandinew") as Texture2D;
        font_big = Resources.Load("font/font_big") as Font;
        font_normal = Resources.Load("font/font_normal") as Font;
        font_small = Resources.Load("font/font_small") as Font;
    }
    /// <summary>
    /// Unity calls OnGUI once per GUI event, which can happen more than once per frame. Each call
    /// therefore advances zuoyoutime by its increment again.
    /// </summary>
    void OnGUI()
    {
        // Any of these four zhuangtai flags hides the whole layer, prompts and badge alike.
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
		if(zhuangtai.buxianshi_ui){
			return;
		}
		// Clearing the flags before the prompt chain means none of those three prompts can draw
		// during a QTE.
		if (zhuangtai.QTEpd) {
			zhongjiejiui = false;
			jiaohuui = false;
			shibeiui = false;
		}
		// When the camera target's person is named "fj", that object replaces nan1 for all the
		// checks below.
		if (guai.GetComponent<MouseLookcc> ().person.name == "fj") {
            nan1 = guai.GetComponent<MouseLookcc>().person;
		}
		// The scale is relative to a 1920-wide layout, e.g. 1280 gives 0.667. The two ultrawide
		// cases override it: 2560x1080 would give 1.333 but uses 1, and 3440x1440 would give 1.79
		// but uses 1.35.
		float bi = 1f * Screen.width / 1920f *(1f);
		if (Screen.width == 2560 && Screen.height == 1080) {
			bi = 1f;
		}
		if (Screen.width == 3440 && Screen.height == 1440) {
			bi = 1.35f;
		}
        GUI.skin = skin;
        // Forces top-left anchoring on the shared skin every call, so the badge label position
        // holds even if the skin's label style was changed.
        if (skin.label.alignment != TextAnchor.UpperLeft)
        {
            skin.label.alignment = TextAnchor.UpperLeft;
        }
        // Holding Tab hides this whole layer, and so does maincc.gamenum being 4.
        if(Input.GetKey(KeyCode.Tab)== false)
        {
            if(maincc.gamenum!=4)
            {
			
		// The branches form a strict priority chain: the first matching state draws its prompt and
		// all later ones are skipped. The stun prompt only shows while nan1 is still alive.
		if (nan1.GetComponent<caozuo_nan1> ().xuanyuntime > 0 && zhuangtai.life_nan1 > 0) {
						GUI.DrawTexture (new Rect (Screen.width / 2 - zuoyoudi.width * 0.55f * bi, Screen.height - 200 *bi, zuoyoudi.width * 1.1f * bi, zuoyoudi.height * 1.1f * bi), zuoyoudi);
						// The phase grows by 2.1 per second, so it reaches 1 after about 0.48 s.
						// The first texture shows below 0.5 and the second between 0.5 and 1, so
						// each shows for about 0.24 s, before counting extra OnGUI calls.
						zuoyoutime += Time.deltaTime*2.1f;

			// When the phase reaches 1 it resets to 0. On that call only the background is drawn.
			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					//左
					GUI.DrawTexture (new Rect (Screen.width / 2 - zuo.width * 1.5f * bi / 2, Screen.height - 205f * bi , zuo.width * 1.5f * bi, zuo.height * 1.5f * bi), zuo);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - zuo.width * 1.5f * bi / 2, Screen.height - 205f * bi , zuo.width * 1.5f * bi, zuo.height * 1.5f * bi), zuopc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - zuo.width * 1.5f * bi / 2, Screen.height - 205f * bi , you.width * 1.5f * bi, you.height * 1.5f * bi), you);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - zuo.width * 1.5f * bi / 2, Screen.height - 205f * bi , you.width * 1.5f * bi, you.height * 1.5f * bi), youpc);
				}
			} else {
				zuoyoutime = 0;
			}
		} else if (nan1.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.cikejiaohu            //刺客教学
			&& nan1.GetComponent<Animation> () ["cikejiaohu_chenggong"].time<3.1f) {
						// Shown only during the first 3.1 seconds of the named success animation
						// while in this state. It uses the narrower background and a faster blink
						// of 3.3 per second, about 0.3 s per full cycle.
						GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
						zuoyoutime += Time.deltaTime*3.3f;

			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
				}
			} else {
				zuoyoutime = 0;
			}
			} 
		else if (nan1.GetComponent<PersonHit_nan1> ().daqipaopd) {
						//状态技能发炮提示
						GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
						// The flag alone gates this branch, with no animation window, but only
						// after the two state branches above have failed.
						zuoyoutime += Time.deltaTime*3.3f;

			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
				}
			} else {
				zuoyoutime = 0;
			}
		} 
		else if (nan1.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.shixuejiaohu                //猎手教学
			&& nan1.GetComponent<Animation> () ["SXKM_QTE_shibai01"].time <2.3f 
			&& nan1.GetComponent<Animation> () ["SXKM_QTE_shibai01"].time >1.1f
			&& !nan1.GetComponent<PersonHit_nan1> ().xu) {
						// Limited to a window of 1.1–2.3 seconds into the failure animation, and
						// suppressed while PersonHit_nan1.xu is true.
						GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
						zuoyoutime += Time.deltaTime*3.3f;

			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
				}
			} else {
				zuoyoutime = 0;
			}
		}
		else if (nan1.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.bgoujiaohu             //巴苟学徒教学
			&& nan1.GetComponent<Animation> () ["sizu_touji"].time <5 
			&& nan1.GetComponent<Animation> () ["sizu_touji"].time >2.3f) {
						// Limited to a window of 2.3–5 seconds into the named animation.
						GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
						zuoyoutime += Time.deltaTime*3.3f;

			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
				}
			} else {
				zuoyoutime = 0;
			}
		}
		else if (caozuo_nan1.dingshentime > 0f) {
				// A static timer on caozuo_nan1 gates this branch rather than a state on this nan1
				// instance.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
				zuoyoutime += Time.deltaTime*3.3f;

			if (zuoyoutime < 0.5f) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
				}
			} 
			else if (zuoyoutime < 1) {
				if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
				} else {
					GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
				}
			} else {
				zuoyoutime = 0;
			}
		} 	else if (nan1.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.die 
				&& nan1.GetComponent<Animation> () ["siwang1"].time > 0.9f 
				&& nan1.GetComponent<Animation> () ["siwang1"].time < 1.4f
                           || (nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die
                           && nan1.GetComponent<Animation>()["siwang_quan"].time > 0.9f
                          && nan1.GetComponent<Animation>()["siwang_quan"].time < 1.4f) || nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 
                              && nan1.GetComponent<Animation>()["siwang2"].time > 0.7f 
                              && nan1.GetComponent<Animation>()["siwang2"].time < 1.4f) {
			// The outer test combines three alternatives, because && binds tighter than ||. They
			// are: die within 0.9–1.4 s of siwang1, die within the same window of siwang_quan, or
			// die1 within 0.7–1.4 s of siwang2. The prompt also needs shixue_fuhuo above 0, a
			// non-network game and no xuzhangjuqingpd. Failing that, nothing draws, and the lower
			// branches are still skipped.
			if ( zhuangtai.shixue_fuhuo > 0 && ! ralretix.NetMgr.isNetGame && !fuhuo_ui.xuzhangjuqingpd ) {
						GUI.DrawTexture (new Rect (Screen.width / 2 - Ydi.width * 0.4f * bi / 2, Screen.height - 200 * bi, Ydi.width * 0.4f * bi, Ydi.height * 0.35f * bi), Ydi);
						zuoyoutime += Time.deltaTime*3.3f;

				if (zuoyoutime < 0.5f) {
					if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
						GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1);

					} else {
						GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y1pc);
					}
				} else if (zuoyoutime < 1) {
					if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
						GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2);
					} else {
						GUI.DrawTexture (new Rect (Screen.width / 2 - Y1.width * 0.35f * bi / 2, Screen.height - 205f * bi , Y1.width * 0.35f * bi, Y1.height * 0.35f * bi), Y2pc);
					}
				} else {
					zuoyoutime = 0;
				}
			}
		} else if (zhongjiejiui) {
            // Every texture here is sized from zhongjieji's dimensions. The scale is 0.34 for the
            // zh-CN language code and 0.36 for any other code.
            if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
                if(I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - zhongjieji.width * 0.34f * bi / 2, Screen.height - 220f * bi, zhongjieji.width * 0.34f * bi, zhongjieji.height * 0.34f * bi), zhongjieji);
                }
                else
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - zhongjieji.width * 0.36f * bi / 2, Screen.height - 220f * bi, zhongjieji.width * 0.36f * bi, zhongjieji.height * 0.36f * bi), zhongjieji_en);
                }

            } else {
                if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - zhongjieji.width * 0.34f * bi / 2, Screen.height - 220f * bi, zhongjieji.width * 0.34f * bi, zhongjieji.height * 0.34f * bi), zhongjieji_pc);
                }
                else
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 - zhongjieji.width * 0.36f * bi / 2, Screen.height - 220f * bi, zhongjieji.width * 0.36f * bi, zhongjieji.height * 0.36f * bi), zhongjieji_pc_en);
                }

            }
		} else if (jiaohuui) {
			// Returning here also skips the counter badge for this GUI call.
			if (zhuangtai.biangou || zhuangtai.biandagou || zhuangtai.qiboss) {
				return;
			}
			if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
				GUI.DrawTexture(new Rect(Screen.width / 2 - jiaohu.width * 1.02f * bi / 2, Screen.height - 220f * bi, jiaohu.width * 1.02f * bi, jiaohu.height * 1.02f * bi), jiaohu);
			} else {
				GUI.DrawTexture(new Rect(Screen.width / 2 - jiaohu.width * 1.15f * bi / 2, Screen.height - 220f * bi, jiaohu.width * 1.15f * bi, jiaohu.height * 1.15f * bi), jiaohupc);

			}

		} else if (shibeiui) {
			if (zhuangtai.biangou || zhuangtai.biandagou || zhuangtai.qiboss) {
				return;
			}
			if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
				GUI.DrawTexture(new Rect(Screen.width / 2 - jiaohu.width * 1.02f * bi / 2, Screen.height - 220f * bi, jiaohu.width * 1.02f * bi, jiaohu.height * 1.02f * bi), jiaohu);
			} else {
				GUI.DrawTexture(new Rect(Screen.width / 2 - jiaohu.width * 1.2f * bi / 2, Screen.height - 220f * bi, jiaohu.width * 1.2f * bi, jiaohu.height * 1.2f * bi), jiaohupc);

			}
		}
            // Prompts above still draw during this mode; only the badge and group below are
            // skipped.
            if (xinshoujiaoxue)
            {
                return;
            }
				GUI.color = new Color (1, 1, 1, 1f);

				// Background is drawn opaque; the icon on top is drawn at 0.88 alpha and grown by
				// jingyuandaxiao.
				GUI.DrawTexture (new Rect (Screen.width - jingyuandi.width *bi *0.28f , 75f *bi+ 8f * bi, jingyuandi.width  *0.25f* bi, jingyuandi.height * 0.218f* bi), jingyuandi);
				GUI.color = new Color (1, 1, 1, 0.88f);
				GUI.DrawTexture (new Rect (Screen.width - jingyuandi.width *bi* 0.28f , 50f *bi+ 8f * bi, jingyuan.width * 1.5f * jingyuandaxiao * bi, jingyuan.height * 1.5f * jingyuandaxiao * bi), jingyuan);

				// Restoring full alpha keeps the label text opaque.
				GUI.color = new Color (1, 1, 1, 1f);
			            // Per-width vertical tweaks for four common widths; any other width keeps
			            // 93 scaled, e.g. 1280 gives 86 × 0.667 ≈ 57.3.
			            float ofy = 93 * bi;
			            if (Screen.width == 1920) {
				                ofy = 93 * bi;
			            } else if (Screen.width == 1600) {
				                ofy = 91 * bi;
			            } else if (Screen.width == 1366) {
				                ofy = 87*  bi;
			            } else if (Screen.width == 1280) {
				                ofy = 86 * bi;
			            }
			            // The text is the raw counter value, placed 88 scaled pixels right of the
			            // background's left edge.
			            GUI.Label (new Rect (Screen.width - jingyuandi.width *bi* 0.28f+88*bi, ofy , jingyuan.width * 10.8f * bi, jingyuan.height * 0.8f * bi),zhuangtai.jingyuan.ToString ());

		//主角
		if (nan1.activeSelf && main.GetComponent<maincc> ().nan2show) {
			
			GUI.BeginGroup (new Rect (0-0, nan1_y, 700, 200));

			GUI.EndGroup ();
		}
        }
    
    }
}
/// <summary>
/// Runs once per frame. It expires the prompt flags, eases the offsets, pulses the badge and
/// selects the label font for the next OnGUI calls.
/// </summary>
void Update(){
		// Example: at 60 fps each frame adds about 0.167, so the reset fires roughly every 12
		// frames.
		time += Time.deltaTime * 10;
		if (time > 2) {
			time = 0;
			zhongjiejiui = false;
			jiaohuui = false;
			shibeiui = false;
		}
		// When the camera target is "fj", scales and offsets are eased. nan1_y is set twice, and
		// the final -50 is the value that stays.
		if (guai.GetComponent<MouseLookcc> ().person.name == "fj") {
			nan1_y = gaodu1;
			if(nan2_y<137.5f||nan2_y>138.5f){
			nan2_y = Mathf.Lerp(nan2_y,gaodu2,Time.deltaTime*10);}
			if(nv2_y<216.5f||nv2_y>217.5f){
			nv2_y = Mathf.Lerp(nv2_y,gaodu3,Time.deltaTime*10);}
			if(nv1_y<295.5f||nv1_y>296.5f){
			nv1_y = Mathf.Lerp(nv1_y,gaodu4,Time.deltaTime*10);}
			// Eased only until it passes 0.95, so it stops short of 1.
			if(nan1_big<0.95f){
			nan1_big = Mathf.Lerp(nan1_big,1,Time.deltaTime*10);}
			nan2_big = 0.5f;
			nv1_big = 0.5f;
			nv2_big = 0.5f;
			nan1_y = -50;
		}
		// A change of any size sets the scale to 1.15; with no change, it eases back toward 1 at
		// rate 8.
		if (jingyuanold!= zhuangtai.jingyuan) {
			jingyuandaxiao = 1.15f;
			jingyuanold = zhuangtai.jingyuan;
		} else {
			jingyuandaxiao = Mathf.Lerp (jingyuandaxiao, 1, Time.deltaTime * 8);
		} 
        // Above 2666 wide uses the big font, 1920 or less the small one, and widths in between the
        // normal one. For example, 2560 gets the normal font.
        if (Screen.width > 2666)
        {

            skin.label.font = font_big;
        }
        else
        {
            if (Screen.width <= 1920)
            {
                skin.label.font = font_small;
            }
            else
            {
                skin.label.font = font_normal;
            }
        }
    }
}
