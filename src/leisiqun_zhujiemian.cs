/*
 * Number keys 1 to 7 choose which one of six objects is shown, and beijing is active in every
 * case. Key 7 hides all six and leaves only beijing.
 */
using UnityEngine;

public class leisiqun_zhujiemian : MonoBehaviour {
	public GameObject hong;
	public GameObject fen;
	public GameObject lan;
	public GameObject zi;
	public GameObject jin;
	public GameObject hongnew;
	public GameObject beijing;
	/// <summary>
	/// numcc starts at 1, so hong is shown before any key is pressed. The chosen state is applied
	/// again every frame, so the objects are reset even if something else changes them.
	/// </summary>
	private int numcc=1;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Because of the else-if chain, when several number keys go down in the same frame, only
		// the lowest one counts.
		if (Input.GetKeyDown (KeyCode.Alpha1)) {
			numcc = 1;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha2)) {
			numcc = 2;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha3)) {
			numcc = 3;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha4)) {
			numcc = 4;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha5)) {
			numcc = 5;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha6)) {
			numcc = 6;
		}
		else if (Input.GetKeyDown (KeyCode.Alpha7)) {
			numcc = 7;
		}

		// Each branch sets all seven objects, so all seven fields have to be assigned before this
		// runs.
		if (numcc == 1) {
			hong.SetActive (true);
			fen.SetActive (false);
			lan.SetActive (false);
			zi.SetActive (false);
			jin.SetActive (false);
			hongnew.SetActive (false);
			beijing.SetActive (true);
		} else if (numcc == 2) {
			fen.SetActive (true);
			hong.SetActive (false);
			lan.SetActive (false);
			zi.SetActive (false);
			jin.SetActive (false);
			hongnew.SetActive (false);
			beijing.SetActive (true);
		}
		else if (numcc == 3) {
			lan.SetActive (true);
			fen.SetActive (false);
			hong.SetActive (false);
			zi.SetActive (false);
			jin.SetActive (false);
			hongnew.SetActive (false);
			beijing.SetActive (true);
		}
		else if (numcc == 4) {
			zi.SetActive (true);
			fen.SetActive (false);
			hong.SetActive (false);
			lan.SetActive (false);
			jin.SetActive (false);
			hongnew.SetActive (false);
			beijing.SetActive (true);
		}
		else if (numcc == 5) {
			jin.SetActive (true);
			fen.SetActive (false);
			hong.SetActive (false);
			lan.SetActive (false);
			zi.SetActive (false);
			hongnew.SetActive (false);
			beijing.SetActive (true);
		}
		else if (numcc == 6) {
			hongnew.SetActive (true);
			fen.SetActive (false);
			hong.SetActive (false);
			lan.SetActive (false);
			zi.SetActive (false);
			jin.SetActive (false);
			beijing.SetActive (true);
		}
		else if (numcc == 7) {
			// Key 7 is the only choice in which none of the six variants is visible.
			beijing.SetActive (true);
			fen.SetActive (false);
			hong.SetActive (false);
			lan.SetActive (false);
			zi.SetActive (false);
			hongnew.SetActive (false);
			jin.SetActive (false);
		}
	}
}
