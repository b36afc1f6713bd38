using UnityEngine;

/// <summary>
/// Pop-up menu with two choices (the pause menu and the menu after a finisher): choice 1 closes
/// it and resumes play, choice 2 returns to the scene named in fanhuiname. Game time stays
/// frozen while it is open; W/S/A/D or the arrows move the choice, Enter or A confirms, Escape
/// closes it like choice 1.
/// </summary>
public class tanchukuang1 : MonoBehaviour
{
	public Texture2D tcktexture;
	public string wenzi;
	public GUIStyle wenzistyle;
	public Texture2D quedingtexture;
	public Texture2D quedingtexture1;
	public Texture2D quxiaotexture;
	public Texture2D quxiaotexture1;
	public int num = 1;
	public string fanhuiname = "_ui_firstScene";//返回的场景
	float daxiao;
	bool open;

	public void tanchukuang_open()
	{
		// Reopening restarts the grow animation from zero with the first choice selected.
		daxiao = 0;
		num = 1;
		open = true;
		zhuangtai.ui = true;
	}

	void guanbi()
	{
		daxiao = 0;
		open = false;
		zhuangtai.ui = false;
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}

	void Update()
	{
		if (!open)
		{
			return;
		}
		Time.timeScale = 0;
		if (daxiao < 1)
		{
			daxiao += Time.unscaledDeltaTime * 18;
		}
		if (daxiao > 1)
		{
			daxiao = 1;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
		{
			num = 2;
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
		{
			num = 1;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			guanbi();
			return;
		}
		if (Input.GetKeyDown(KeyCode.Return) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed))
		{
			if (num == 1)
			{
				guanbi();
			}
			else
			{
				guanbi();
				Application.LoadLevel(fanhuiname);
			}
		}
	}

	void OnGUI()
	{
		if (!open || tcktexture == null)
		{
			return;
		}
		GUI.depth = -100;
		float ccc = Screen.width * 1f / 1920;
		GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * ccc * 0.5f * daxiao, Screen.height / 2 - tcktexture.height * ccc * 0.5f * daxiao, tcktexture.width * ccc * daxiao, tcktexture.height * ccc * daxiao), tcktexture);
		if (daxiao == 1)
		{
			GUI.Label(new Rect(Screen.width / 2 - tcktexture.width * ccc * 0.2f, Screen.height / 2 - tcktexture.height * ccc * 0.5f + 36f * ccc, tcktexture.width * ccc * 0.4f, tcktexture.height * ccc * 0.4f), wenzi, wenzistyle);
			if (quedingtexture != null && quedingtexture1 != null)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * ccc * 0.5f + 100f * ccc, Screen.height / 2 - tcktexture.height * ccc * 0.05f, quedingtexture.width * ccc, quedingtexture.height * ccc), num == 1 ? quedingtexture1 : quedingtexture);
			}
			if (quxiaotexture != null && quxiaotexture1 != null)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - tcktexture.width * ccc * 0.5f + 350f * ccc, Screen.height / 2 - tcktexture.height * ccc * 0.05f, quxiaotexture.width * ccc, quxiaotexture.height * ccc), num == 2 ? quxiaotexture1 : quxiaotexture);
			}
		}
	}
}
