/*
 * Loads another scene when a qualifying character walks into this trigger. Only objects named fj,
 * lh, qy or welnetro count, and each must have its own control component enabled. If miminame is
 * set, that scene is loaded. If it is empty, the tck popup opens with a "coming in a later
 * version" message instead.
 */
using UnityEngine;

public class jinrumimi : MonoBehaviour {
	
	public string miminame;
	public GameObject tck;
	public bool teshu;

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        // Any other collider is ignored. Each of the four names is paired below with the one
        // control component that has to be enabled for it.
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh"|| other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            if (other.gameObject.name == "fj" && !other.gameObject.GetComponent<caozuo_nan1>().enabled)
            {
                return;
            }
            if (other.gameObject.name == "lh" && !other.gameObject.GetComponent<caozuo_nan2>().enabled)
            {
                return;
            }
            if (other.gameObject.name == "qy" && !other.gameObject.GetComponent<caozuo_nv2>().enabled)
            {
                return;
            }
            if (other.gameObject.name == "welnetro" && !other.gameObject.GetComponent<caozuo_nv1>().enabled)
            {
                return;
            }
            //人物碰到才会判断
            //人物状态不同都会因为类名的不同而无法判断
            if (miminame.Length == 0)
            {
                // An empty miminame means there is no destination scene, so the popup is shown
                // instead of loading anything.
                tck.GetComponent<tanchukuang>().tanchukuang_open();
                tck.GetComponent<tanchukuang>().wenzi = "敬请期待后续版本！";
            }
            else
            {
                Application.LoadLevel(miminame);
            }
        }
    }
}
