using UnityEngine;
using DG.Tweening;

public class wupin : MonoBehaviour {

    public GameObject[] wupincc;
    public bool budiao = false;
	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Drop roll: gailv is a 0 to 1 chance, compared against 0.00 to 0.99. For example, a gailv of
    /// 0.3 succeeds about 30% of the time. budiao turns drops off.
    /// </summary>
    public void open(Transform target, float gailv)
    {
        if (budiao)
        {
            return;
        }
        if (UnityEngine.Random.Range(0, 100) * 0.01f < gailv)
        {

            // The upper bound is exclusive, so Length lets every entry, the last too, be picked.
            GameObject tex = wupincc[UnityEngine.Random.Range(0, wupincc.Length)];
            // Rolling the entry named "wupin1" spawns nothing.
            if (tex.name != "wupin1")
            {
                Instantiate(tex, target.position, target.rotation);
            }

        }
    }

    // ZlxHit's death drop passes three more values; the drop is the same roll as above.
    public void open(Transform target, float gailv, bool b, float x, float y)
    {
        open(target, gailv);
    }

}
