/*
 * Activates one randomly chosen wuqi entry at start and tries to avoid repeating the previous
 * pick, which is kept across instances in the static suiji.
 */
using UnityEngine;

public class roguelike_chushiwuqi : MonoBehaviour {

	public GameObject[] wuqi;

	static public int suiji = -1;

	void Start () {
        suijiold = suiji;
        // Integer Random.Range excludes its upper bound; each retry below draws only from 0 to 2,
        // and after three retries the pick can still match suijiold.
        suiji = Random.Range(0,wuqi.Length);
        if (suiji == suijiold) {
            suiji = Random.Range(0, 3);
        }
        if (suiji == suijiold)
        {
            suiji = Random.Range(0, 3);
        }
        if (suiji == suijiold)
        {
            suiji = Random.Range(0, 3);
        }
        for (int i = 0; i < wuqi.Length; i++) {
			if (i == suiji) {
				wuqi [i].SetActive (true);
			}
		}
	}
    int suijiold;
	void Update () {
		
	}
}
