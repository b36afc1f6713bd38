/*
 * Shows a one-time tutorial prompt that pauses play until the player performs the action it
 * teaches. A trigger touched by one of the named characters arms the prompt. After more than one
 * second, Update freezes time, and OnGUI draws a backdrop, the tutorial picture, the text in
 * wenzi, and either a pulsing key picture or a gamepad label. The bool flags set on the component
 * choose the prompt and its input. On the right input, time resumes, jiaoxuenew is activated, the
 * hero may be pushed into the matching state, and the object destroys itself.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ralretix;

public class xinshoujiaoxue : MonoBehaviour
{
	/// <summary>
	/// Update tests these mode flags in this order in an else-if chain, so the first true flag
	/// decides the dismissing input, while OnGUI draws a picture for every true flag. With no flag
	/// set, Escape, joystick button 7 or B closes the prompt.
	/// </summary>
	public bool kongge;
	public bool map;
	public bool chongfeng;
	public GameObject lh;
	public GameObject qy;
	public bool putonggongjipd;
	public bool duoshanpd;
	public bool luanwupd;
	public bool zhongjipd;
	public bool guagoupd;
	public bool jianshi;
	public GUISkin skin;
	public Texture2D heibian;
	public Texture2D jieoxuetu;
	/// <summary>
	/// Screen scale factor, Screen.width / 1920, so layout numbers are in 1920-wide pixels; at 1280
	/// wide it is about 0.667.
	/// </summary>
	private float bs;
	public AudioClip peiyin;
	public GameObject jiaoxuenew;
	public string wenzi = string.Empty;
	private float peiyinstart;
	private float escdaxiao = 1f;
	public bool hardccccccc;
	public bool mimiguanqia;
	private Texture esctu;
	private float daxiaotime;
	private Texture konggetu;
	private float konggedaxiaotime;
	private float konggedaxiao = 1f;
	private Texture ditutu;
	private Texture chongfengtu;
	private Texture pugongtu;
	private Texture fanguntu;
	private Texture jinengtu;
	private Texture jinengetu;
	private Texture guagoutu;
	public Texture jianshitu;
	private Font small;
	private Font big;
	private int bofangcishu;
	private bool kaiqi;
	/// <summary>
	/// Seconds since the trigger armed the prompt; both Update and OnGUI wait until this exceeds 1.
	/// </summary>
	public float chufatime;

	private void Start()
	{
		// These two modes need caozuo_nan2 enabled on lh, so the prompt removes itself when it is
		// off. Destroy only takes effect at the end of the frame, so the rest of Start still runs.
		if (luanwupd && !lh.GetComponent<caozuo_nan2>().enabled)
		{
			Destroy(base.gameObject);
		}
		if (zhongjipd && !lh.GetComponent<caozuo_nan2>().enabled)
		{
			Destroy(base.gameObject);
		}
		// Outside difficulty 1 the prompt is discarded unless hardccccccc is set.
		if (zhuangtai.hard != 1 && !hardccccccc)
		{
			Destroy(base.gameObject);
		}
		// The esc picture is always loaded because its size also sets the size of the gamepad
		// labels in every mode. The other pictures load only for the flags that are set, so a
		// mode's picture stays null unless its flag is on.
		esctu = Resources.Load("ui/esc") as Texture;
		if (kongge)
		{
			konggetu = Resources.Load("ui/kongge") as Texture;
		}
		if (map)
		{
			ditutu = Resources.Load("ui/ditu") as Texture;
		}
		if (chongfeng)
		{
			chongfengtu = Resources.Load("ui/chongfeng") as Texture;
		}
		if (putonggongjipd)
		{
			pugongtu = Resources.Load("ui/pugong") as Texture;
		}
		if (duoshanpd)
		{
			fanguntu = Resources.Load("ui/fangun") as Texture;
		}
		if (luanwupd)
		{
			jinengtu = Resources.Load("ui/jineng") as Texture;
		}
		if (zhongjipd)
		{
			jinengetu = Resources.Load("ui/jinenge") as Texture;
		}
		if (guagoupd)
		{
			guagoutu = Resources.Load("ui/guagou") as Texture;
		}
		small = Resources.Load("ziti/tck_small") as Font;
		big = Resources.Load("ziti/tck_big") as Font;
		// This sets the font on the assigned skin object itself, so every other user of that skin
		// sees it too. Screens up to 1360 wide get the small font.
		if (Screen.width <= 1360)
		{
			skin.label.font = small;
		}
		else
		{
			skin.label.font = big;
		}
	}

	private void OnGUI()
	{
		// Nothing is drawn until the prompt is armed and more than one second has passed, the same
		// gate Update uses.
		if (!kaiqi || !(chufatime > 1f))
		{
			return;
		}
		// A depth of -99 draws this overlay in front of GUI scripts with higher depth values.
		GUI.depth = -99;
		GUI.skin = skin;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), heibian);
		// The tutorial picture is drawn at 1.3 times its size scaled by bs, centred horizontally,
		// with its top 390 scaled pixels above the screen centre.
		GUI.DrawTexture(new Rect(Screen.width / 2- jieoxuetu.width * 1.3f * bs / 2f, Screen.height / 2- 390f * bs, jieoxuetu.width * 1.3f * bs, jieoxuetu.height * 1.3f * bs), jieoxuetu);
		bs = Screen.width * 1f / 1920f * 1f;
		GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height - 326f * bs, 600f, 180f), wenzi);
		if (!kongge && !map && !chongfeng && !putonggongjipd && !duoshanpd && !luanwupd && !zhongjipd && !guagoupd && !jianshi)
		{
			// The pulse advances by zhuangtai.time_ui because Time.timeScale is 0 while the prompt
			// shows. The doubled timer spends its first 2 units growing toward 1.2 and the next 3
			// shrinking toward 1, then restarts at 0. With time_ui 0.02 the Lerp factor is 0.1, so
			// the scale goes 1, 1.02, 1.038.
			daxiaotime += zhuangtai.time_ui * 2f;
			if (daxiaotime < 2f)
			{
				escdaxiao = Mathf.Lerp(escdaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (daxiaotime < 5f)
			{
				escdaxiao = Mathf.Lerp(escdaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				daxiaotime = 0f;
			}
			// With zhuangtai.shoubing unset the key picture is drawn; with it set, a text label
			// naming the gamepad button takes the same rectangle.
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), esctu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按B退出");
			}
		}
		if (kongge)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				// For each unit the scale rises above 1, the picture moves 500 scaled pixels left
				// and 400 up. At 1.2 with bs 1 it grows 20 percent and shifts 100 left and 80 up.
				GUI.DrawTexture(new Rect(Screen.width / 2- konggetu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, konggetu.width * 1.3f * bs * konggedaxiao, konggetu.height * 1.3f * bs * konggedaxiao), konggetu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按A");
			}
		}
		// The remaining modes reuse the pulse timer and layout of kongge and change only the
		// picture and the gamepad label.
		if (map)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- ditutu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, ditutu.width * 1.3f * bs * konggedaxiao, ditutu.height * 1.3f * bs * konggedaxiao), ditutu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按BACK");
			}
		}
		if (chongfeng)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- chongfengtu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, chongfengtu.width * 1.3f * bs * konggedaxiao, chongfengtu.height * 1.3f * bs * konggedaxiao), chongfengtu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "左摇杆两次前");
			}
		}
		if (putonggongjipd)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- pugongtu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, pugongtu.width * 1.3f * bs * konggedaxiao, pugongtu.height * 1.3f * bs * konggedaxiao), pugongtu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按X");
			}
		}
		if (duoshanpd)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- fanguntu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, fanguntu.width * 1.3f * bs * konggedaxiao, fanguntu.height * 1.3f * bs * konggedaxiao), fanguntu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按RB");
			}
		}
		if (luanwupd)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- jinengtu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, jinengtu.width * 1.3f * bs * konggedaxiao, jinengtu.height * 1.3f * bs * konggedaxiao), jinengtu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按LT+X");
			}
		}
		if (zhongjipd)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- jinengetu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, jinengetu.width * 1.3f * bs * konggedaxiao, jinengetu.height * 1.3f * bs * konggedaxiao), jinengetu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按RT+X");
			}
		}
		if (guagoupd)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- guagoutu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, guagoutu.width * 1.3f * bs * konggedaxiao, guagoutu.height * 1.3f * bs * konggedaxiao), guagoutu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按B");
			}
		}
		if (jianshi)
		{
			konggedaxiaotime += zhuangtai.time_ui * 2f;
			if (konggedaxiaotime < 2f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1.2f, zhuangtai.time_ui * 5f);
			}
			else if (konggedaxiaotime < 5f)
			{
				konggedaxiao = Mathf.Lerp(konggedaxiao, 1f, zhuangtai.time_ui * 5f);
			}
			else
			{
				konggedaxiaotime = 0f;
			}
			if (!zhuangtai.shoubing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- jianshitu.width * 1.3f * bs / 2f - (konggedaxiao - 1f) * 500f * bs, Screen.height / 2- 390f * bs - (konggedaxiao - 1f) * 400f * bs, jianshitu.width * 1.3f * bs * konggedaxiao, jianshitu.height * 1.3f * bs * konggedaxiao), jianshitu);
			}
			else
			{
				GUI.Label(new Rect(Screen.width - 520f * bs, 280f * bs, esctu.width * escdaxiao * bs, esctu.height * escdaxiao * bs), "按E");
			}
		}
	}

	private void Update()
	{
		if (!kaiqi)
		{
			return;
		}
		// Time.deltaTime drops to 0 once timeScale is 0, but chufatime is already above 1 by then,
		// so the prompt stays open until it is dismissed.
		chufatime += Time.deltaTime;
		if (!(chufatime > 1f))
		{
			return;
		}
		// Time stays frozen and zhuangtai.ui stays raised while the prompt shows. Every dismissal
		// path restores timeScale to 1 and clears the flag before destroying the object.
		Time.timeScale = 0f;
		zhuangtai.ui = true;
		peiyinstart += zhuangtai.time_ui;
		// Needs an AudioSource on this object; any sound it is playing is cut once the prompt
		// opens.
		if (base.gameObject.GetComponent<AudioSource>().isPlaying)
		{
			base.gameObject.GetComponent<AudioSource>().Stop();
		}
		if (kongge)
		{
			// The gamepad check runs only when a JoyStickMapping instance exists, so the keyboard
			// still works without one.
			if (Input.GetKeyDown(KeyCode.Space) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.A_WasPressed))
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				// The hero is put straight into the taught state, so the dismissing press also
				// performs the move.
				lh.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpqitiao;
				Destroy(base.gameObject);
			}
		}
		else if (map)
		{
			// Closed by M or by the control named Share on shoubing_shake.ccc.
			if (Input.GetKeyDown(KeyCode.M) || shoubing_shake.ccc.GetControlByName("Share").WasPressed)
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				Destroy(base.gameObject);
			}
		}
		else if (chongfeng)
		{
			// Needs a jianpancc on this object. Any nonzero Vertical axis closes the prompt,
			// forward or back.
			if (base.gameObject.GetComponent<jianpancc>().jj == "00" || Input.GetKeyDown(KeyCode.W) || Input.GetAxis("Vertical") != 0f)
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				Destroy(base.gameObject);
			}
		}
		else if (putonggongjipd)
		{
			if (Input.GetMouseButtonDown(0) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_WasPressed))
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				lh.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack1;
				Destroy(base.gameObject);
			}
		}
		else if (duoshanpd)
		{
			// Only the right bumper closes this prompt; no keyboard key does.
			if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightBumper_WasPressed)
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				lh.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
				Destroy(base.gameObject);
			}
		}
		else if (luanwupd)
		{
			// The keyboard path needs Q held while the left mouse button is clicked. The gamepad
			// path needs a negative LTRT axis while X is held, and X_IsPressed checks a held
			// button, not a fresh press.
			if ((Input.GetKey(KeyCode.Q) && Input.GetMouseButtonDown(0)) || (Input.GetAxis("LTRT") < 0f && JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_IsPressed))
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				lh.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.dmhuali2;
				Destroy(base.gameObject);
			}
		}
		else if (zhongjipd)
		{
			// Same pattern as the previous mode, with E and a positive LTRT axis.
			if ((Input.GetKey(KeyCode.E) && Input.GetMouseButtonDown(0)) || (Input.GetAxis("LTRT") > 0f && JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_IsPressed))
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				lh.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.dmzhongji1;
				Destroy(base.gameObject);
			}
		}
		else if (guagoupd)
		{
			if (Input.GetKeyDown(KeyCode.F) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.B_WasPressed))
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				// This mode and the next drive qy instead of lh.
				qy.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
				qy.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.shengzi;
				Destroy(base.gameObject);
			}
		}
		else if (jianshi)
		{
			// Holding E or a positive LTRT axis is enough; no fresh press is needed.
			if (Input.GetKey(KeyCode.E) || Input.GetAxis("LTRT") > 0f)
			{
				Time.timeScale = 1f;
				zhuangtai.ui = false;
				if (jiaoxuenew != null)
				{
					jiaoxuenew.SetActive(value: true);
				}
				qy.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
				qy.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.jianshi1;
				Destroy(base.gameObject);
			}
		}
		else if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton7) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.B_WasPressed))
		{
			Time.timeScale = 1f;
			zhuangtai.ui = false;
			if (jiaoxuenew != null)
			{
				jiaoxuenew.SetActive(value: true);
			}
			Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// Any collider whose object has one of these four names arms the prompt. kaiqi is never
		// cleared, because the object is destroyed on dismissal.
		if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
		{
			kaiqi = true;
		}
	}
}
