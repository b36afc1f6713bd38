/*
 * For about the first second of updates, forces fj into the hit state with fuhuo and skips the
 * fuhuo clip ahead to at least 4.58 seconds each frame. Once fuhuopd reaches 1, it leaves fj
 * alone.
 */
using UnityEngine;

public class fangjin_heihua : MonoBehaviour {
    public GameObject fj;
    private float fuhuopd=0;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    if(fuhuopd<1)
        {
            fj.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.hit;
            fj.GetComponent<PersonHit_nan1>().state=PersonHit_nan1.Hero_Hit.fuhuo;
            if(fj.GetComponent<Animation>()["fuhuo"].time<4.58f)
            {
                fj.GetComponent<Animation>()["fuhuo"].time=4.58f;
            }
            fuhuopd+=Time.deltaTime;
        }
	}
}
