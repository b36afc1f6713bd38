/*
 * While fj stays in this trigger, the shared zhuangtai.chentupd holds chentupd; on exit it becomes
 * oldpd, so the value depends on the last trigger touched.
 */
using UnityEngine;

public class dimiancaizhi_qiehuan : MonoBehaviour {
    public GameObject muisc_fj;
    public int oldpd = 1;
    public int chentupd = 1;

	void Start () {
        
	}
	
	void Update () {
		
	}

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            zhuangtai.chentupd = chentupd;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            zhuangtai.chentupd = oldpd;
        }
    }
}
