/*
 * While an object named fj or lh stays in this trigger, its flag on the caishiban in
 * caishibanobjct is cleared. That plate's BoxCollider is disabled if the object's caozuo_nan1 or
 * caozuo_nan2 component is enabled. On exit, the collider is re-enabled under the same check.
 */
using UnityEngine;

public class caishiban_likai : MonoBehaviour {


    //采数板
    public GameObject caishibanobjct;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerStay(Collider other)
    {

        if (other.gameObject.name == "fj" || other.gameObject.name == "lh")
        {



            if (other.gameObject.name == "fj")
            {
                // Clearing the flag lets the plate's Update drop cai once its other three flags
                // are false, even though the plate's own trigger sees no exit.
                caishibanobjct.GetComponent<caishiban>().fjpd = false;
                if (other.gameObject.GetComponent<caozuo_nan1>().enabled == true)
                {
                    caishibanobjct.GetComponent<BoxCollider>().enabled = false;
                }

            }

            if (other.gameObject.name == "lh")
            {
                caishibanobjct.GetComponent<caishiban>().lhpd = false;
                if (other.gameObject.GetComponent<caozuo_nan2>().enabled == true)
                {
                    caishibanobjct.GetComponent<BoxCollider>().enabled = false;
                }

            }
        }
    }

    private void OnTriggerExit(Collider other)
    {

        if (other.gameObject.name == "fj" || other.gameObject.name == "lh")
        {

            if (other.gameObject.name == "fj" )
            {
                if (other.gameObject.GetComponent<caozuo_nan1>().enabled == true)
                {
                    // Re-enabled only if the component is still enabled; otherwise the plate's
                    // collider stays off.
                    caishibanobjct.GetComponent<BoxCollider>().enabled = true;
                }
            }

            if (other.gameObject.name == "lh")
            {
                if (other.gameObject.GetComponent<caozuo_nan2>().enabled == true)
                {
                    caishibanobjct.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }





}
