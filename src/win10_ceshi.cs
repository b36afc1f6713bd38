/*
 * Early in the game, forces the fj character into its hit and fuhuo states for about two seconds.
 * Once GameProgress is past 1, it removes itself instead.
 */
using UnityEngine;

public class win10_ceshi : MonoBehaviour {
    public GameObject fj;
    public GameObject buwawaceshi;
    public GameObject[] wulipiaodai;
    float fuhuopd;
    // Use this for initialization
    void Start () {
        if (ralretix.DataMgr.Instance.HeroProperty.GameProgress >1)
        {
            this.enabled = false;
            Destroy(this.gameObject);
            return;
        }
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
	}
	
	// Update is called once per frame
	void Update () {
        // fuhuopd grows only on frames where the states are forced, so the forcing lasts about 2
        // seconds in total. An fjwuqi value of 4 skips it entirely.
        if (fuhuopd < 2f && zhuangtai.fjwuqi != 4)
        {
            if (ralretix.DataMgr.Instance.HeroProperty.GameProgress == 0 || ralretix.DataMgr.Instance.HeroProperty.GameProgress == 1)
            {
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
                fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.fuhuo;
                fuhuopd += Time.deltaTime;
            }
        }
    }
}
