using UnityEngine;

public class nvjisi_zhujiemian : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// These are global quality settings and remain in force after this screen closes.
		UnityEngine.QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
		UnityEngine.QualitySettings.shadowDistance = 8;
		UnityEngine.QualitySettings.shadowCascades = 4;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
