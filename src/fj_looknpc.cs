/*
 * Blends this object's HeadLookController effect toward 1 while the static kandizi.lookpd is true,
 * and toward 0 otherwise. It never sets the look target. Any nonzero shipin30/31/32 flag forces
 * the fade-out first.
 */
using UnityEngine;

public class fj_looknpc : MonoBehaviour {
    public GameObject fj;
    private float runtime;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
        {

        }
        else
        {
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime*2);
            return;
        }

        // The rise uses 1.5*deltaTime and the fall 2*deltaTime, so at 60 fps effect gains 2.5% or
        // loses about 3.3% of the remaining gap per frame.
        if (kandizi.lookpd)
        {
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime * 1.5f);
        }
        else
        {
            gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime*2);
        }
    }
}
