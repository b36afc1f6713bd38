/*
 * Modal two-choice dialog drawn with immediate-mode GUI. tanchukuang_open sets open, and Update
 * then grows daxiao from 0 to 1 so OnGUI scales the panel and its two buttons in from the centre.
 * Keyboard keys, the Horizontal axis and controller buttons move the selection num between 1 and
 * 2. Confirming with num 1 loads the scene named in changjingname. Confirming with num 2, or
 * pressing Escape or the Share control, just closes the dialog and clears zhuangtai.ui. All three
 * close paths deactivate the GameObject and set Time.timeScale to 1.
 */
using UnityEngine;
using ralretix;
using UnityEngine.SceneManagement;

public class mimitanchukuang : MonoBehaviour
{
	/// <summary>
	/// Scene name passed to Application.LoadLevel when option 1 is confirmed.
	/// </summary>
	public string changjingname;
	public string wenzi = "是否退出关卡？";
	public Texture2D tcktexture;
	/// <summary>
	/// Used here only as the alpha of GUI.color; every close sets it back to 5 and nothing in this
	/// class lowers it.
	/// </summary>
	private float showtime = 5f;
	public GUIStyle wenzistyle;
	public Texture2D quedingtexture;
	public Texture2D quedingtexture1;
	public Texture2D quxiaotexture;
	public Texture2D quxiaotexture1;
	/// <summary>
	/// Selected option: 1 draws quedingtexture1 as the highlighted button, 2 draws quxiaotexture1;
	/// all input paths keep it within 1..2.
	/// </summary>
	public int num = 1;
	private GameObject tckmuisc;
	private GameObject huichemuisc;
	private GameObject escmuisc;
	/// <summary>
	/// Scale factor for the panel and buttons, 0 when closed and grown toward 1 in Update while
	/// open.
	/// </summary>
	private float daxiao;
	private bool open;
	/// <summary>
	/// Time accumulated while a direction key is held; each fresh key press resets it to 0.
	/// </summary>
	private float timekey;
	/// <summary>
	/// Becomes nonzero once a stick tilt has moved the selection, and returns to 0 only when the
	/// Horizontal axis reads exactly 0, so each tilt gives one step.
	/// </summary>
	private float shoubing_antime;
	private bool shoubing_xia;
	private bool shoubing_shang;
    // Use this for initialization
    void Start()
	{
		// Looked up by name once; Update uses all three objects with GetComponent<AudioSource>()
		// and no null check.
		tckmuisc = GameObject.Find("tck");
		huichemuisc = GameObject.Find("huiche_muisc");
		escmuisc = GameObject.Find("esc_muisc");
	}
	void OnGUI()
	{
		if (open)
		{
			GUI.depth = -100;
			GUI.color = new Color(1, 1, 1, showtime);
			// bili works out to Screen.width / 1920, so a 1280-wide screen gives about 0.667 and
			// every layout number written for a 1920-wide screen shrinks with it.
			float bili = ((float)Screen.width * 1080) / 1920 / 1080;
			// Panel size is the texture size times bili times daxiao, and its origin is offset by
			// half that size, so it grows outward from the screen centre.
			GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao, Screen.height / 2 - tcktexture.height * bili * 0.5f * daxiao, tcktexture.width * bili * 1f * daxiao, tcktexture.height * bili * 1f * daxiao), tcktexture);
			GUI.Label(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.4f * 0.5f, Screen.height / 2 - tcktexture.height * bili * 0.5f * daxiao + 36 * bili, tcktexture.width * bili * 0.4f, tcktexture.height * bili * 0.4f), wenzi, wenzistyle);
			if (num == 1)
			{
				// Confirm button sits 100*bili right of the panel's left edge and cancel 350*bili;
				// only the selected one uses its ...1 texture.
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao + 100 * bili, Screen.height / 2 - tcktexture.height * bili * 0.05f * daxiao, quedingtexture.width * bili * 1f * daxiao, quedingtexture.height * bili * 1f * daxiao), quedingtexture1);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao + 100 * bili, Screen.height / 2 - tcktexture.height * bili * 0.05f * daxiao, quedingtexture.width * bili * 1f * daxiao, quedingtexture.height * bili * 1f * daxiao), quedingtexture);
			}
			if (num == 2)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao + 350 * bili, Screen.height / 2 - tcktexture.height * bili * 0.05f * daxiao, quxiaotexture.width * bili * 1f * daxiao, quxiaotexture.height * bili * 1f * daxiao), quxiaotexture1);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * bili * 0.5f * daxiao + 350 * bili, Screen.height / 2 - tcktexture.height * bili * 0.05f * daxiao, quxiaotexture.width * bili * 1f * daxiao, quxiaotexture.height * bili * 1f * daxiao), quxiaotexture);
			}
		}
	}
    // Update is called once per frame
    void Update()
	{
		// Confirm is handled whether or not open is set; open only gates the growth animation
		// below.
		if (Input.GetKeyDown(KeyCode.Return) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.A_WasPressed))
		{
			huichemuisc.GetComponent<AudioSource>().time = 0.05f;
			huichemuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
			huichemuisc.GetComponent<AudioSource>().Play();
			if (num == 1)
			{
				showtime = 5f;
				daxiao = 0f;
				open = false;
				gameObject.SetActive(false);
				// Time.timeScale is set to 1 before the scene load, so game time runs at normal
				// speed once the dialog is gone.
				Time.timeScale = 1;
				if (Application.loadedLevelName == "sence_mimi_5")
				{
					Application.LoadLevel(changjingname);
				}
				else
				{
					Application.LoadLevel(changjingname);
				}
			}
			else if (num == 2)
			{
				showtime = 5f;
				daxiao = 0f;
				open = false;
				gameObject.SetActive(false);
				zhuangtai.ui = false;
				Time.timeScale = 1;
			}
		}
		// Dismisses the dialog the same way as confirming option 2, but with the Escape sound
		// clip.
		if (Input.GetKeyDown(KeyCode.Escape) ||( shoubing_shake.ccc.GetControlByName("Share").WasPressed))
		{
			escmuisc.GetComponent<AudioSource>().time = 0.3f;
			escmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
			escmuisc.GetComponent<AudioSource>().Play();
			showtime = 5f;
			daxiao = 0f;
			open = false;
			gameObject.SetActive(false);
			zhuangtai.ui = false;
			Time.timeScale = 1;
		}
		if (open)
		{
			// Rises by 18 × zhuangtai.time_ui per frame and is clamped to 1 on the frame after it
			// passes 1; with steps of 0.36 it goes 0.36, 0.72, 1.08, then 1.
			if (daxiao < 1)
			{
				daxiao += zhuangtai.time_ui * 18;
			}
			else if (daxiao > 1)
			{
				daxiao = 1;
			}
		}
		// A single press moves the selection one step and plays the move sound: down, right, S and
		// D go toward 2, while up, left, W and A go toward 1.
		if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
		{

			tckmuisc.GetComponent<AudioSource>().time = 0.3f;
			tckmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
			tckmuisc.GetComponent<AudioSource>().Play();
			if (num < 2)
			{
				num++;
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
				num--;
			}
			timekey = 0;
		}
		// Holding a key repeats the move: once timekey passes 0.7, the selection steps every frame
		// until it stops at the 1..2 bounds.
		if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
		{
			timekey += zhuangtai.time_ui;
			if(timekey>0.7f && num<2)
			{
                num++;
			}
		}
		else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
		{
			timekey += zhuangtai.time_ui;
			if (timekey > 0.7f && num > 1)
			{
				num--;
			}
		}
		// Only an exact -1 or 1 counts, so a partial stick tilt changes nothing.
		if (Input.GetAxis("Horizontal") == -1)
		{
			shoubing_xia = true;
		}
		else if (Input.GetAxis("Horizontal") == 1)
		{
			shoubing_shang = true;

        }
		if (Input.GetAxis("Horizontal") == 0) {
			shoubing_xia = false;
			shoubing_shang = false;
			shoubing_antime = 0;
		}
		// Adding time_ui makes shoubing_antime nonzero, so no further step happens until the axis
		// returns to 0.
		if (shoubing_shang && shoubing_antime == 0)
		{
			shoubing_antime += zhuangtai.time_ui;
			if (num < 2)
			{
				num++;
			}
		}
		else if (shoubing_xia && shoubing_antime == 0)
		{
			shoubing_antime += zhuangtai.time_ui;
			if (num > 1)
			{
				num--;
			}
		}
	}
	/// <summary>
	/// Reopening while already open first resets alpha and scale, so the pop-in animation restarts
	/// from 0.
	/// </summary>
	public void tanchukuang_open()
	{
		if (open)
		{
			showtime = 5f;
			daxiao = 0;
			open = false;
		}
		open = true;
	}
}
