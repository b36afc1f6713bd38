/*
 * Shows a health bar at the bottom centre of the screen for a boss whose life is in smalllife on
 * the BossCaozuo component of the same GameObject. Update scales that value by difficulty into a
 * percentage, and OnGUI draws the frame and a fill sized by it, unless zhuangtai.dazhaoui or
 * zhuangtai.ui is set or Tab is held.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_boss_small : MonoBehaviour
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
		if (zhuangtai.ui)
        {
			return;
        }
		if (Input.GetKey(KeyCode.Tab))
		{
			return;
		}
		float num = Screen.width * 1f / 1920f * 1f;
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_boss.width / 2 * num * 1.6f, Screen.height - (this.xt_boss.height + 70) * num, xt_boss.width * num * 1.6f, xt_boss.height * num * 1.6f), this.xt_boss);
		// The fill's x uses the full texture width, so the bar shrinks toward its left edge as
		// life drops.
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_life.width / 2 * num * 1.6f, Screen.height - (this.xt_life.height + 52) * num, xt_life.width * num * (this.life * 0.01f) * 1.6f, xt_life.height * num * 1.6f), this.xt_life);
	}

	private void Update()
	{
		if (zhuangtai.hard == 1)
		{
			this.life = 0.1818f * gameObject.GetComponent<BossCaozuo>().smalllife;
		}
		if (zhuangtai.hard == 2)
		{
			this.life = 0.143f * gameObject.GetComponent<BossCaozuo>().smalllife;
		}
		if (zhuangtai.hard == 3)
		{
			this.life = 0.105f * gameObject.GetComponent<BossCaozuo>().smalllife;
		}
		if (this.life < 0f)
		{
			this.life = 0f;
		}
	}

	public Texture2D xt_boss;


	public Texture2D xt_life;


	private GUIStyle sty;


	private float horizRatio = 1f;


	private float vertRatio = 1f;


	private float touming = -3f;


	private float pingjiadaxiao = 8f;


	public float life = 100f;
}
