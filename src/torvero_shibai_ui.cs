/*
 * Shows the defeat sequence when the object torvero loses all its life. OnGUI waits 5.8 s after
 * torvero's life reaches zero. It then sets zhuangtai.ui and zhuangtai.Zantingpd, fades to black
 * and shows the defeat image. Update plays the sting after 3 s of fade. When the fade passes 3.3,
 * it refills the hero's life and rage and reloads a scene the same way the hero death screen does.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralretix;

public class torvero_shibai_ui : MonoBehaviour
{
	private void Start()
	{
		this.shenwang = (Resources.Load("uinew/shibai_torvero") as Texture);
		this.xinnian = (Resources.Load("uinew/shengbai") as Texture);
		this.shenwang1 = (Resources.Load("muisc/shenwang1") as AudioClip);
		this.shenwang2 = (Resources.Load("muisc/shenwang2") as AudioClip);
		this.xinnian_muisc = (Resources.Load("muisc/xiaoyueyue") as AudioClip);
		base.gameObject.AddComponent<AudioSource>();
		base.gameObject.GetComponent<AudioSource>().clip = this.shenwang1;
		base.gameObject.GetComponent<AudioSource>().Stop();
	}

	private void OnGUI()
	{
		float num = Screen.width * 1f / 1920f * 1f;
		// Time counts only on the Repaint pass, so it advances once per frame.
		float dt = (Event.current.type == EventType.Repaint) ? Time.deltaTime : 0f;
		if (this.torvero.GetComponent<TorveroHit>().life <= 0f)
		{
			// yadiannasiwangtime accumulates while torvero's life is zero or lower. Once it passes
			// 5.8 s the defeat screen appears.
			this.yadiannasiwangtime += dt;
			if (this.yadiannasiwangtime > 5.8f)
			{
				zhuangtai.ui = true;
				zhuangtai.Zantingpd = true;
				this.heitime += dt;
				// After 7.5 s of heitime, the black alpha rises by 0.15 per second. It passes 3.3
				// after about 22 s more, which triggers the reload in Update.
				if (this.heitime > 7.5f)
				{
					this.heitouming += dt * 0.15f;
				}
				GUI.color = new Color(1f, 1f, 1f, this.heitouming);
				GUI.depth = -9999;
				GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1580f * num), this.hei);
				// The image fades in from 3.8 s to 21.5 s, then fades back out.
				if (this.heitime > 3.8f && this.heitime < 21.5f)
				{
					this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 1f, dt);
				}
				else
				{
					this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 0f, dt);
				}
				GUI.color = new Color(1f, 1f, 1f, this.shenwangtouming);
				GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.shenwang);
			}
		}
	}

	private void Update()
	{
		// The sting starts 0.6 s into the clip and restarts whenever it stops while heitime is
		// above 3.
		if (this.heitime > 3f && !base.gameObject.GetComponent<AudioSource>().isPlaying)
		{
			base.gameObject.GetComponent<AudioSource>().Play();
			base.gameObject.GetComponent<AudioSource>().time = 0.6f;
		}
		if (this.heitouming > 3.3f)
		{
			// In the listed scenes, the stage scene is reloaded with its "stage_" prefix removed,
			// and siwangcishu is counted.
			if (zhuangtai.cjname == "sence_xu" || zhuangtai.cjname == "sence_xinshoujiaoxue" || zhuangtai.cjname == "sence_shiwan_roguelike" || zhuangtai.cjname == "sence_shiwan_roguelikefan" || zhuangtai.cjname == "sence_shiwandilao2_roguelike" || zhuangtai.cjname == "sence_shiwandilao2_roguelikefan" || zhuangtai.cjname == "sence_shiwanjiguan_roguelike" || zhuangtai.cjname == "sence_shangu_roguelike" || zhuangtai.cjname == "sence_shangu_roguelikefan" || zhuangtai.cjname == "sence_shangucunzi_roguelike" || zhuangtai.cjname == "sence_shangucunzi_roguelikefan" || zhuangtai.cjname == "sence_fenjidi1" || zhuangtai.cjname == "sence_fenjidi2" || zhuangtai.cjname == "sence_fenjidi3" || zhuangtai.cjname == "sence_fenjidi4" || zhuangtai.cjname == "sence_fenjidi5" || zhuangtai.cjname == "sence_chengzhen1" || zhuangtai.cjname == "sence_chengzhen2" || zhuangtai.cjname == "sence_chengzhen3")
			{
				torvero_shibai_ui.siwangcishu++;
				cundang_deng.cundangpd = false;
				zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
				zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
				zhuangtai.hejiucishu = 0;
				zhuangtai.pingjia_siwang = 0;
				zhuangtai.dudangpd = true;
				zhuangtai.siwangtimeleijia += 118f;
				SceneManager.LoadScene(DataMgr.Instance.HeroProperty.stage_SceneName.Replace("stage_", string.Empty), LoadSceneMode.Single);
			}
			else
			{
				// Other scenes reset zhuangtai.fjwuqi to 1, count zhuangtai.fuhuoduihua and load
				// dudang_cc.cjname.
				zhuangtai.fjwuqi = 1;
				zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
				zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
				zhuangtai.hejiucishu = 0;
				zhuangtai.pingjia_siwang = 0;
				zhuangtai.dudangpd = true;
				zhuangtai.fuhuoduihua++;
				zhuangtai.siwangtimeleijia += 118f;
				SceneManager.LoadScene(dudang_cc.cjname, LoadSceneMode.Single);
			}
		}
	}

	public GameObject torvero;

	private Texture shenwang;

	private AudioClip shenwang1;

	private AudioClip shenwang2;

	private Texture xinnian;

	private AudioClip xinnian_muisc;

	public Texture hei;

	private float heitouming;

	private float shenwangtouming;

	private float heitime;

	/// <summary>
	/// Static, so the count carries over across scene loads. Only the listed-scene branch
	/// increments it.
	/// </summary>
	public static int siwangcishu = 0;

	private float yadiannasiwangtime;
}
