/*
 * Destroys every assigned dadaoge object on start unless zhuangtai.hard is 6 or the saved
 * "dadaoge" preference is nonzero.
 */
using UnityEngine;

public class dadaoge_delete : MonoBehaviour {

    public GameObject[] dadaoge;

	void Start () {
		if (zhuangtai.hard != 6 && PlayerPrefs.GetInt("dadaoge")==0) {
			for (int i = 0; i < dadaoge.Length; i++) {
				if (dadaoge [i]) {
					Destroy (dadaoge [i]);
				}
			}
		}
	}
}
