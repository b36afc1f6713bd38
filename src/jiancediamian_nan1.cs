/*
 * Follows nan1's position and uses trigger contacts with anything not named "fj" to set the shared
 * static flag. While the flag is false, nan1 is forced into jumpdaiji unless it is in one of three
 * other jump states.
 */
using UnityEngine;

public class jiancediamian_nan1 : MonoBehaviour
{
	public GameObject nan1;
    /// <summary>
    /// Static, so one value is shared by every instance and can be read elsewhere; it starts true.
    /// </summary>
    public static bool pzpd_nan1=true;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		this.gameObject.transform.position = nan1.transform.position - new Vector3(0,0,0);
        if (pzpd_nan1 == false)
        {
            if (nan1.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jump2ci && nan1.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jump2ci2 &&
                nan1.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jumpqitiao)
        {
            nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }


        }

    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name != "fj")
            pzpd_nan1 = true;
    }

    /// <summary>
    /// Leaving any one collider clears the flag even if another still touches; the next
    /// OnTriggerStay from the remaining collider sets it again.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name != "fj")
            pzpd_nan1 = false;
    }
}
