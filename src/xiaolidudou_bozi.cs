/*
 * Switches on the xiaotou_transform component of the headguge bone while the bone followed by this
 * object's Person_muounan1 has a PersonAnimation_nan1 in the run state. In every other case it
 * switches it off, including when that component is absent.
 */
using UnityEngine;

public class xiaolidudou_bozi : MonoBehaviour
{
    public GameObject headguge;//  节点骨骼

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>())
            if (gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run)
            {
                headguge.GetComponent<xiaotou_transform>().enabled = true;
            }
            else
            {
                headguge.GetComponent<xiaotou_transform>().enabled = false;
            }
        else
            headguge.GetComponent<xiaotou_transform>().enabled = false;
    }
}
