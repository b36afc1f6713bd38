/*
 * Points this object's HeadLookController at fj's position plus setpos. Effect blends up within 8
 * units and down beyond that. The followed model switches between the two forms recorded from
 * PersonAttack_nan1, depending on whether zhuangtai.fjwuqi is 4.
 */
using UnityEngine;

public partial class npc_headlook : MonoBehaviour {
    public GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    private float juli;
    public Vector3 setpos;
	// Use this for initialization
	void Start () {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        // An object holding a fangli_model is taken as the fj form, and one holding a
        // fangjin_model as the fl form; with neither, both stay null.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
        {
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().target = fj.transform.position+setpos;
            juli = Vector3.SqrMagnitude(gameObject.transform.position - fj.transform.position);
            // Squared distance below 64 means within 8 units; effect moves by a deltaTime share of
            // the gap each frame, about 1.7% at 60 fps.
            if (juli < 8 * 8)
            {
                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime);
            }
            else
            {
                gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime);
            }
        }
        
    }
}
