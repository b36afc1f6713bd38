/*
 * Overrides gravity and luodipd on the fj character while the object named fj stays in this
 * trigger, and destroys desobj. After more than one second of total contact, it resets luodipd to
 * 0 and deactivates this object. Start resolves fj and its alternate model. Each frame, Update
 * points fj at fl_obj when zhuangtai.fjwuqi is 4 and at fj_obj otherwise.
 */
using UnityEngine;

public class zhongli_chufa : MonoBehaviour
{
    public GameObject fj;

    [SerializeField]
    GameObject fj_obj;

    [SerializeField]
    GameObject fl_obj;

    public GameObject desobj;
    public float luodipd;

    public float zhongli = 70f;
    float timepd;
    // Start is called before the first frame update
    void Start()
    {
        if (fj == null)
        {
            fj = GameObject.Find("fj");

        }
        // The object with fangli_model set counts as fj_obj; if only fangjin_model is set, the
        // found object becomes fl_obj instead.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;

        }
        else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;

        }
    }
    // Update is called once per frame
    void Update()
    {
        // This check runs before the model switch, so the reset goes to the model fj pointed at in
        // the previous frame.
        if (timepd > 1f)
        {
            this.enabled = false;
            fj.GetComponent<PersonAnimation_nan1>().luodipd = 0f;
            gameObject.SetActive(false);

        }

        if (zhuangtai.fjwuqi == 4)
        {                
            if (fj != fl_obj)
            {
                fj =fl_obj;

            }
        }
        else
        {            
            if (fj != fj_obj)
            {
                fj = fj_obj;

            }
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            if (desobj)
            {
                Destroy(desobj);
            }

            // timepd grows only during contact and is never reset, so separate visits add together
            // toward the one-second limit.
            timepd += Time.deltaTime;

            // These writes go to fj's current model, which may be a different object from the
            // collider named fj that touched the trigger.
            fj.GetComponent<PersonAnimation_nan1>().gravity = zhongli;
            fj.GetComponent<PersonAnimation_nan1>().luodipd = luodipd;
  
        }

    }
}
