/*
 * Sets the rendering quality of the camera this sits on, frame by frame. Each frame it sets the
 * water object and the far clip plane from maincc state. Every two seconds it re-applies shadow
 * distance, terrain billboard distance, glow and the water mode of the scene. While the frame rate
 * stays low it may lower the shared zhuangtai.shezhi level once and change the screen resolution.
 * Whenever that shared level differs from the cached copy, it applies a full preset. The lowering
 * block runs before the sync block, so a lowered level takes effect in the same frame.
 */
using UnityEngine;
using UnityEngine.Video;

public class xiangjishezhi : MonoBehaviour {

	/// <summary>
	/// Compared against scene names such as shanghecun01 and yucun03 to pick per-scene water, fog
	/// and shadow-strength tweaks.
	/// </summary>
	public string changjingname;
	public GameObject dixing;
	public GameObject lightyingzi;
	private float shujuliold;
	private float shadowDistanceold;
	/// <summary>
	/// Cached copy of zhuangtai.shezhi. It starts at -1, so the first frame in which the shared
	/// level is anything from 0 to 5 counts as a change and applies a preset.
	/// </summary>
	private int shezhi=-1;
	private float xjfarold;
	public GameObject water;
	/// <summary>
	/// Accumulates frame time so the periodic block below runs about every two seconds instead of
	/// every frame.
	/// </summary>
	private float shishigenggaitime;
	public Material dixingcaizhi;
	/// <summary>
	/// Head start for the low-frame-rate timer. From 13 it needs only 22 more units to pass 35,
	/// which at 1.5 per second is about 14.7 seconds of low frame rate, against about 23.3 seconds
	/// after a reset to 0.
	/// </summary>
	private float katime=13;
	public bool butishi=false;
	private int tishi35=1;
	public GameObject tck;
	/// <summary>
	/// Once set, it blocks the automatic quality drop from firing again until something sets it
	/// back to false.
	/// </summary>
	public bool yiciyh=false;
	/// <summary>
	/// Adds a Glow11 component with full resolution and high-quality blur only when none is
	/// present; an existing one keeps its settings. The glow checks later in this class find this
	/// component.
	/// </summary>
	void Start () {
		if(this.gameObject.GetComponent<Glow11.Glow11>()== null)
		{
			this.gameObject.AddComponent<Glow11.Glow11>();
			this.gameObject.GetComponent<Glow11.Glow11>().rerenderResolution = Glow11.Resolution.Full;
			this.gameObject.GetComponent<Glow11.Glow11>().blurMode = Glow11.BlurMode.HighQuality;
		}
	}
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the water in this scene follows maincc.gamenum without waiting for
		// the two-second cycle.
		if (changjingname == "shanghecun01") {
			if (water != null) {
				if (maincc.gamenum == 2) {
					water.SetActive (false);
				} else {
					water.SetActive (true);
				}
			}
		}
		//防止镜头剪切问题
		if (maincc.gamenum == 4 && maincc.juqingpd == 1) {
			//抄字无尽之夜 关闭副本后延庆校场会黑屏问题 添加下面这行 
			//清除"进入无尽之夜可能会导致校场出现问题 尝试进下地府或者其他副本重进无尽"等BUG
			this.gameObject.GetComponent<Camera>().farClipPlane =1f;
		} else {
			//抄字无尽之夜 关闭副本后延庆校场会黑屏问题 添加下面这行 
			//清除"进入无尽之夜可能会导致校场出现问题 尝试进下地府或者其他副本重进无尽"等BUG
			this.gameObject.GetComponent<Camera>().farClipPlane =xjfarold;
		}
		shishigenggaitime += Time.deltaTime;
		// Resetting to 0 rather than subtracting 2 drops the extra time, so the interval stretches
		// a little on slow frames.
		if (shishigenggaitime > 2f) {
			shishigenggaitime = 0;
			if (dixing != null) {
				// Terrain billboard distance changes only in the gamenum 2 case and at level 5; at
				// other levels only the shadow distance changes.
				if(maincc.gamenum == 2)
				{
					//延清径
					dixing.GetComponent<Terrain>().treeBillboardDistance =shujuliold*0.66f;
					QualitySettings.shadowDistance = shadowDistanceold*0.5f;
				}
				else if(shezhi == 5)
				{
					dixing.GetComponent<Terrain>().treeBillboardDistance =shujuliold;
					QualitySettings.shadowDistance = shadowDistanceold;
				}
				else
				{
					QualitySettings.shadowDistance = shadowDistanceold*0.8f;
				}
			}

			//延清径
			if(maincc.gamenum == 2)
			{
				QualitySettings.shadowDistance = shadowDistanceold*0.5f;
			}
			else if(shezhi == 5)
			{
				QualitySettings.shadowDistance = shadowDistanceold;
			}
			else
			{
				QualitySettings.shadowDistance = shadowDistanceold*0.8f;
			}

			// At levels 0 to 4 glow is switched off on every cycle, so a glow enabled elsewhere is
			// undone within about two seconds.
			if(shezhi == 0 || shezhi == 1 || shezhi == 2|| shezhi == 3|| shezhi == 4)//低画质
			{
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}
			}
			else if(shezhi == 5)//高画质
			{
				// At level 5 this cycle keeps glow on only when gamenum is 2. In every other case
				// it switches off, within about two seconds, the glow that the level 5 preset
				// turned on.
				if (maincc.gamenum == 2)
				{
					if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
					{
						this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = true;
					}
				}
				else
				{
					if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
					{
						this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
					}
				}

			}
			//配置村镜子
			if (changjingname == "yucun03") {
				// In this scene the water uses Simple mode when gamenum is 2 or at levels 0 and 1,
				// and Reflective mode otherwise.
				if (water != null) {
					if (maincc.gamenum == 2) {
						water.GetComponent<Water> ().m_WaterMode = Water.WaterMode.Simple;
					} else {
						if (shezhi == 0 || shezhi == 1) {
							water.GetComponent<Water> ().m_WaterMode = Water.WaterMode.Simple;
						} else {
							water.GetComponent<Water> ().m_WaterMode = Water.WaterMode.Reflective;
						}
					}
				}
			}
		}
		//卡帧提示一次是否开启自动降低画质
		if (zhuangtai.zimu == true && yiciyh == false) {
			// The threshold 32 and the step table below apply to every scene not in this list; the
			// scenes listed use the lower thresholds in the else branch.
			if(Application.loadedLevelName!= "B_jiemian_HF" && Application.loadedLevelName!= "B_jiemian_FJ" && Application.loadedLevelName!="B_jiemian_QY" &&Application.loadedLevelName!= "B_jiemian_WELNETRO" && Application.loadedLevelName!="sence_finish6_1" && Application.loadedLevelName!="sence_finish6_1_qy")
			{
				if (butishi == false && maincc.gamenum != 4) {
					// The timer grows at 1.5 times real time while the frame rate stays below 32,
					// and any frame at 32 or above resets it to 0. Only a sustained drop can
					// trigger the step below.
					if (fps.fpscc < 32) {
						katime += Time.deltaTime*1.5f;
					} else {
						katime = 0;
					}
					// It fires only at levels other than 0 and 1, so the levels 2 to 5 can trigger
					// it, and the drop never goes below 0.
					if (katime > 35 && zhuangtai.shezhi != 1 && zhuangtai.shezhi != 0) {
						tck.GetComponent<tanchukuang> ().tanchukuang_open ();
						tck.GetComponent<tanchukuang> ().wenzi = "当前帧数低于35帧，系统自动降低了您的游戏画质~";
						yiciyh = true;//修改下次才启动
						// Lower frame rates take off more steps. For example, at level 5 with
						// fpscc 18 the branch for above 15 subtracts 3, giving level 2, and the
						// 1280x720 full-screen mode is applied if zhichi1280 is true. At level 2
						// with fpscc 12, subtracting 4 gives -2, which is clamped to 0, and the
						// screen goes to 1024x768 windowed. If fpscc is 0, no branch matches and
						// the level stays the same.
						if (fps.fpscc > 25) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi--;
						} else if (fps.fpscc > 20) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -= 2;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 15) {
								
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=3;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 10) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=4;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 0) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=5;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						}
						//是否支持1280
						if(zhuangtai.shezhi==2 && zhuangtai.zhichi1280)
							Screen.SetResolution(1280,720,true);
						if(zhuangtai.shezhi==1 && zhuangtai.zhichi1280 )
							Screen.SetResolution(1280,720,false);
						if(zhuangtai.shezhi==0 )
							Screen.SetResolution(1024,768,false);

						// A negative value restarts the timer below zero after a drop, although
						// yiciyh already stops further drops.
						katime=-3f;
						tishi35--;
					}
				}
			}
			else
			{
				if (butishi == false && maincc.gamenum != 4) {
					// Same logic for the listed scenes, with a threshold of 27 and each step
					// boundary 3 lower (22, 17, 12, 7).
					if (fps.fpscc < 27) {
						katime += Time.deltaTime*1.5f;
					} else {
						katime = 0;
					}
					if (katime > 35 && zhuangtai.shezhi != 1 && zhuangtai.shezhi != 0) {
						tck.GetComponent<tanchukuang> ().tanchukuang_open ();
						tck.GetComponent<tanchukuang> ().wenzi = "当前帧数低于30帧，系统自动降低了您的游戏画质~";
						yiciyh = true;//修改下次才启动
						if (fps.fpscc > 22) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi--;
						} else if (fps.fpscc > 17) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -= 2;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 12) {
								
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=3;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 7) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=4;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						} else if (fps.fpscc > 0) {
							if(zhuangtai.shezhi>0)
							zhuangtai.shezhi -=5;
							if(zhuangtai.shezhi<=-1)
							zhuangtai.shezhi=0;
						}
						//是否支持1280
						if(zhuangtai.shezhi==2 && zhuangtai.zhichi1280)
							Screen.SetResolution(1280,720,true);
						if(zhuangtai.shezhi==1 && zhuangtai.zhichi1280 )
							Screen.SetResolution(1280,720,false);
						if(zhuangtai.shezhi==0 )
							Screen.SetResolution(1024,768,false);
						katime=-3f;
						tishi35--;
					}
				}
			}

		}

		// The preset runs only when the level changes, so values set here, such as fog distance or
		// light shadow strength, stay until the next change. The two-second cycle can still
		// override glow.
		if (shezhi != zhuangtai.shezhi) {
			shezhi = zhuangtai.shezhi;
			// Each preset sets Unity quality level n, a rendering path, a default shadow strength,
			// and fog on, then applies scene overrides, then sets glow. Levels 0 and 1 use Forward
			// rendering; levels 2 to 5 use DeferredLighting.
			if (shezhi == 0) {
				QualitySettings.SetQualityLevel(0);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.Forward;
				this.xiangjitexiao(1);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.6f;
				}
				RenderSettings.fog = true;
				// These scene overrides come after the default strength, so they win. The
				// shanghecun01 fog end distance goes from 400 at levels 0 to 3, to 500 at level 4,
				// to 780 at level 5.
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.65f;
					RenderSettings.fogEndDistance=400;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}
			} else if (shezhi == 1) {
				QualitySettings.SetQualityLevel(1);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.Forward;
				this.xiangjitexiao(2);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.62f;
				}
				RenderSettings.fog = true;
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.65f;
					RenderSettings.fogEndDistance=400;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}

			} else if (shezhi == 2) {
				QualitySettings.SetQualityLevel(2);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.DeferredLighting;
				this.xiangjitexiao(3);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.62f;
				}
				RenderSettings.fog = true;
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.65f;
					RenderSettings.fogEndDistance=400;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}

			} else if (shezhi == 3) {
				QualitySettings.SetQualityLevel(3);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.DeferredLighting;
				this.xiangjitexiao(4);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.62f;
				}
				RenderSettings.fog = true;
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.65f;
					RenderSettings.fogEndDistance=400;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}
			} else if (shezhi == 4) {
				QualitySettings.SetQualityLevel(4);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.DeferredLighting;
				this.xiangjitexiao(5);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=1;
				}
				RenderSettings.fog = true;
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.75f;
					RenderSettings.fogEndDistance=500;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = false;
				}
			} else if (shezhi == 5) {
				QualitySettings.SetQualityLevel(5);
				this.gameObject.GetComponent<Camera>().renderingPath = RenderingPath.DeferredLighting;
				this.xiangjitexiao(6);
				if(lightyingzi!=null)
				{
					lightyingzi.GetComponent<Light>().shadowStrength=1;
				}
				RenderSettings.fog = true;
				if(changjingname=="shanghecun01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.75f;
					RenderSettings.fogEndDistance=780;
				}else if(changjingname=="shanghecun02")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.8f;
				}else if(changjingname=="menpai01")
				{
					lightyingzi.GetComponent<Light>().shadowStrength=0.7f;
				}
				//开泛光
				if (this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>())
				{
					// Level 5 is the only preset that enables glow. The two-second cycle turns it
					// back off unless maincc.gamenum is 2.
					this.gameObject.GetComponent<Camera>().GetComponent<Glow11.Glow11>().enabled = true;
				}

			}
		}

	}

	void xiangjitexiao(int num)
	{
	}
}
