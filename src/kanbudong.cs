/*
 * Knocks a hero back when an object named shentipengzhuang enters this trigger while the hero is
 * in certain attack states. The hero checked is the inspector-set ren, not the entering collider.
 * For fj five attack states count, and for lh two. A match forces the hit animation and sets hit
 * state hit4 with z of 4. It then spawns fangyutexiao one unit above the hero and plays a sound
 * through fangyu_muisc.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using ralretix;
using UnityEngine.EventSystems;
using Facepunch.Steamworks;
using System.Security.Cryptography;

public class kanbudong : MonoBehaviour
{
    /// <summary>
    /// Hero checked on contact. Its name picks which components are read, and names other than fj
    /// and lh cause no reaction.
    /// </summary>
    public GameObject ren;
    public GameObject fangyutexiao;

    void Start()
    {
    }

    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        // The reaction keys on the entering object's name, so any collider with that name triggers
        // the check.
        if (other.gameObject.name== "shentipengzhuang")
        {
            if (ren.name=="fj")
            {

                {
                    // Any state outside these five lets the contact pass with no effect.
                    if (ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1
                        || ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2
                        || ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3
                        || ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1
                        || ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
                    {

                        {
                            ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
                            ren.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit4;
                            ren.GetComponent<PersonHit_nan1>().z = 4;
                            // The effect spawns one unit above the hero's pivot, using the hero's
                            // rotation.
                            Instantiate(fangyutexiao, ren.transform.position + new Vector3(0, 1, 0), ren.transform.rotation);
                            gameObject.GetComponent<fangyu_muisc>().shoujiyinxiao();
                        }
                    }
                }
            }
            else if (ren.name=="lh")
            {
                // lh reacts only in these two states.
                if (ren.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1
                        || ren.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
                {

                    {
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
                        ren.GetComponent<PersonHit_nan2>().state = PersonHit_nan2.Hero_Hit.hit4;
                        ren.GetComponent<PersonHit_nan2>().z = 4;
                        Instantiate(fangyutexiao, ren.transform.position + new Vector3(0, 1, 0), ren.transform.rotation);
                        gameObject.GetComponent<fangyu_muisc>().shoujiyinxiao();
                    }
                }
            }
        }
    }

}
