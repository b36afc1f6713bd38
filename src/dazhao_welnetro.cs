/*
 * Plays a timed screen overlay when P is pressed. Update sets texiaopd, and while it stays set,
 * texiaokai runs once per frame. texiaokai eases the moving pieces toward their on-screen targets
 * and fades in the corner backgrounds. After a fixed delay it fades everything out and restores
 * the starting values, so the effect can play again. OnGUI draws every frame from the positions
 * and alphas that texiaokai leaves behind. zhuangtai.dazhaoui is true for as long as the effect
 * runs.
 */
using UnityEngine;

public class dazhao_welnetro : MonoBehaviour
{
	private void Start()
	{
		this.juese = (Resources.Load("dazhao_welnetro/juese") as Texture);
		this.jinengming = (Resources.Load("dazhao_welnetro/jinengming") as Texture);
		this.zuoshang1 = (Resources.Load("dazhao_welnetro/zuoshangchendi") as Texture);
		this.zuoshang2 = (Resources.Load("dazhao_welnetro/zuoshangmoji") as Texture);
		this.youxia1 = (Resources.Load("dazhao_welnetro/youxiachendi") as Texture);
		this.youxia2 = (Resources.Load("dazhao_welnetro/youxiamoji") as Texture);
	}

	private void Update()
	{
		// The arrow keys move the public x and y by one unit for each frame a key is held.
		if (Input.GetKey(KeyCode.UpArrow))
		{
			this.y -= 1f;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			this.y += 1f;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			this.x -= 1f;
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			this.x += 1f;
		}
		if (Input.GetKeyDown(KeyCode.P))
		{
			this.texiaopd = true;
		}
		// Once triggered, the effect keeps running without further input until texiaokai clears
		// texiaopd at the end.
		if (this.texiaopd)
		{
			this.texiaokai();
		}
	}

	private void dazhao()
	{
	}

	private void texiaokai()
	{
		zhuangtai.dazhaoui = true;
		// Each piece moves a fraction of its remaining distance per frame, which gives an
		// ease-out. With time_ui 0.016 and factor 12, it covers 19.2% of the gap each frame.
		this.zuoshang2x = Mathf.Lerp(this.zuoshang2x, -170f, zhuangtai.time_ui * 12f);
		this.zuoshang2y = Mathf.Lerp(this.zuoshang2y, -170f, zhuangtai.time_ui * 12f);
		this.youxia2x = Mathf.Lerp(this.youxia2x, 1124f, zhuangtai.time_ui * 10f);
		this.youxia2y = Mathf.Lerp(this.youxia2y, 184f, zhuangtai.time_ui * 10f);
		this.jinengx = Mathf.Lerp(this.jinengx, 90f, zhuangtai.time_ui * 7f);
		this.jinengy = Mathf.Lerp(this.jinengy, 55f, zhuangtai.time_ui * 7f);
		this.juesex = Mathf.Lerp(this.juesex, 964f, zhuangtai.time_ui * 7f);
		this.juesey = Mathf.Lerp(this.juesey, 225f, zhuangtai.time_ui * 7f);
		// At 1.6 per unit of time_ui, the timer passes 2 after 1.25 units. That is the hold time
		// before the fade-out starts.
		this.timexiaoshi += zhuangtai.time_ui * 1.6f;
		this.dazhao();
		if (this.timexiaoshi > 2f)
		{
			// The fade-out lowers both alphas by 2 per unit of time_ui. From full alpha it takes
			// about 0.5 units before the reset branch runs.
			if (this.xiaoshi_a > 0f)
			{
				this.xiaoshi_a -= zhuangtai.time_ui * 2f;
				this.toumingzuoshang1 -= zhuangtai.time_ui * 2f;
			}
			else
			{
				// The reset values match the field initializers, which puts every moving piece
				// back at its idle start position and re-arms the effect.
				this.xiaoshi_a = 0f;
				this.toumingzuoshang1 = 0f;
				this.toumingzuoshang1 = 0f;
				this.zuoshang2x = 390f;
				this.zuoshang2y = -550f;
				this.youxia2x = 234f;
				this.youxia2y = 1143f;
				this.jinengx = -1088f;
				this.jinengy = 67f;
				this.juesex = 3243f;
				this.juesey = 269f;
				this.xiaoshi_a = 1f;
				this.timexiaoshi = 0f;
				this.texiaopd = false;
				zhuangtai.dazhaoui = false;
			}
		}
		else if (this.toumingzuoshang1 < 1f)
		{
			// The corner backgrounds fade in at 3 per unit of time_ui until they reach alpha 1.
			this.toumingzuoshang1 += zhuangtai.time_ui * 3f;
		}
	}

	private void OnGUI()
	{
		// Positions are written for a 1920-wide layout and scaled to the real width. On a
		// 1280-wide screen the scale is 0.667, so x 1056 becomes 704.
		float num = Screen.width * 1f / 1920f * 1f;
		GUI.color = new Color(1f, 1f, 1f, this.toumingzuoshang1);
		GUI.DrawTexture(new Rect(-120f * num, -120f * num, zuoshang1.width * 0.8f * num, zuoshang1.height * 0.8f * num), this.zuoshang1);
		GUI.DrawTexture(new Rect(1056f * num, 431f * num, youxia1.width * 0.8f * num, youxia1.height * 0.8f * num), this.youxia1);
		// The moving pieces share one alpha, xiaoshi_a. It is 1 while idle, but start values such
		// as juesex 3243 and youxia2y 1143 lie beyond the 1920×1080 reference frame, so those
		// pieces are out of view.
		GUI.color = new Color(1f, 1f, 1f, this.xiaoshi_a);
		GUI.DrawTexture(new Rect(this.zuoshang2x * num, this.zuoshang2y * num, zuoshang2.width * 0.8f * num, zuoshang2.height * 0.8f * num), this.zuoshang2);
		GUI.DrawTexture(new Rect(this.youxia2x * num, this.youxia2y * num, youxia2.width * 0.8f * num, youxia2.height * 0.8f * num), this.youxia2);
		GUI.DrawTexture(new Rect(this.jinengx * num, this.jinengy * num, jinengming.width * 0.8f * num, jinengming.height * 0.8f * num), this.jinengming);
		GUI.DrawTexture(new Rect(this.juesex * num, this.juesey * num, juese.width * 1f * num, juese.height * 1f * num), this.juese);
	}

	private Texture juese;

	private Texture jinengming;

	private Texture zuoshang1;

	private Texture zuoshang2;

	private Texture youxia1;

	private Texture youxia2;

	private float zuoshang2x = 390f;

	private float zuoshang2y = -550f;

	private float youxia2x = 234f;

	private float youxia2y = 1143f;

	private float jinengx = -1088f;

	private float jinengy = 67f;

	private float juesex = 3243f;

	private float juesey = 269f;

	/// <summary>
	/// toumingzuoshang1 is the alpha of both corner backgrounds. It starts at 0, so they are
	/// invisible until the effect runs.
	/// </summary>
	private float toumingzuoshang1;

	private bool texiaopd;

	private float timexiaoshi;

	private float xiaoshi_a = 1f;

	public float x;

	public float y;
}
