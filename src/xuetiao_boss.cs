/*
 * Shows a boss health bar at the bottom centre of the screen. Update turns the static BossHit.life
 * into a percentage in life, scaled by difficulty, and OnGUI draws a frame texture and a fill
 * texture whose width follows that percentage.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_boss : MonoBehaviour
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
		// Scale taken from a 1920-pixel-wide layout; at 960 pixels wide num is 0.5.
		float num = Screen.width * 1f / 1920f * 1f;
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_boss.width / 2 * num * 1.6f, Screen.height - (this.xt_boss.height + 70) * num, xt_boss.width * num * 1.6f, xt_boss.height * num * 1.6f), this.xt_boss);
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_life.width / 2 * num * 1.6f, Screen.height - (this.xt_life.height + 52) * num, xt_life.width * num * (this.life * 0.01f) * 1.6f, xt_life.height * num * 1.6f), this.xt_life);
	}

	private void Update()
	{
		if (zhuangtai.hard == 1)
		{
			// At hard 1, a BossHit.life of 400 gives 50, so the fill draws at half width.
			this.life = 0.125f * BossHit.life;
		}
		if (zhuangtai.hard == 2)
		{
			this.life = 0.09f * BossHit.life;
		}
		if (zhuangtai.hard == 3)
		{
			this.life = 0.071f * BossHit.life;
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
