using UnityEngine;

public class daqipao_jiaoxue : MonoBehaviour {
	/// <summary>
	/// chufa is static and shared by every instance. Start clears it, so a value left from a
	/// previous scene does not show the hint.
	/// </summary>
	public static bool chufa=false;
	public GameObject jiaoxue;
	void Start () {
		chufa = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (chufa && jiaoxue) {
			jiaoxue.SetActive (true);
		}
	}
}
