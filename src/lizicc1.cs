/*
 * Spawns lizi once each time ren's dhname animation passes starttime, at this object's position
 * plus updatepos and turned to ren's angles plus updaterotate. zadipd resets when the clip time
 * drops below starttime, so each replay of the clip spawns again.
 */
using UnityEngine;

public class lizicc1 : MonoBehaviour {
    public GameObject lizi;
    public GameObject ren;

    Vector3 updaterotate = new Vector3(0, 0, 0);
    Vector3 updatepos = new Vector3(0, 0, 0);
    int zadipd;
    public string dhname;
    public float starttime;

    Quaternion cc;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if(!ren.GetComponent<Animation>().IsPlaying(dhname))
        {
            return;
        }

        if(ren.GetComponent<Animation>()[dhname].time<starttime)
        {
            zadipd = 0;
        }
        if(ren.GetComponent<Animation>()[dhname].time > starttime && zadipd==0)
        {
            Vector3 rotateoffset = updaterotate;

            cc.eulerAngles = ren.transform.eulerAngles + rotateoffset;
            GameObject uip9 = Instantiate(lizi, this.gameObject.transform.position + updatepos, cc);
            zadipd = 1;
        }
    }



}
