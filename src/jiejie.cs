/*
 * Runs a barrier that opens after all four gems are taken. The static baoshinum is reset to 4 in
 * Start and is only read here. Two seconds after it reaches 0, kai turns on. The barrier objects
 * then fade their "_TintColor" alpha at 0.25 per second, so a full alpha of 1 takes about 4 s.
 * Each object's SphereCollider is switched off once its alpha is no longer positive. While gems
 * remain, OnGUI draws a progress counter.
 */
using UnityEngine;

public class jiejie : MonoBehaviour
{
	private void Start()
	{
		jiejie.baoshinum = 4;
	}

	private void Update()
	{
		if (jiejie.baoshinum == 0)
		{
			// timecc keeps growing after the 2 s delay. Because of this, jiejiexiaoshi and
			// xj.SetActive(true) repeat in every later frame.
			this.timecc += Time.deltaTime;
			if (this.timecc > 2f)
			{
				this.jiejiexiaoshi();
				if (this.xj)
				{
					this.xj.SetActive(true);
				}
			}
		}
		if (!this.kai)
		{
			return;
		}
		for (int i = 0; i < this.jiejieobject.Length; i++)
		{
			// Reading Renderer.material gives each renderer its own material instance, so each
			// barrier fades on its own.
			this.cor = this.jiejieobject[i].GetComponent<Renderer>().material.GetColor("_TintColor");
			float num = this.cor.a;
			// Alpha falls in the frame where it is still positive, so it can end slightly below
			// zero. The collider goes off in the next frame.
			if (num > 0f)
			{
				num -= Time.deltaTime * 0.25f;
			}
			else
			{
				this.jiejieobject[i].GetComponent<SphereCollider>().enabled = false;
			}
			Color color = new Color(this.cor.r, this.cor.g, this.cor.b, num);
			this.jiejieobject[i].GetComponent<Renderer>().material.SetColor("_TintColor", color);
		}
	}

	public void jiejiexiaoshi()
	{
		this.kai = true;
	}

	private void OnGUI()
	{
		if (jiejie.baoshinum <= 0)
		{
			return;
		}
		if (zhuangtai.ui)
		{
			return;
		}
		GUI.skin = this.skin;
		// The UI scale is width / 1920. For example, 1280 wide gives about 0.667. Two ultrawide
		// sizes override this: 2560×1080 gives 1, and 3440×1440 gives 1.35.
		float num = Screen.width * 1f / 1920f * 1f;
		if (Screen.width == 2560 && Screen.height == 1080)
		{
			num = 1f;
		}
		if (Screen.width == 3440 && Screen.height == 1440)
		{
			num = 1.35f;
		}
		GUI.DrawTexture(new Rect(50f * num, Screen.height - timetudi.height * num * 2.2f, timetudi.width * num * 1.2f, timetudi.height * num * 1.2f), this.timetudi);
		// Shows the gems collected out of 4. For example, baoshinum 3 shows "1/4".
		GUI.Label(new Rect(155f * num, Screen.height - timetudi.height * num * 1.7f, 200f, 100f), (4 - jiejie.baoshinum).ToString() + "/4");
	}

	public GameObject[] jiejieobject;

	private Color cor;

	private float timecc;

	public GameObject xj;

	private bool kai;

	public Texture timetudi;

	public GUISkin skin;

	public static int baoshinum = 4;
}
