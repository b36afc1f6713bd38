using UnityEngine;

/// <summary>
/// Blends two clips on the spine1 bones only, at layer 10, so they override the lower layers.
/// </summary>
public class dh_hunhe : MonoBehaviour {
    public GameObject spine1;
    private int pd;

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Animation>()["dajian_shouzhao"].AddMixingTransform(spine1.transform);
        gameObject.GetComponent<Animation>()["dajian_shouzhao"].layer = 10;

    }
	
	// Update is called once per frame
	void Update () {
        if (pd == 0)
        {
            // Done once on the first Update instead of in Start, guarded by pd.
            gameObject.GetComponent<Animation>()["beiwuqi_daiji"].AddMixingTransform(spine1.transform);
            gameObject.GetComponent<Animation>()["beiwuqi_daiji"].layer = 10;
            pd = 1;
        }

        // Holding L plays the draw clip; otherwise the carry-idle clip is cross-faded in.
        if (Input.GetKey(KeyCode.L))
        {
            gameObject.GetComponent<Animation>().CrossFade("dajian_shouzhao", 0.2f);
        }
        else
        {
            gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
        }
    }
}
