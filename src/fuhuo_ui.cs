/*
 * Runs the single-player death sequence for the hero object nan1. During a short window of the
 * death animation, it shows a revive bar or activates a dialogue object. After that window it
 * fades to black, shows a death image and plays a sting. Update tracks how long health has been at
 * zero without a death state. It also plays the audio and, once the black fade passes 3.3,
 * restores health and rage and reloads a scene. OnGUI and Update share heitime, heitouming and
 * siwangtime, and several zhuangtai statics are read and written by both. Net games and the scene
 * sence_zhulindaroubo skip the death sequence.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralretix;

public class fuhuo_ui : MonoBehaviour
{
	private void Start()
	{
		// siwangnumcc counts component starts and stays in effect across scene loads. It runs 1 to
		// 7, and the eighth start wraps it to 0. When the count is 6, the sequence uses the second
		// clip and a later start time.
		fuhuo_ui.siwangnumcc++;
		if (fuhuo_ui.siwangnumcc > 7)
		{
			fuhuo_ui.siwangnumcc = 0;
		}
		// If nan1 is not set in the Inspector, it is looked up by the object name "fj".
		if (this.nan1 == null)
		{
			this.nan1 = GameObject.Find("fj");
		}
		this.shenwang = (Resources.Load("uinew/shenwang") as Texture);
		this.xinnian = (Resources.Load("uinew/shengbai") as Texture);
		this.shenwang1 = (Resources.Load("muisc/shenwang1") as AudioClip);
		this.shenwang2 = (Resources.Load("muisc/shenwang2") as AudioClip);
		this.xinnian_muisc = (Resources.Load("muisc/xiaoyueyue") as AudioClip);
		// The AudioSource is created here. Every later GetComponent<AudioSource> call on this
		// object depends on it.
		base.gameObject.AddComponent<AudioSource>();
		base.gameObject.GetComponent<AudioSource>().clip = this.shenwang1;
		if (fuhuo_ui.siwangnumcc == 6)
		{
			base.gameObject.GetComponent<AudioSource>().clip = this.shenwang2;
		}
		base.gameObject.GetComponent<AudioSource>().Stop();
		fuhuo_ui.xuzhangjuqingpd = false;
	}

	private void OnGUI()
	{
		if (NetMgr.isNetGame)
		{
			return;
		}
		// Scale factor for a 1920-wide layout. For example, 1280 gives 0.667.
		float num = Screen.width * 1f / 1920f * 1f;
		// On these two ultrawide sizes the width-based scale is overridden. For 2560×1080 it would
		// be 1.333, but it is set to 1 so the 1920×1080 image fits the height.
		if (Screen.width == 2560 && Screen.height == 1080)
		{
			num = 1f;
		}
		if (Screen.width == 3440 && Screen.height == 1440)
		{
			num = 1.35f;
		}
		// True only inside a window of each death animation: 0.9 to 1.4 s for siwang1 and
		// siwang_quan, and 0.7 to 1.4 s for siwang2.
		if ((this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<Animation>()["siwang1"].time > 0.9f && this.nan1.GetComponent<Animation>()["siwang1"].time < 1.4f) || (this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<Animation>()["siwang_quan"].time > 0.9f && this.nan1.GetComponent<Animation>()["siwang_quan"].time < 1.4f) || (this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && this.nan1.GetComponent<Animation>()["siwang2"].time > 0.7f && this.nan1.GetComponent<Animation>()["siwang2"].time < 1.4f))
		{
			// Requires at least one revive charge in zhuangtai.shixue_fuhuo.
			if (zhuangtai.shixue_fuhuo > 0 && !this.xuzhangjuqing)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2- xt_fuhuodi.width * 0.5f * num - 20f * num, Screen.height - 80f * num, xt_fuhuodi.width * num, xt_fuhuodi.height * num), this.xt_fuhuodi);
				// The fill width follows fuhuoxianshi as a percentage, so 50 draws half the bar.
				GUI.DrawTexture(new Rect(Screen.width / 2- xt_fuhuo.width * 0.5f * num - 20f * num, Screen.height - 80f * num, xt_fuhuo.width * num * (this.fuhuoxianshi * 0.01f), xt_fuhuo.height * num), this.xt_fuhuo);
				// This alpha stays set for the overlay drawn next.
				GUI.color = new Color(1f, 1f, 1f, this.fuhuotouming);
				GUI.DrawTexture(new Rect(Screen.width / 2- xt_fuhuo.width * 0.5f * num - 20f * num, Screen.height - 80f * num, xt_fuhuo.width * num * (this.fuhuoxianshi * 0.01f), xt_fuhuo.height * num), this.xt_fuhuo1);
			}
			// During the xuzhangjuqing story sequence, the dialogue object is shown instead of the
			// revive bar.
			if (this.xuzhangjuqing && this.xuzhangduihua_wumian)
			{
				this.xuzhangduihua_wumian.SetActive(true);
			}
		}
		// While that dialogue is active and a conversation is running, the black screen is not
		// drawn.
		if (this.xuzhangduihua_wumian && this.xuzhangduihua_wumian.activeSelf && zhuangtai.duihuapd)
		{
			return;
		}
		if (zhuangtai.cjname == "sence_zhulindaroubo")
		{
			return;
		}
		// The black screen starts when a death animation passes 1.4 s, or when zhanbai_2 passes
		// 0.38 s without hfzhanbai. It also starts when health has sat at zero for more than 3 s
		// without a death state.
		if ((this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<Animation>()["siwang1"].time > 1.4f) || (this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<Animation>()["siwang_quan"].time > 1.4f) || (this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && this.nan1.GetComponent<Animation>()["siwang2"].time > 1.4f) || (this.nan1.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 && this.nan1.GetComponent<Animation>()["zhanbai_2"].time > 0.38f && !PersonHit_nan1.hfzhanbai) || this.siwangtime > 3f)
		{
			zhuangtai.ui = true;
			// OnGUI runs several times per frame. Counting time only on Repaint adds deltaTime
			// once per frame.
			float dt = (Event.current.type == EventType.Repaint) ? Time.deltaTime : 0f;
			this.heitime += dt;
			// heitime measures time since the black screen began. After 7.5 s the black alpha
			// rises by 0.15 per second. It reaches 3.3, the reload threshold in Update, about 22 s
			// later.
			if (this.heitime > 7.5f)
			{
				this.heitouming += dt * 0.15f;
			}
			GUI.color = new Color(1f, 1f, 1f, this.heitouming);
			GUI.depth = -9999;
			// The black texture is sized for 3440×1440 before scaling, so it covers the widest
			// handled screens.
			GUI.DrawTexture(new Rect(0f, 0f, 3440f * num, 1440f * num), this.hei);
			// The death image fades in from 3.8 s to 21.5 s, then fades out. Lerp with factor dt
			// moves it a share of the way each frame.
			if (this.heitime > 3.8f && this.heitime < 21.5f)
			{
				this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 1f, dt);
			}
			else
			{
				this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 0f, dt);
			}
			GUI.color = new Color(1f, 1f, 1f, this.shenwangtouming);
			// At 2560×1080 with scale 1, the offset of 320 centres the 1920-wide image: 320 + 1920
			// + 320 = 2560.
			if (Screen.width == 2560 && Screen.height == 1080)
			{
				GUI.DrawTexture(new Rect(320f, 0f, 1920f * num, 1080f * num), this.shenwang);
			}
			else if (Screen.width == 3440 && Screen.height == 1440)
			{
				GUI.DrawTexture(new Rect(330f, 0f, 1920f * num, 1080f * num), this.shenwang);
			}
			else
			{
				GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.shenwang);
			}
		}
	}

	private void Update()
	{
		// Publishes the story flag as a static so it can be read without a reference to this
		// component.
		fuhuo_ui.xuzhangjuqingpd = this.xuzhangjuqing;
		// The dialogue object is destroyed 0.18 s after the conversation ends and no UI is open.
		// This also clears the story flag.
		if (this.xuzhangduihua_wumian && this.xuzhangduihua_wumian.activeSelf && !zhuangtai.duihuapd && !zhuangtai.ui)
		{
			this.wumianfuhuo_time += Time.deltaTime;
			if (this.wumianfuhuo_time > 0.18f)
			{
				this.xuzhangjuqing = false;
				UnityEngine.Object.Destroy(this.xuzhangduihua_wumian);
			}
		}
		if (NetMgr.isNetGame)
		{
			return;
		}
		// fuhuoxianshi eases toward fuhuonum at 25 × deltaTime per frame, which animates the
		// revive bar fill.
		this.fuhuoxianshi = Mathf.Lerp(this.fuhuoxianshi, this.fuhuonum, Time.deltaTime * 25f);
		// The overlay alpha only drops while fuhuonum is below 100, at 12 per second.
		if (this.fuhuotouming > 0f && this.fuhuonum < 100f)
		{
			this.fuhuotouming -= Time.deltaTime * 12f;
		}
		if (zhuangtai.cjname == "sence_zhulindaroubo")
		{
			return;
		}
		// Health at zero while the hero is in no death or defeat state adds to siwangtime. OnGUI
		// forces the black screen once it passes 3 s.
		if (zhuangtai.life_nan1 <= 0f && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai1 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai3 && !PersonHit_nan1.hfzhanbai && !this.xuzhangjuqing)
		{
			this.siwangtime += Time.deltaTime;
		}
		else if (zhuangtai.life_nan1 <= 0f && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai1 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2 && this.nan1.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai3 && !PersonHit_nan1.hfzhanbai && this.xuzhangjuqing && zhuangtai.fjwuqi == 4)
		{
			// During the story sequence, this timer runs only when zhuangtai.fjwuqi is 4.
			this.siwangtime += Time.deltaTime;
		}
		else
		{
			// Any other case resets the timer, so the 3 s must pass without a break.
			this.siwangtime = 0f;
		}
		// The sting starts 3 s into the black screen and restarts whenever it stops. It starts at
		// 0.6 s into the clip, or 3.3 s when siwangnumcc is 6.
		if (this.heitime > 3f && !base.gameObject.GetComponent<AudioSource>().isPlaying)
		{
			base.gameObject.GetComponent<AudioSource>().Play();
			base.gameObject.GetComponent<AudioSource>().time = 0.6f;
			if (fuhuo_ui.siwangnumcc == 6)
			{
				base.gameObject.GetComponent<AudioSource>().time = 3.3f;
			}
		}
		// In the listed scenes, the reload uses the stage scene name with "stage_" removed, so
		// "stage_sence_xu" loads "sence_xu". Other scenes load dudang_cc.cjname, reset
		// zhuangtai.fjwuqi to 1 and increment zhuangtai.fuhuoduihua. Both paths refill life and
		// rage and add 118 to zhuangtai.siwangtimeleijia.
		if (this.heitouming > 3.3f)
		{
			if (zhuangtai.cjname == "sence_xu" || zhuangtai.cjname == "sence_xinshoujiaoxue" || zhuangtai.cjname == "sence_shiwan_roguelike" || zhuangtai.cjname == "sence_shiwan_roguelikefan" || zhuangtai.cjname == "sence_shiwandilao2_roguelike" || zhuangtai.cjname == "sence_shiwandilao2_roguelikefan" || zhuangtai.cjname == "sence_shiwanjiguan_roguelike" || zhuangtai.cjname == "sence_shangu_roguelike" || zhuangtai.cjname == "sence_shangu_roguelikefan" || zhuangtai.cjname == "sence_shangucunzi_roguelike" || zhuangtai.cjname == "sence_shangucunzi_roguelikefan" || zhuangtai.cjname == "sence_fenjidi1" || zhuangtai.cjname == "sence_fenjidi2" || zhuangtai.cjname == "sence_fenjidi3" || zhuangtai.cjname == "sence_fenjidi4" || zhuangtai.cjname == "sence_fenjidi5" || zhuangtai.cjname == "sence_chengzhen1" || zhuangtai.cjname == "sence_chengzhen2" || zhuangtai.cjname == "sence_chengzhen3")
			{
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

	public Texture xt_fuhuodi;

	public Texture xt_fuhuo;

	public Texture xt_fuhuo1;

	/// <summary>
	/// Target value for the revive bar fill, in percent.
	/// </summary>
	public float fuhuonum;

	/// <summary>
	/// Displayed fill value that trails fuhuonum.
	/// </summary>
	private float fuhuoxianshi;

	public float fuhuotouming;

	public Texture hei;

	private float heitouming;

	private float shenwangtouming;

	private float heitime;

	public GameObject nan1;

	private Texture shenwang;

	private AudioClip shenwang1;

	private AudioClip shenwang2;

	private Texture xinnian;

	private AudioClip xinnian_muisc;

	public bool xuzhangjuqing;

	/// <summary>
	/// Static, so the count carries over between scene loads.
	/// </summary>
	public static int siwangnumcc = 0;

	public static bool xuzhangjuqingpd;

	/// <summary>
	/// Seconds that health has been at zero without a death state.
	/// </summary>
	private float siwangtime;

	public GameObject xuzhangduihua_wumian;

	private float wumianfuhuo_time;
}
