/*
 * Shows a prompt while the character held by target's MouseLookcc is within juli of this object.
 * On a J key or joystick Y release, it swaps in the activated objects, resets the character's
 * states and triggers the optional linked objects. The component then disables itself, so the
 * interaction happens once.
 */
using UnityEngine;
using ralretix;

public class jiguan_jitan : MonoBehaviour
{
    public GameObject target;
    public GameObject qteanniu;
    public float juli = 3;
    public GameObject bolitai;
    public GameObject texiaoold;
    public GameObject texiao;
    public GameObject wumiantishi;
    // Use this for initialization
    void Start()
    {
        if (target == null)
        {
            target = GameObject.Find("target");
        }
    }

    void LateUpdate()
    {
        // Squared distances are compared, so a juli of 3 means within 3 units, with 9 as the
        // threshold.
        if (Vector3.SqrMagnitude(target.GetComponent<MouseLookcc>().person.transform.position - gameObject.transform.position) < juli * juli)
        {
            qteanniu.SetActive(true);
            // Both inputs fire only on the frame the key or button is released.
            if (Input.GetKeyUp(KeyCode.J) || JoyStickMapping.Instance?.Y_WasReleased == true)
            {
                qteanniu.SetActive(false);
                bolitai.SetActive(true);
                texiaoold.SetActive(false);
                texiao.SetActive(true);
                target.GetComponent<MouseLookcc>().person.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                target.GetComponent<MouseLookcc>().person.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                target.GetComponent<MouseLookcc>().person.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
                wumiantishi.SetActive(true);

                // Unity's bool conversion skips any of these three links that is unassigned or
                // destroyed.
                if (shuadongxi)
                {
                    shuadongxi.SetActive(true);
                }
                if (destoryobj)
                {
                    destoryobj.GetComponent<YaoluHit>().life = 0;
                }
                if (guai)
                {
                    guai.GetComponent<Zlxxunluo>().kaishizhandou();
                }
                // Disabling stops LateUpdate for good, and the prompt stays hidden because it was
                // switched off above.
                this.enabled = false;
            }
        }
        else
        {
            qteanniu.SetActive(false);
        }
    }

    public GameObject shuadongxi;
    public GameObject destoryobj;
    public GameObject guai;
}
