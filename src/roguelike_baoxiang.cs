/*
 * On the first Update, keeps only the baoxiang entry at index zhuangtai.roguelikesuiji, activating
 * it and destroying all the others, with null slots skipped.
 */
using UnityEngine;

public class roguelike_baoxiang : MonoBehaviour {

	void Start () {
		
	}

	public GameObject[] baoxiang;

	bool pd;
	void Update () {
		if (!pd) {
			pd = true;
			for (int i = 0; i < baoxiang.Length; i++) {
				if (i == zhuangtai.roguelikesuiji) {
					if (baoxiang [i]) {
						baoxiang [i].SetActive (true);
					}
				}else{
					if (baoxiang [i]) {
						Destroy (baoxiang [i]);
					}
				}
			}
		}
	}
}
