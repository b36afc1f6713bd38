/*
 * Shows a boss health bar at the bottom centre of the screen from the static FenggongziHit.life.
 * Each Update converts that value into a percentage using a factor chosen by difficulty, and OnGUI
 * draws it as a frame plus a fill sized by it. Drawing is skipped while zhuangtai.dazhaoui is set
 * or Tab is held.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_fenggongzi : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnGUI()
	{
		if (zhuangtai.dazhaoui)
        {
			return;
        }
		if (Input.GetKey(KeyCode.Tab))
		{
			return;
		}
		// Depth 999 puts this bar behind OnGUI output from scripts with a lower depth.
		GUI.depth = 999;
		float num = Screen.width * 1f / 1920f * 1f;
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_boss.width / 2 * num * 1.6f, Screen.height - (this.xt_boss.height + 70) * num, xt_boss.width * num * 1.6f, xt_boss.height * num * 1.6f), this.xt_boss);
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_life.width / 2 * num * 1.6f, Screen.height - (this.xt_life.height + 52) * num, xt_life.width * num * (this.life * 0.01f) * 1.6f, xt_life.height * num * 1.6f), this.xt_life);
	}

	private void Update()
	{
		if (zhuangtai.hard == 1)
		{
			this.life = 0.0588f * FenggongziHit.life;
		}
		if (zhuangtai.hard == 2)
		{
			this.life = 0.05f * FenggongziHit.life;
		}
		if (zhuangtai.hard == 3)
		{
			this.life = 0.04f * FenggongziHit.life;
		}
		if (this.life < 0f)
		{
			this.life = 0f;
		}
	}

	public Texture2D xt_boss;


	public Texture2D xt_life;


	public Texture2D bosstu;


	private GUIStyle sty;


	private float horizRatio = 1f;


	private float vertRatio = 1f;


	private float touming = -3f;


	private float pingjiadaxiao = 8f;


	public float life = 100f;
}
