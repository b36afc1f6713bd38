/*
 * Sets shangtizino on the PersonAttack_nan1 of the assigned fj while an object named "fj" stays in
 * this trigger, and clears it when that object leaves.
 */
using UnityEngine;

public class jiguan_shangtizino : MonoBehaviour
{
    public GameObject fj;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            // The flag is written to the fj field rather than the colliding object, so fj must be
            // assigned in the inspector.
            fj.GetComponent<PersonAttack_nan1>().shangtizino = true;
        }
    }


    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            fj.GetComponent<PersonAttack_nan1>().shangtizino = false;
        }
    }
}
