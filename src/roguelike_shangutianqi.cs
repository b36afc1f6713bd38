/*
 * Sets up a lighting and weather preset for the scene, then eases the scene each frame between
 * that preset and a dark grey state. Start writes RenderSettings ambient and fog values, camera
 * background colours and image effects (CC_Vintage, SunShafts, AmplifyOcclusionEffect), the
 * directional light, the fog objects and the wind zone, all chosen by the static suiji. Update
 * reads the public bianliang flag. While it is false, bianhei pulls everything toward 0.25 grey,
 * dims the main light and brightens dianguangyuan1 and dianguangyuan2. While it is true, liang
 * pulls the values back toward the targets of the preset in suiji. Because suiji is static, it
 * holds the preset set by whichever instance most recently ran Start.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
public class roguelike_shangutianqi : MonoBehaviour
{
	/// <summary>
	/// Preset index. Start writes it and liang reads it every frame. Values 0 and 1 select the same
	/// preset.
	/// </summary>
	public static int suiji = 0;
	/// <summary>
	/// Cameras that receive colour and effect settings. Each element is expected to carry a Camera
	/// and a CC_Vintage, because neither is presence-checked. Element 0 is read directly, so an
	/// empty array throws IndexOutOfRangeException in Start.
	/// </summary>
	public GameObject[] cameracj;
	/// <summary>
	/// Directional light. Start sets its rotation, colour, intensity and shadow strength. The
	/// per-frame steps only ease its intensity.
	/// </summary>
	public GameObject lightcj;
	/// <summary>
	/// Objects deactivated by presets 2, 3 and 4. Presets 0 and 1 leave their active state as it
	/// is.
	/// </summary>
	public GameObject[] fog;
	/// <summary>
	/// Activated only by preset 3. Its ParticleEmitter is read by bianhei every frame in every
	/// preset, so it needs that component whichever preset is chosen.
	/// </summary>
	public GameObject yezi_huijin;
	/// <summary>
	/// Holds the WindZone, which only preset 3 calms, setting both main strength and turbulence to
	/// 0.05.
	/// </summary>
	public GameObject wind;
	private int suijiold;
	/// <summary>
	/// Chooses the per-frame step: false runs bianhei, which darkens, and true runs liang, which
	/// restores. Its C# default is false.
	/// </summary>
	public bool bianliang;
	/// <summary>
	/// Extra lights that bianhei brightens toward 1.58 and liang fades toward 0. Wherever
	/// dianguangyuan1 is null-checked, that single check also guards dianguangyuan2.
	/// </summary>
	public GameObject dianguangyuan1;
	public GameObject dianguangyuan2;
	/// <summary>
	/// Applies the chosen preset at once, so the first frame already shows it. Update then eases on
	/// from these values.
	/// </summary>
	private void Start()
	{
		// The int overload returns 0 to 4, since the upper bound is exclusive. The next line
		// replaces that pick with 1, so preset 1 applies unless the scene check below matches.
		suiji = UnityEngine.Random.Range(0, 5);
		suiji = 1;
		// When zhuangtai.cjname equals either of these two names, preset 3 overrides the value
		// above.
		if (zhuangtai.cjname == "sence_shangucunzi_roguelike" || zhuangtai.cjname == "sence_shangu_roguelikefan")
		{
			suiji = 3;
		}
		// Preset 0/1: bluish ambient and fog with fog running from 5 to 166 units, the Ludwig
		// filter at 0.6, and sun shafts turned off. Fog objects stay as they are.
		if (suiji == 0 || suiji == 1)
		{
			RenderSettings.ambientSkyColor = new Color(0.55f, 0.666f, 1f, 1f);
			RenderSettings.ambientEquatorColor = new Color(0.4f, 0.45f, 0.58f, 1f);
			RenderSettings.ambientGroundColor = new Color(0.65f, 0.66f, 0.65f, 1f);
			RenderSettings.fogColor = new Color(0.7f, 0.765f, 0.98f, 1f);
			RenderSettings.fogStartDistance = 5f;
			RenderSettings.fogEndDistance = 166f;
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = new Color(0.7f, 0.765f, 0.92f, 1f);
				this.cameracj[i].GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Ludwig;
				this.cameracj[i].GetComponent<CC_Vintage>().amount = 0.6f;
				// SunShafts is optional on each camera, which is why its presence is checked
				// before use.
				if (this.cameracj[i].GetComponent<SunShafts>())
				{
					this.cameracj[i].GetComponent<SunShafts>().enabled = false;
				}
			}
			this.lightcj.transform.localEulerAngles = new Vector3(29f, 321f, 0f);
			this.lightcj.GetComponent<Light>().color = new Color(0.765f, 0.788f, 0.99f, 1f);
			this.lightcj.GetComponent<Light>().intensity = 1.918f;
			this.lightcj.GetComponent<Light>().shadowStrength = 0.99f;
		}
		// Preset 2: warm beige tones, fog from 10 to 148, sun shafts on at intensity 1.58, and
		// every fog object hidden.
		if (suiji == 2)
		{
			RenderSettings.ambientSkyColor = new Color(0.66f, 0.64f, 0.6f, 1f);
			RenderSettings.ambientEquatorColor = new Color(0.52f, 0.43f, 0.35f, 1f);
			RenderSettings.ambientGroundColor = new Color(0.49f, 0.5f, 0.48f, 1f);
			RenderSettings.fogColor = new Color(0.84f, 0.811f, 0.76f, 1f);
			RenderSettings.fogStartDistance = 10f;
			RenderSettings.fogEndDistance = 148f;
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = new Color(0.84f, 0.811f, 0.76f, 1f);
				this.cameracj[i].GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Ludwig;
				this.cameracj[i].GetComponent<CC_Vintage>().amount = 0.38f;
				if (this.cameracj[i].GetComponent<SunShafts>())
				{
					this.cameracj[i].GetComponent<SunShafts>().enabled = true;
					this.cameracj[i].GetComponent<SunShafts>().maxRadius = 0.66f;
					this.cameracj[i].GetComponent<SunShafts>().radialBlurIterations = 2;
					this.cameracj[i].GetComponent<SunShafts>().sunShaftIntensity = 1.58f;
				}
			}
			this.lightcj.transform.localEulerAngles = new Vector3(29f, 321f, 0f);
			this.lightcj.GetComponent<Light>().color = new Color(0.913f, 0.87f, 0.788f, 1f);
			this.lightcj.GetComponent<Light>().intensity = 1.8f;
			this.lightcj.GetComponent<Light>().shadowStrength = 0.99f;
			for (int j = 0; j < this.fog.Length; j++)
			{
				this.fog[j].SetActive(false);
			}
		}
		// Preset 3: teal tones with short fog from 5 to 58, softer shadows at 0.66 and occlusion
		// intensity 0.8. It also shows yezi_huijin and nearly stills the wind.
		if (suiji == 3)
		{
			RenderSettings.ambientSkyColor = new Color(0.45f, 0.568f, 0.6f, 1f);
			RenderSettings.ambientEquatorColor = new Color(0.35f, 0.396f, 0.518f, 1f);
			RenderSettings.ambientGroundColor = new Color(0.65f, 0.66f, 0.64f, 1f);
			RenderSettings.fogColor = new Color(0.463f, 0.618f, 0.627f, 1f);
			RenderSettings.fogStartDistance = 5f;
			RenderSettings.fogEndDistance = 58f;
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = new Color(0.463f, 0.618f, 0.627f, 1f);
				this.cameracj[i].GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Ludwig;
				this.cameracj[i].GetComponent<CC_Vintage>().amount = 0.58f;
				if (this.cameracj[i].GetComponent<SunShafts>())
				{
					this.cameracj[i].GetComponent<SunShafts>().enabled = false;
				}
				if (this.cameracj[i].GetComponent<AmplifyOcclusionEffect>())
				{
					this.cameracj[i].GetComponent<AmplifyOcclusionEffect>().Intensity = 0.8f;
				}
			}
			this.lightcj.transform.localEulerAngles = new Vector3(29f, 321f, 0f);
			this.lightcj.GetComponent<Light>().color = new Color(0.77f, 0.89f, 1f, 1f);
			this.lightcj.GetComponent<Light>().intensity = 1.58f;
			this.lightcj.GetComponent<Light>().shadowStrength = 0.66f;
			for (int j = 0; j < this.fog.Length; j++)
			{
				this.fog[j].SetActive(false);
			}
			this.yezi_huijin.SetActive(true);
			this.wind.GetComponent<WindZone>().windMain = 0.05f;
			this.wind.GetComponent<WindZone>().windTurbulence = 0.05f;
		}
		// Preset 4: near-grey tones, fog from 10 to 98, the Inkwell filter at 0.18, and
		// grey-thresholded sun shafts. The light is pitched at 26 degrees instead of 29.
		if (suiji == 4)
		{
			RenderSettings.ambientSkyColor = new Color(0.69f, 0.7f, 0.66f, 1f);
			RenderSettings.ambientEquatorColor = new Color(0.518f, 0.469f, 0.424f, 1f);
			RenderSettings.ambientGroundColor = new Color(0.49f, 0.5f, 0.48f, 1f);
			RenderSettings.fogColor = new Color(0.7304f, 0.7336f, 0.7152f, 1f);
			RenderSettings.fogStartDistance = 10f;
			RenderSettings.fogEndDistance = 98f;
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = new Color(0.7304f, 0.7336f, 0.7152f, 1f);
				this.cameracj[i].GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Inkwell;
				this.cameracj[i].GetComponent<CC_Vintage>().amount = 0.18f;
				if (this.cameracj[i].GetComponent<SunShafts>())
				{
					this.cameracj[i].GetComponent<SunShafts>().enabled = true;
					this.cameracj[i].GetComponent<SunShafts>().sunThreshold = new Color(0.632f, 0.632f, 0.632f, 1f);
					this.cameracj[i].GetComponent<SunShafts>().sunColor = new Color(0.52140003f, 0.52140003f, 0.52140003f, 1f);
					this.cameracj[i].GetComponent<SunShafts>().maxRadius = 0.66f;
					this.cameracj[i].GetComponent<SunShafts>().radialBlurIterations = 2;
					this.cameracj[i].GetComponent<SunShafts>().sunShaftIntensity = 0.88f;
				}
			}
			this.lightcj.transform.localEulerAngles = new Vector3(26f, 321f, 0f);
			this.lightcj.GetComponent<Light>().color = new Color(0.913f, 0.913f, 0.913f, 1f);
			this.lightcj.GetComponent<Light>().intensity = 1.6f;
			this.lightcj.GetComponent<Light>().shadowStrength = 0.99f;
			for (int j = 0; j < this.fog.Length; j++)
			{
				this.fog[j].SetActive(false);
			}
		}
		// The occlusion radius starts at 0 whatever the preset, which gives liang room to grow it
		// toward 1. Only camera 0 is affected.
		if (this.cameracj[0].GetComponent<AmplifyOcclusionEffect>())
		{
			this.cameracj[0].GetComponent<AmplifyOcclusionEffect>().Radius = 0f;
		}
	}
	/// <summary>
	/// Darkening step, run each frame while bianliang is false. Each Lerp with t = deltaTime × k
	/// moves a value by that fraction of its remaining gap, so it approaches the target gradually.
	/// For example, at 60 fps with k = 1, t ≈ 0.0167, and a sky channel of 0.55 becomes 0.55 − 0.30
	/// × 0.0167 ≈ 0.545 in one frame.
	/// </summary>
	private void bianhei()
	{
		RenderSettings.ambientSkyColor = Color.Lerp(RenderSettings.ambientSkyColor, new Color(0.25f, 0.25f, 0.25f, 1f), Time.deltaTime * 1f);
		RenderSettings.ambientEquatorColor = Color.Lerp(RenderSettings.ambientEquatorColor, new Color(0.25f, 0.25f, 0.25f, 1f), Time.deltaTime * 1f);
		RenderSettings.ambientGroundColor = Color.Lerp(RenderSettings.ambientGroundColor, new Color(0.25f, 0.25f, 0.25f, 1f), Time.deltaTime * 1f);
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.25f, 0.25f, 0.25f, 1f), Time.deltaTime * 1f);
		// Fog distances use k = 10, so they settle within about half a second, much faster than
		// the colours. Lerp clamps t at 1, so at a deltaTime of 0.1 s or more these distances jump
		// straight to their targets.
		RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, 10f, Time.deltaTime * 10f);
		RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, 120f, Time.deltaTime * 10f);
		for (int i = 0; i < this.cameracj.Length; i++)
		{
			this.cameracj[i].GetComponent<Camera>().backgroundColor = Color.Lerp(this.cameracj[i].GetComponent<Camera>().backgroundColor, new Color(0.25f, 0.25f, 0.25f, 1f), Time.deltaTime * 1f);
			// GlobalFog is optional on each camera. Its start distance is pushed out toward 250.
			if (this.cameracj[i].GetComponent<GlobalFog>())
			{
				this.cameracj[i].GetComponent<GlobalFog>().startDistance = Mathf.Lerp(this.cameracj[i].GetComponent<GlobalFog>().startDistance, 250f, Time.deltaTime * 1.8f);
			}
		}
		// The main light fades toward 0 with k = 0.5, the slowest change in this step.
		this.lightcj.GetComponent<Light>().intensity = Mathf.Lerp(this.lightcj.GetComponent<Light>().intensity, 0f, Time.deltaTime * 0.5f);
		// The null check on dianguangyuan1 gates both lights. They brighten toward 1.58 at
		// different rates, 1.5 and 0.5.
		if (this.dianguangyuan1)
		{
			this.dianguangyuan1.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan1.GetComponent<Light>().intensity, 1.58f, Time.deltaTime * 1.5f);
			this.dianguangyuan2.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan2.GetComponent<Light>().intensity, 1.58f, Time.deltaTime * 0.5f);
		}
		// Stops yezi_huijin's emitter every frame regardless of preset.
		this.yezi_huijin.GetComponent<ParticleEmitter>().emit = false;
		// Holds the occlusion radius at 0 while darkening, undoing any growth made by liang.
		if (this.cameracj[0].GetComponent<AmplifyOcclusionEffect>())
		{
			this.cameracj[0].GetComponent<AmplifyOcclusionEffect>().Radius = 0f;
		}
	}
	/// <summary>
	/// Restoring step, run each frame while bianliang is true, using the same fractional Lerp as
	/// bianhei. Only colours, fog distances, light intensities and the effect values below move
	/// back. Filters, sun shafts, light rotation and fog objects keep what Start set.
	/// </summary>
	private void liang()
	{
		if (this.cameracj[0].GetComponent<AmplifyOcclusionEffect>())
		{
			// The radius eases toward 1 with k = 0.38. After about 2.6 s (1 / 0.38), it has
			// covered roughly 63% of the gap.
			this.cameracj[0].GetComponent<AmplifyOcclusionEffect>().Radius = Mathf.Lerp(this.cameracj[0].GetComponent<AmplifyOcclusionEffect>().Radius, 1f, Time.deltaTime * 0.38f);
		}
		for (int i = 0; i < this.cameracj.Length; i++)
		{
			if (this.cameracj[i].GetComponent<GlobalFog>())
			{
				// GlobalFog start returns toward 1 with k = 18, which gives t ≈ 0.3 per frame at
				// 60 fps, so it recovers almost at once.
				this.cameracj[i].GetComponent<GlobalFog>().startDistance = Mathf.Lerp(this.cameracj[i].GetComponent<GlobalFog>().startDistance, 1f, Time.deltaTime * 18f);
			}
		}
		// These targets equal the values Start set for preset 0/1, so darkening and then restoring
		// ends where Start began.
		if (suiji == 0 || suiji == 1)
		{
			RenderSettings.ambientSkyColor = Color.Lerp(RenderSettings.ambientSkyColor, new Color(0.55f, 0.666f, 1f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientEquatorColor = Color.Lerp(RenderSettings.ambientEquatorColor, new Color(0.4f, 0.45f, 0.58f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientGroundColor = Color.Lerp(RenderSettings.ambientGroundColor, new Color(0.65f, 0.66f, 0.65f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.7f, 0.765f, 0.98f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, 5f, Time.deltaTime * 10f);
			RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, 166f, Time.deltaTime * 10f);
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = Color.Lerp(this.cameracj[i].GetComponent<Camera>().backgroundColor, new Color(0.7f, 0.765f, 0.92f, 1f), Time.deltaTime * 1f);
			}
			this.lightcj.GetComponent<Light>().intensity = Mathf.Lerp(this.lightcj.GetComponent<Light>().intensity, 1.918f, Time.deltaTime * 1f);
			// The extra lights fade to 0 at rates 2.5 and 0.5, so dianguangyuan1 goes dark first.
			if (this.dianguangyuan1)
			{
				this.dianguangyuan1.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan1.GetComponent<Light>().intensity, 0f, Time.deltaTime * 2.5f);
				this.dianguangyuan2.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan2.GetComponent<Light>().intensity, 0f, Time.deltaTime * 0.5f);
			}
		}
		// These targets equal the values Start set for preset 2.
		if (suiji == 2)
		{
			RenderSettings.ambientSkyColor = Color.Lerp(RenderSettings.ambientSkyColor, new Color(0.66f, 0.64f, 0.6f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientEquatorColor = Color.Lerp(RenderSettings.ambientEquatorColor, new Color(0.52f, 0.43f, 0.35f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientGroundColor = Color.Lerp(RenderSettings.ambientGroundColor, new Color(0.49f, 0.5f, 0.48f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.84f, 0.811f, 0.76f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, 10f, Time.deltaTime * 10f);
			RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, 148f, Time.deltaTime * 10f);
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = Color.Lerp(this.cameracj[i].GetComponent<Camera>().backgroundColor, new Color(0.84f, 0.811f, 0.76f, 1f), Time.deltaTime * 1f);
			}
			this.lightcj.GetComponent<Light>().intensity = Mathf.Lerp(this.lightcj.GetComponent<Light>().intensity, 1.8f, Time.deltaTime * 1f);
			this.dianguangyuan1.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan1.GetComponent<Light>().intensity, 0f, Time.deltaTime * 2.5f);
			this.dianguangyuan2.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan2.GetComponent<Light>().intensity, 0f, Time.deltaTime * 0.5f);
		}
		// These targets equal the values Start set for preset 3. The emitter that bianhei stopped
		// is re-enabled here.
		if (suiji == 3)
		{
			RenderSettings.ambientSkyColor = Color.Lerp(RenderSettings.ambientSkyColor, new Color(0.45f, 0.568f, 0.6f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientEquatorColor = Color.Lerp(RenderSettings.ambientEquatorColor, new Color(0.35f, 0.396f, 0.518f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientGroundColor = Color.Lerp(RenderSettings.ambientGroundColor, new Color(0.65f, 0.66f, 0.64f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.463f, 0.618f, 0.627f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, 5f, Time.deltaTime * 10f);
			RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, 58f, Time.deltaTime * 10f);
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = Color.Lerp(this.cameracj[i].GetComponent<Camera>().backgroundColor, new Color(0.463f, 0.618f, 0.627f, 1f), Time.deltaTime * 1f);
			}
			this.lightcj.GetComponent<Light>().intensity = Mathf.Lerp(this.lightcj.GetComponent<Light>().intensity, 1.58f, Time.deltaTime * 1f);
			if (this.dianguangyuan1)
			{
				this.dianguangyuan1.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan1.GetComponent<Light>().intensity, 0f, Time.deltaTime * 2.5f);
				this.dianguangyuan2.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan2.GetComponent<Light>().intensity, 0f, Time.deltaTime * 0.5f);
			}
			this.yezi_huijin.GetComponent<ParticleEmitter>().emit = true;
		}
		// Preset 4 restores toward a lighter fog and background grey (0.8217, 0.8253, 0.8046) and
		// a light intensity of 1.7. These are not the values Start applied.
		if (suiji == 4)
		{
			RenderSettings.ambientSkyColor = Color.Lerp(RenderSettings.ambientSkyColor, new Color(0.69f, 0.7f, 0.66f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientEquatorColor = Color.Lerp(RenderSettings.ambientEquatorColor, new Color(0.518f, 0.469f, 0.424f, 1f), Time.deltaTime * 1f);
			RenderSettings.ambientGroundColor = Color.Lerp(RenderSettings.ambientGroundColor, new Color(0.49f, 0.5f, 0.48f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, new Color(0.8217f, 0.8253f, 0.8046f, 1f), Time.deltaTime * 1f);
			RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, 10f, Time.deltaTime * 10f);
			RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, 98f, Time.deltaTime * 10f);
			for (int i = 0; i < this.cameracj.Length; i++)
			{
				this.cameracj[i].GetComponent<Camera>().backgroundColor = Color.Lerp(this.cameracj[i].GetComponent<Camera>().backgroundColor, new Color(0.8217f, 0.8253f, 0.8046f, 1f), Time.deltaTime * 1f);
			}
			this.lightcj.GetComponent<Light>().intensity = Mathf.Lerp(this.lightcj.GetComponent<Light>().intensity, 1.7f, Time.deltaTime * 1f);
			this.dianguangyuan1.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan1.GetComponent<Light>().intensity, 0f, Time.deltaTime * 2.5f);
			this.dianguangyuan2.GetComponent<Light>().intensity = Mathf.Lerp(this.dianguangyuan2.GetComponent<Light>().intensity, 0f, Time.deltaTime * 0.5f);
		}
	}
	/// <summary>
	/// Runs exactly one easing step per frame. Flipping bianliang mid-fade reverses direction from
	/// the current live values, because both steps read what is set now.
	/// </summary>
	private void Update()
	{
		if (!this.bianliang)
		{
			this.bianhei();
			return;
		}
		this.liang();
	}
}
