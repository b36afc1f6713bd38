/*
 * Dissolves each listed mesh into view by moving the _Amount shader float from 1 to 0 over
 * fadeInTime once delay has passed. When shine is set, it then ramps _GlowStrength up and back
 * down. After that it gives each renderer its first base material and removes itself. OnEnable
 * stores each renderer's material instances in DisMats, turns shadows off and turns delay and
 * Glow_Delay into absolute times. Update waits, fades, runs the glow and writes both values into
 * DisMats every frame, and appearFinish ends the effect.
 */
using UnityEngine;

public class DissolveAppear : MonoBehaviour {

	[System.Serializable]
	public struct TargetMesh
	{
		public GameObject mesh;
		public Material[] BaseMats;
		public Material[] DisMats;
	}

	public Material[] baseMats;
	private Material[] mats;
	public TargetMesh[] Meshs;
	public float fadeInTime = 0.5f;
	public float delay;
	private float amount = 1.0f;
	public bool replace;
	private float curGlowStrength; 
	public bool shine;
	public float Glow_Delay;
	private float Glow_targetTime_01 = float.PositiveInfinity;
	public float targetStrength= 1;
	public float Glow_FadeInTime = 0.5f;
	public float Glow_FadeOutTime = 0.25f;

	void OnEnable()
	{
		//Use SkinnedMeshRender!  如果使用 两个pass材质球 材质数必须一致!!!!!!!!!!!!!!
		for (int i = 0; i < Meshs.Length; i++) {
			// The skinned renderer is checked first, so an object with both renderer types only
			// uses the skinned one.
			if (Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ()) {
				Meshs [i].DisMats = new Material[Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().materials.Length];
				// Renderer.materials returns this renderer's own material instances, so the floats
				// set here only affect this mesh.
				Meshs [i].DisMats = Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().materials;
				Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().castShadows = false;
			}
			 else if (Meshs [i].mesh.GetComponent<MeshRenderer> ()) {
				Meshs [i].DisMats = new Material[Meshs [i].mesh.GetComponent<MeshRenderer> ().materials.Length];
				Meshs [i].DisMats = Meshs [i].mesh.GetComponent<MeshRenderer> ().materials;
				Meshs [i].mesh.GetComponent<MeshRenderer> ().castShadows = false;
			} else {
				Debug.Log ("NoMeshRender!");
				Debug.Break ();
			}

			// The loop length comes from BaseMats, so DisMats needs at least as many entries as
			// BaseMats.
			for (int j = 0; j < Meshs [i].BaseMats.Length; j++) {
				Meshs [i].DisMats [j].SetFloat ("_Amount", 1f);
				Meshs [i].DisMats[j].SetFloat ("_GlowStrength", 0f);
			}

		}

		// Glow_Delay counts from the end of delay. Example: delay 0.5 and Glow_Delay 1, enabled at
		// time 10, give a glow start at 11.5, a dissolve start at 10.5 and a glow peak time of 12
		// with a 0.5 fade-in.
		Glow_Delay += delay+Time.time;
		delay += Time.time;
		Glow_targetTime_01 = Glow_Delay + Glow_FadeInTime;
	}

	void Update()
	{
		// Once the start time passes, delay becomes infinity, so shadows are restored only once
		// and later frames skip both branches.
		if (Time.time < delay && delay != float.PositiveInfinity) {
			return;
		} else if (Time.time > delay) {
			delay = float.PositiveInfinity;
			for (int i = 0; i < Meshs.Length; i++) {
				if(Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ()){
					Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().castShadows = true;
				}
				else if(Meshs [i].mesh.GetComponent<MeshRenderer> ()){
					Meshs [i].mesh.GetComponent<MeshRenderer> ().castShadows = true;
				}
			}
		}

		// Example: with fadeInTime 0.5, amount drops by 2 per second and goes from 1 to 0 in half
		// a second.
		amount -= 1/fadeInTime * Time.deltaTime;

		if (amount < 0)
		{
			amount = 0;
			if(!shine)
				appearFinish();
		}

		if (shine && Time.time >= Glow_Delay) {
			if (Time.time < Glow_Delay) {
				return;
			} else {
				// With targetStrength 1, fade-in 0.5 and fade-out 0.25, the glow rises for about
				// 0.5 seconds and then falls to zero in about 0.25 seconds.
				if (Time.time < Glow_targetTime_01) {
					curGlowStrength += targetStrength / Glow_FadeInTime * Time.deltaTime;
				}

				if (replace && curGlowStrength > targetStrength) {
					GlowShaderReplace ();
				}

				if (Time.time >= Glow_targetTime_01) {
					curGlowStrength -= targetStrength / Glow_FadeOutTime * Time.deltaTime;
				}

				if (curGlowStrength < 0) {
					curGlowStrength = 0;
					appearFinish ();
				}
			}
		}

		for (int o = 0; o < Meshs.Length; o++) {
			for(int i = 0;i<Meshs[o].BaseMats.Length;i++){
				Meshs [o].DisMats[i].SetFloat ("_Amount", amount);
				Meshs [o].DisMats[i].SetFloat ("_GlowStrength", curGlowStrength);
			}
		}
	}

	public void GlowShaderReplace()
	{
	}

	/// <summary>
	/// The else branch assumes a MeshRenderer whenever there is no skinned one.
	/// </summary>
	public void appearFinish(){
		if (Meshs != null) {
			for (int i = 0; i < Meshs.Length; i++) {
				if(Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ()){
					Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().material = Meshs[i].BaseMats [0];
					Meshs [i].mesh.GetComponent<SkinnedMeshRenderer> ().castShadows = true;
				}
				else{
					Meshs [i].mesh.GetComponent<MeshRenderer> ().material = Meshs[i].BaseMats [0];
					Meshs [i].mesh.GetComponent<MeshRenderer> ().castShadows = true;
				}
			}

		}
		// GetComponentInChildren checks this object first, so this destroys this component and
		// Update stops after the current frame.
		if(GetComponentInChildren<DissolveAppear>())
			Destroy (GetComponentInChildren<DissolveAppear> ());
	}
}
