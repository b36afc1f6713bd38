/*
 * Applies per-scene graphics settings to the main camera and to Unity's global QualitySettings,
 * chosen by the string cj and by the current quality level. Start sets initial shadow values for
 * each cj, finds the camera, and makes sure a PostProcessingBehaviour with a profile exists.
 * Update then runs four timed pieces in order: a camera sway with motion blur while
 * zhuangtai.zuijiutime is positive, a reflection-probe pass, a periodic pass that re-applies
 * render path, shadows, image effects, far clip and scene objects for the gao, zhong or di level,
 * and a cycle of occlusion blur passes. The timers are float accumulators scaled by
 * Time.deltaTime, so a quality or brightness change made elsewhere takes effect only on the next
 * tick.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG;
using System.IO.IsolatedStorage;
using UnityEngine.PostProcessing;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using UnityEngine.Rendering;

/// <summary>
/// Public fields are serialized by Unity, so values stored with the scene override the initializers
/// here. cj, camera_main and the object arrays are the per-scene inputs that the rest of the class
/// reads.
/// </summary>
public class huamianshizhe_shixueyin : MonoBehaviour
{
	/// <summary>
	/// Exact, case-sensitive key that selects the shadow values in Start and the scene branch in
	/// Update's periodic pass. An unknown non-empty value gets Start's default shadows and, in
	/// Update, only the render-path switch and the motion-blur profile toggle. An empty or null
	/// value also skips the render-path switch.
	/// </summary>
	public string cj = string.Empty;
	/// <summary>
	/// Camera object that every effect lookup targets. If it is left unassigned, Start falls back
	/// to Camera.main, which must then exist for Start to get past that line.
	/// </summary>
	public GameObject camera_main;
	/// <summary>
	/// Objects shown at the gao and zhong levels and hidden at di, used only by the three shangu
	/// scenes. Each element is dereferenced, so every entry must be assigned.
	/// </summary>
	public GameObject[] wulicao;
	/// <summary>
	/// Optional object toggled per level in dilao, fenjidi and menpai; every use checks it for null
	/// first.
	/// </summary>
	public GameObject piaodai;
	/// <summary>
	/// Light used only by chengzhen: active with hard shadows at gao, active without shadows at
	/// zhong, inactive at di. It is not null-checked, so chengzhen scenes need it assigned.
	/// </summary>
	public GameObject shandian_light;
	/// <summary>
	/// Optional object whose Terrain tree distances are set by chengzhen and zhulin. It is skipped
	/// when unassigned, but when assigned it must carry a Terrain component.
	/// </summary>
	public GameObject dixing;
	/// <summary>
	/// zhulin-only objects, kept active at gao and zhong and deactivated at di.
	/// </summary>
	public GameObject[] obj_kai_or_guan;
	/// <summary>
	/// Profile loaded from Resources only when Start has to add the PostProcessingBehaviour itself;
	/// otherwise it stays null and the existing behaviour keeps its own profile.
	/// </summary>
	PostProcessingProfile houqi;
	/// <summary>
	/// Accumulator for the periodic settings pass. It grows 0.18 per second and fires above 0.88,
	/// so about every 4.9 seconds. Start presets it to 1 for zhulin so that scene's first pass runs
	/// on the first Update rather than after about 4.9 seconds.
	/// </summary>
	float timecc;
	/// <summary>
	/// Phase of the camera sway, advancing 0.58 per second while zuijiutime is positive: from 0 to
	/// 1 the camera tilts, from 1 to 2 it returns toward level, and above 2 the phase wraps to 0. A
	/// full cycle takes about 3.4 seconds. The phase is not reset when the sway stops, so the next
	/// sway resumes where the last one left off.
	/// </summary>
	float xjxuanzhuantime;
	/// <summary>
	/// Timer for the reflection-probe pass. It gains 0.358 per second at gao, firing after about
	/// 2.5 s, and 0.18 per second at zhong or di, firing after about 4.9 s. At any other quality
	/// level it never advances.
	/// </summary>
	float fanshetime;
	/// <summary>
	/// Timer that alternates the occlusion effect between one and two blur passes while that effect
	/// is enabled.
	/// </summary>
	float timeaobug;
	/// <summary>
	/// Object carrying the ReflectionProbe used in zhulin. Update reads its ReflectionProbe every
	/// frame in that scene, so it must be assigned there.
	/// </summary>
	public GameObject zhulin_fanshe;
	/// <summary>
	/// Runs once before the first Update. Its QualitySettings values are global and last only until
	/// Update's first periodic pass writes the per-level values for the scene. For example, shangu
	/// starts at Medium, 20 units and 2 cascades, which matches its gao values, while fenjidi
	/// starts at 30 units but becomes 36 at gao.
	/// </summary>
	void Start ()
	{
		if (cj == "shangu") {
			// The three shangu scenes start with medium-resolution, two-cascade shadows at 20, 40
			// and 66 units.
			QualitySettings.shadowResolution = ShadowResolution.Medium;
			QualitySettings.shadowDistance = 20f;
			QualitySettings.shadowCascades =2;
		} else if (cj == "shangu_huanghun") {
			QualitySettings.shadowResolution = ShadowResolution.Medium;
			QualitySettings.shadowDistance = 40f;
			QualitySettings.shadowCascades =2;
		} else if (cj == "shangu_yingziyuan") {
			QualitySettings.shadowResolution = ShadowResolution.Medium;
			QualitySettings.shadowDistance =66f;
			QualitySettings.shadowCascades =2;
		} else if (cj == "dilao") {
			// dilao, fenjidi and leitai start with high-resolution shadows in four cascades.
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 30f;
			QualitySettings.shadowCascades =4;
			// dilao, fenjidi, leitai, menpai, xuzhang and chengzhen also write 1000 into
			// zhuangtai.life_nan1. The shangu scenes, zhulin and unknown keys leave that value as
			// it was.
			zhuangtai.life_nan1 = 1000f;
		} else if (cj == "fenjidi") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 30f;
			QualitySettings.shadowCascades =4;
			zhuangtai.life_nan1 = 1000f;
		} else if (cj == "leitai") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 66f;
			QualitySettings.shadowCascades =4;
			zhuangtai.life_nan1 = 1000f;
		} else if (cj == "menpai") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 58f;
			QualitySettings.shadowCascades =2;
			zhuangtai.life_nan1 = 1000f;
		} else if (cj == "xuzhang") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 66f;
			QualitySettings.shadowCascades =2;
			zhuangtai.life_nan1 = 1000f;
		}else if (cj == "chengzhen") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 66f;
			QualitySettings.shadowCascades =2;
			zhuangtai.life_nan1 = 1000f;
		}else if (cj == "zhulin") {
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 66f;
			QualitySettings.shadowCascades =2;
			// zhulin primes the periodic timer so its first settings pass, including the terrain
			// and object toggles, runs on the first frame: 1 plus 0.18 times the frame time is
			// already above 0.88.
			timecc = 1f;
		} else {
			// Default for any other key, including empty: high resolution, 66 units, 2 cascades.
			QualitySettings.shadowResolution = ShadowResolution.High;
			QualitySettings.shadowDistance = 66f;
			QualitySettings.shadowCascades =2;
		}
		// The fallback lookup comes after the shadow settings, so those are applied even if no
		// camera is found. Everything after this point dereferences camera_main.
		if (camera_main == null) {
			camera_main = Camera.main.gameObject;
		}
		// Bloom is turned off in every scene except dilao, which leaves the camera's Bloom as it
		// is. Bloom is optional here and is only touched when present.
		if (cj != "dilao") {
			if (camera_main.GetComponent<Bloom> ()) {
				camera_main.GetComponent<Bloom> ().enabled = false; 
			}
		}
		// An existing PostProcessingBehaviour keeps its own profile. Only when the behaviour is
		// missing is one added and given the houqi1 profile from Resources. Update enables and
		// disables this behaviour and writes into its profile, so it has to exist before the first
		// Update.
		if (camera_main.GetComponent<PostProcessingBehaviour> ()) {
		} else {
			camera_main.AddComponent<PostProcessingBehaviour> ();
			// The as-cast yields null if the asset is missing or of another type, and the added
			// behaviour is then left without a profile.
			houqi = Resources.Load("houqi/houqi1") as PostProcessingProfile;
			camera_main.GetComponent<PostProcessingBehaviour> ().profile = houqi;
		}
		// Sharpen values are written once here. Update later only switches Beautify on and off, so
		// these values hold for the whole scene.
		if (camera_main.GetComponent<BeautifyEffect.Beautify> ()) {
			camera_main.GetComponent<BeautifyEffect.Beautify> ().sharpen = 5.18f;
			camera_main.GetComponent<BeautifyEffect.Beautify> ().sharpenMinDepth = 0.0518f;
			camera_main.GetComponent<BeautifyEffect.Beautify> ().sharpenMaxDepth = 0.66f;
		}
		// The per-pixel normal source is set once here. The periodic pass only toggles this
		// effect, and the last block of Update changes its blur passes.
		if (camera_main.GetComponent<AmplifyOcclusionEffect> ()) {
			camera_main.GetComponent<AmplifyOcclusionEffect> ().PerPixelNormals = AmplifyOcclusionBase.PerPixelNormalSource.Camera;
		}
	}
	/// <summary>
	/// Runs every frame in four steps, each of which owns what it writes. The sway block owns the
	/// camera's local rotation and the MotionBlur component. The probe block owns global realtime
	/// reflection probes. The periodic block owns render path, shadows, image effects and scene
	/// objects. The last block cycles the occlusion blur passes. The camera must carry MotionBlur,
	/// AmplifyOcclusionEffect, Beautify, Camera and PostProcessingBehaviour, which are fetched
	/// without checks.
	/// </summary>
	void Update ()
	{
		// While zuijiutime is positive the camera sways with image motion blur at 0.38. This
		// MotionBlur component is separate from the post-processing profile's motion blur, which
		// is set at the end of the periodic pass.
		if (zhuangtai.zuijiutime > 0f) {
			camera_main.GetComponent<MotionBlur> ().enabled = true;
			camera_main.GetComponent<MotionBlur> ().blurAmount = 0.38f;
			// At 0.58 per second the tilt phase lasts about 1.7 seconds and the return phase
			// another 1.7 seconds.
			xjxuanzhuantime += UnityEngine.Time.deltaTime * 0.58f;
			if (xjxuanzhuantime > 0f && xjxuanzhuantime < 1f) {
				// Each frame moves x by a fraction 0.88*dt and z by a fraction 0.58*dt of the
				// remaining way toward 3 and 2 degrees. At 60 fps that is about 1.5% and 1% per
				// frame, so the camera eases toward the tilt without reaching it in the 1.7
				// seconds. Y is forced to 0 on every frame.
				camera_main.transform.localEulerAngles = new Vector3 (Mathf.Lerp (camera_main.transform.localEulerAngles.x, 3f, UnityEngine.Time.deltaTime * 0.88f), 0f, Mathf.Lerp (camera_main.transform.localEulerAngles.z, 2f, UnityEngine.Time.deltaTime * 0.58f));
			} else if (xjxuanzhuantime > 1f && xjxuanzhuantime < 2f) {
				// Same easing, this time back toward 0, so the angles decay instead of snapping to
				// level.
				camera_main.transform.localEulerAngles = new Vector3 (Mathf.Lerp (camera_main.transform.localEulerAngles.x, 0f, UnityEngine.Time.deltaTime * 0.88f), 0f, Mathf.Lerp (camera_main.transform.localEulerAngles.z, 0f, UnityEngine.Time.deltaTime * 0.58f));
			} else if(xjxuanzhuantime > 2f) {
				// Wrapping to 0 drops whatever the phase overshot past 2. A phase of exactly 0 or
				// 1 matches no branch, and that frame leaves the rotation unchanged.
				xjxuanzhuantime = 0f;
			}
		}else {
			// Outside the sway the component is switched off only if it is on. The local rotation
			// is then reset to zero on every frame, so any local rotation that other code sets on
			// this camera object is overwritten.
			if (camera_main.GetComponent<MotionBlur> ().enabled) {
				camera_main.GetComponent<MotionBlur> ().enabled = false;
			}
			camera_main.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		}
		// In zhulin the probe is set to realtime with every-frame refresh on every Update, ahead
		// of the timed probe pass below.
		if (cj == "zhulin") {
			zhulin_fanshe.GetComponent<ReflectionProbe> ().mode = ReflectionProbeMode.Realtime;
			zhulin_fanshe.GetComponent<ReflectionProbe> ().refreshMode = ReflectionProbeRefreshMode.EveryFrame;
		}
		// The quality level is compared with the integer values of huoquPeizhiLoad.shezhi_level.
		// At any other level fanshetime stays frozen, so the probe pass never runs.
		if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
			fanshetime += UnityEngine.Time.deltaTime * 0.358f;
		} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong || UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
			fanshetime += UnityEngine.Time.deltaTime * 0.18f;
		}
		// On each probe tick only zhulin at gao turns on global realtime reflection probes and
		// activates its probe object. Every other case turns the global setting off, which affects
		// all probes, not only this one.
		if (fanshetime > 0.88f) {
			fanshetime = 0f;
			if (cj == "zhulin") {
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.realtimeReflectionProbes = true;
					zhulin_fanshe.SetActive (true);
					zhulin_fanshe.GetComponent<ReflectionProbe> ().refreshMode = ReflectionProbeRefreshMode.ViaScripting;
				} else {
					// Lower levels in zhulin also deactivate the probe object, so the per-frame
					// settings above act on an inactive probe.
					QualitySettings.realtimeReflectionProbes = false;
					zhulin_fanshe.SetActive (false);
				}
			} else {
				QualitySettings.realtimeReflectionProbes = false;
			}
		}
		// The periodic pass. timecc rises 0.18 per second and wraps at 0.88, so a quality or
		// brightness change made elsewhere shows up here after at most about 4.9 seconds. Example:
		// starting from 0 at 60 fps it gains 0.003 per frame and fires after about 294 frames.
		timecc += UnityEngine.Time.deltaTime * 0.18f;
		if (timecc > 0.88f) {
			timecc = 0f;
			// Deferred shading is used only at gao. Every other level, including one outside gao,
			// zhong and di, gets Forward. An empty or null cj leaves the render path alone.
			if (cj != string.Empty && cj != null) {
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					camera_main.GetComponent<Camera> ().renderingPath = RenderingPath.DeferredShading;
				} else {
					camera_main.GetComponent<Camera> ().renderingPath = RenderingPath.Forward;
				}
			}
			// Each scene branch follows one pattern: first a brightness-driven colour value, then,
			// for gao, zhong or di, a set of shadow values, effect toggles, far clip and object
			// toggles. A quality level outside those three changes nothing but the colour value.
			if (cj == "shangu") {
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					// Gamma is 1 at Brightness 0.5 and moves 0.18 per unit of Brightness:
					// Brightness 1 gives 1.09 and Brightness 0 gives 0.91. The step is skipped
					// when the camera has no CC_BrightnessContrastGamma.
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
				}
				// At gao: medium 20-unit shadows, wulicao shown, occlusion and Beautify on, far
				// clip 158 and post-processing on.
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 20f;
					QualitySettings.shadowCascades = 2;
					// Only inactive entries are activated, so an object that is already showing
					// gets no SetActive call on each pass.
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					// Far clip steps down from 158 to 118 to 88 across gao, zhong and di in all
					// three shangu scenes.
					camera_main.GetComponent<Camera> ().farClipPlane = 158f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					// At zhong wulicao stay on while occlusion, Beautify and any SunShafts go off,
					// and shadow distance drops to 15.8.
					QualitySettings.shadowDistance = 15.8f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					// SunShafts is optional. The shangu scenes only ever turn it off and never
					// back on.
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 118f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					// At di a shadow distance of 0 leaves no shadow range, wulicao are hidden, and
					// post-processing is switched off entirely.
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (wulicao [i].activeSelf) {
							wulicao [i].SetActive (false);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 88f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "shangu_huanghun") {
				// shangu_huanghun repeats the shangu scheme with longer shadows: 40, 35 and 0
				// units for gao, zhong and di.
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 40f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 158f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 35f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 118f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (wulicao [i].activeSelf) {
							wulicao [i].SetActive (false);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 88f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "shangu_yingziyuan") {
				// shangu_yingziyuan uses the same scheme with shadows of 66, 38 and 0 units.
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 66f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 158f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 38f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (!wulicao [i].activeSelf) {
							wulicao [i].SetActive (true);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 118f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					for (int i = 0; i < wulicao.Length; i++) {
						if (wulicao [i].activeSelf) {
							wulicao [i].SetActive (false);
						}
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 88f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "dilao") {
				// ColorCorrectionCurves takes priority. When it is present only its saturation is
				// set, which is 1.2 at Brightness 0.5 and about 1.49 at 1. Otherwise gamma is set
				// to 1.058 + (Brightness - 0.5) * 0.58, which is 1.348 at Brightness 1.
				if (camera_main.GetComponent<ColorCorrectionCurves> ()) {
					camera_main.GetComponent<ColorCorrectionCurves> ().saturation = 1.2f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.58f;
				} else if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.58f;
				}
				// dilao and fenjidi leave far clip and SunShafts untouched and toggle piaodai
				// instead of wulicao. At gao dilao uses high-resolution four-cascade shadows at 30
				// units.
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.High;
					QualitySettings.shadowDistance = 30f;
					QualitySettings.shadowCascades = 4;
					// piaodai is null-checked before each toggle, so scenes without it skip that
					// step.
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					// At zhong dilao keeps high resolution and four cascades but shortens shadows
					// to 22 units, and occlusion and Beautify go off.
					QualitySettings.shadowResolution = ShadowResolution.High;
					QualitySettings.shadowDistance = 22f;
					QualitySettings.shadowCascades = 4;
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					// At di dilao hides piaodai, uses low-resolution shadows at 0 units and
					// disables post-processing.
					if (piaodai && piaodai.activeSelf) {
						piaodai.SetActive (false);
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "fenjidi") {
				// fenjidi uses the same colour rule as dilao: ColorCorrectionCurves saturation
				// first, gamma as fallback.
				if (camera_main.GetComponent<ColorCorrectionCurves> ()) {
					camera_main.GetComponent<ColorCorrectionCurves> ().saturation = 1.2f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.58f;
				} else if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.58f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.High;
					// fenjidi at gao draws shadows to 36 units, further than the 30 set in Start.
					QualitySettings.shadowDistance = 36f;
					QualitySettings.shadowCascades = 4;
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					// At zhong fenjidi drops to medium resolution, 30 units and two cascades,
					// keeps Beautify and piaodai, and turns occlusion off.
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 30f;
					QualitySettings.shadowCascades = 2;
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					// At di fenjidi matches dilao: no shadow range, piaodai hidden, and all three
					// camera effects off.
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					if (piaodai && piaodai.activeSelf) {
						piaodai.SetActive (false);
					}
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "leitai") {
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					// For the three listed zhuangtai.cjname values gamma is 1.058 + (Brightness -
					// 0.66) * 0.58; for any other name it is 1.058 + (Brightness - 0.5) * 0.18.
					// Example at Brightness 1: about 1.255 for the listed names and 1.148
					// otherwise.
					if (zhuangtai.cjname != "_GameClient_Game" && zhuangtai.cjname != "_GameClient_Game_pestilence" && zhuangtai.cjname != "_GameClient_Game_pk") {
						camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
					} else {
						camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.66f) * 0.58f;
					}
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					// leitai at gao uses 66-unit four-cascade shadows, turns occlusion, Beautify
					// and SunShafts on, and uses 888, the farthest clip plane set anywhere in this
					// class.
					QualitySettings.shadowResolution = ShadowResolution.High;
					QualitySettings.shadowDistance = 66f;
					QualitySettings.shadowCascades = 4;
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;

					}
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = true;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 888f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					// At zhong leitai keeps the 888 far clip and Beautify, drops occlusion and
					// SunShafts, and shortens shadows to 50 units.
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 50f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 888f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					// At di leitai turns every camera effect off and pulls the far clip in to 258.
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 258f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "menpai") {
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					// menpai applies the same cjname-dependent gamma rule as leitai.
					if (zhuangtai.cjname != "_GameClient_Game" && zhuangtai.cjname != "_GameClient_Game_pestilence" && zhuangtai.cjname != "_GameClient_Game_pk") {
						camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
					} else {
						camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.058f + (ralretix.UI_SettingDetail.Brightness - 0.66f) * 0.58f;
					}
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.High;
					// menpai shadow distance depends on zhuangtai.cjname. For _GameClient_Game_pk
					// or sence_xu it is 66.8 at gao and 58.8 at zhong; for any other name it is
					// 55.8 and 35.8.
					if (zhuangtai.cjname != "_GameClient_Game_pk" && zhuangtai.cjname != "sence_xu") {
						QualitySettings.shadowDistance = 55.8f;
					} else {
						QualitySettings.shadowDistance = 66.8f;
					}
					QualitySettings.shadowCascades = 2;
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;

					}
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = true;
					}
					// Far clip is 888 at gao, 588 at zhong and 258 at di. piaodai follows the same
					// on, on, off pattern as in dilao.
					camera_main.GetComponent<Camera> ().farClipPlane = 888f;
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					if (zhuangtai.cjname != "_GameClient_Game_pk" && zhuangtai.cjname != "sence_xu") {
						QualitySettings.shadowDistance = 35.8f;
					} else {
						QualitySettings.shadowDistance = 58.8f;
					}
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 588f;
					if (piaodai && !piaodai.activeSelf) {
						piaodai.SetActive (true);
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 258f;
					if (piaodai && piaodai.activeSelf) {
						piaodai.SetActive (false);
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "xuzhang") {
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					// xuzhang gamma is 1.18 + (Brightness - 0.66) * 0.318, so it is 1.18 at
					// Brightness 0.66 and about 1.288 at 1.
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.18f + (ralretix.UI_SettingDetail.Brightness - 0.66f) * 0.318f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					// xuzhang at gao turns on SunShafts with a 588 far clip. zhong keeps the 588
					// clip and Beautify. di falls to 258 with post-processing off.
					QualitySettings.shadowResolution = ShadowResolution.High;
					QualitySettings.shadowDistance = 66f;
					QualitySettings.shadowCascades = 2;
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = true;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 588f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 50f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 588f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (camera_main.GetComponent<SunShafts> ()) {
						camera_main.GetComponent<SunShafts> ().enabled = false;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 258f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
				}
			} else if (cj == "chengzhen") {
				if (camera_main.GetComponent<ColorCorrectionCurves> ()) {
					// chengzhen prefers ColorCorrectionCurves saturation of 1.08 + (Brightness -
					// 0.5) * 0.18. Without that component it sets gamma to 1.08 + (Brightness -
					// 0.66) * 0.318. At Brightness 1 these give 1.17 and about 1.188.
					camera_main.GetComponent<ColorCorrectionCurves> ().saturation = 1.08f + (ralretix.UI_SettingDetail.Brightness - 0.5f) * 0.18f;
				} else if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.08f + (ralretix.UI_SettingDetail.Brightness - 0.66f) * 0.318f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.High;
					QualitySettings.shadowDistance = 66f;
					// chengzhen at gao uses four cascades, while its Start value was two.
					QualitySettings.shadowCascades = 4;
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;

					}
					// The far clip depends on an exact float match. Only when Time.fixedDeltaTime
					// equals 0.005f is it cut to 58, at every level. Otherwise it is 388 at gao,
					// 318 at zhong and 258 at di.
					if (Time.fixedDeltaTime != 0.005f) {
						camera_main.GetComponent<Camera> ().farClipPlane = 388f;
					} else {
						camera_main.GetComponent<Camera> ().farClipPlane = 58f;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
					// shandian_light is re-activated on each pass at gao and zhong and gets hard
					// shadows only at gao.
					shandian_light.SetActive (true);
					shandian_light.GetComponent<Light> ().shadows = LightShadows.Hard;
					// Terrain trees draw to 258 with a 58-unit cross-fade at gao, to 218 with 38
					// at zhong, and to 218 with 18 at di.
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 258f;
						dixing.GetComponent<Terrain> ().treeCrossFadeLength = 58.0f;
					}
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 50f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					if (Time.fixedDeltaTime != 0.005f) {
						camera_main.GetComponent<Camera> ().farClipPlane = 318f;
					} else {
						camera_main.GetComponent<Camera> ().farClipPlane = 58f;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
					shandian_light.SetActive (true);
					shandian_light.GetComponent<Light> ().shadows = LightShadows.None;
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 218;
						dixing.GetComponent<Terrain> ().treeCrossFadeLength = 38.0f;
					}
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					// At di chengzhen deactivates shandian_light and turns off occlusion, Beautify
					// and post-processing.
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					if (Time.fixedDeltaTime != 0.005f) {
						camera_main.GetComponent<Camera> ().farClipPlane = 258f;
					} else {
						camera_main.GetComponent<Camera> ().farClipPlane = 58f;
					}
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = false;
					shandian_light.SetActive (false);
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 218;
						dixing.GetComponent<Terrain> ().treeCrossFadeLength = 18.0f;
					}
				}
			} else if (cj == "zhulin") {
				if (camera_main.GetComponent<CC_BrightnessContrastGamma> ()) {
					// zhulin uses the same gamma rule as the chengzhen fallback, 1.08 +
					// (Brightness - 0.66) * 0.318, and has no ColorCorrectionCurves branch.
					camera_main.GetComponent<CC_BrightnessContrastGamma> ().gamma = 1.08f + (ralretix.UI_SettingDetail.Brightness - 0.66f) * 0.318f;
				}
				if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.gao) {
					QualitySettings.shadowResolution = ShadowResolution.High;
					// zhulin at gao: 58-unit shadows, occlusion and Beautify on, 258 far clip,
					// trees drawn to 158 with billboards from 88, and every obj_kai_or_guan entry
					// shown.
					QualitySettings.shadowDistance = 58f;
					QualitySettings.shadowCascades = 2;
					if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0) {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					} else {
						camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = true;
						camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					}
					camera_main.GetComponent<Camera> ().farClipPlane = 258f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 158f;
						dixing.GetComponent<Terrain> ().treeBillboardDistance =88f;
					}
					for (int j = 0; j < obj_kai_or_guan.Length; j++) {
						if (!obj_kai_or_guan [j].activeSelf) {
							obj_kai_or_guan [j].SetActive (true);
						}
					}
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.zhong) {
					// At zhong zhulin turns occlusion off and keeps Beautify, uses a 188 far clip,
					// and draws trees to 118 with billboards from 58.
					QualitySettings.shadowResolution = ShadowResolution.Medium;
					QualitySettings.shadowDistance = 50f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = true;
					camera_main.GetComponent<Camera> ().farClipPlane = 188f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 118f;
						dixing.GetComponent<Terrain> ().treeBillboardDistance =58f;
					}
					for (int j = 0; j < obj_kai_or_guan.Length; j++) {
						if (!obj_kai_or_guan [j].activeSelf) {
							obj_kai_or_guan [j].SetActive (true);
						}
					}
				} else if (UnityEngine.QualitySettings.GetQualityLevel () == (int)huoquPeizhiLoad.shezhi_level.di) {
					// At di zhulin, unlike the other scenes, keeps post-processing enabled.
					// Occlusion and Beautify go off, the far clip is 138, trees draw to 88 with a
					// billboard distance of 0, and the obj_kai_or_guan objects are hidden.
					QualitySettings.shadowResolution = ShadowResolution.Low;
					QualitySettings.shadowDistance = 0f;
					QualitySettings.shadowCascades = 2;
					camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled = false;
					camera_main.GetComponent<BeautifyEffect.Beautify> ().enabled = false;
					camera_main.GetComponent<Camera> ().farClipPlane = 138f;
					camera_main.GetComponent<PostProcessingBehaviour> ().enabled = true;
					if (dixing) {
						dixing.GetComponent<Terrain> ().treeDistance = 88f;
						dixing.GetComponent<Terrain> ().treeBillboardDistance =0f;
					}
					for (int j = 0; j < obj_kai_or_guan.Length; j++) {
						if (obj_kai_or_guan [j].activeSelf) {
							obj_kai_or_guan [j].SetActive (false);
						}
					}
				}
			}
			// Runs on every periodic pass whatever cj is, including empty, and writes to the
			// profile object held by the behaviour. Motion blur is off while zhuangtai.duihuapd is
			// set; otherwise it follows UI_SettingDetail.PlayVideoAuto.
			if (zhuangtai.duihuapd) {
				camera_main.GetComponent<PostProcessingBehaviour> ().profile.motionBlur.enabled = false;
			} else {
				if (ralretix.UI_SettingDetail.PlayVideoAuto) {
					camera_main.GetComponent<PostProcessingBehaviour> ().profile.motionBlur.enabled = true;
				} else {
					camera_main.GetComponent<PostProcessingBehaviour> ().profile.motionBlur.enabled = false;
				}
			}
		}
		// Runs every frame. While occlusion is enabled timeaobug rises 0.18 per second, giving one
		// blur pass for about 5.6 seconds and then two for another 5.6. It then wraps to 0 on a
		// frame that leaves the count as it was. When occlusion is off the timer pauses at its
		// current value.
		if (camera_main.GetComponent<AmplifyOcclusionEffect> ().enabled) {
			timeaobug += UnityEngine.Time.deltaTime * 0.18f;
			if (timeaobug < 1f) {
				camera_main.GetComponent<AmplifyOcclusionEffect> ().BlurPasses = 1;
			} else if (timeaobug < 2f) {
				camera_main.GetComponent<AmplifyOcclusionEffect> ().BlurPasses = 2;
			} else {
				timeaobug = 0f;
			}
		}
	}
}
