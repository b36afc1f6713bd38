using UnityEngine;

public class uichufa : MonoBehaviour {
	
	public GameObject xitongcaidan;
	private GameObject escmuisc;
	private float time0pd;

	// Use this for initialization
	void Start () {
		
		// Entering the scene clears UI state and restores normal time speed, in case it was paused
		// before.
		zhuangtai.ui = false;
		Time.timeScale = 1;
		escmuisc = GameObject.Find("esc_muisc");
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
}
