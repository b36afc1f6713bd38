/*
 * Puts a group of linked objects into attack when the object named "fj" stays inside this trigger.
 * An ordinary spike waits until contact has lasted longer than yanshi and the player is grounded.
 * A boss spike fires at once and also activates shengcheng. Both paths switch each non-null shadan
 * entry from Shadan_shixiang to ShadanCaozuo and ShadanAnimation with preset states, then
 * deactivate this object so the release happens once.
 */
using UnityEngine;

/// <summary>
/// 引爆和触发地刺.
/// </summary>
public class shadan_chufa : MonoBehaviour
{
    public bool bosspd;//是不是BOSS地刺

    public GameObject[] shadan;
    private float timecc;
    public GameObject shengcheng;//生成的东西
    public float yanshi = 1.0f;//延时多久生成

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
        if (other.gameObject.name == "fj")//当碰撞的是主角的时候。
        {
            if (!bosspd)
            {
                // Adds one physics step per stay call while contact lasts; with yanshi 1.0 and a
                // 0.02 s step, roughly 50 stay calls pass before the delay is exceeded.
                timecc += Time.deltaTime;
                if (timecc > yanshi)
                {
                    // Once the delay has passed, a player who is not grounded only holds the
                    // release back; the test is repeated on every later stay call until it holds.
                    if (other.gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        for (int i = 0; i < shadan.Length; i++)
                        {
                            // Null slots in shadan are skipped, so the array may contain
                            // unassigned entries.
                            if (shadan[i])
                            {
                                shadan[i].GetComponent<ShadanCaozuo>().enabled = true;
                                shadan[i].GetComponent<ShadanAnimation>().enabled = true;
                                shadan[i].GetComponent<Shadan_shixiang>().enabled = false;
                                shadan[i].GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                shadan[i].GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.enter001;
                            }
                        }
                        // Deactivating this object stops further trigger calls, so the linked
                        // objects are released once.
                        this.gameObject.SetActive(false);
                    }
                }    
            }
            else
            {
                for (int i = 0; i < shadan.Length; i++)
                {
                    if (shadan[i])
                    {
                        shadan[i].GetComponent<ShadanCaozuo>().enabled = true;
                        shadan[i].GetComponent<ShadanAnimation>().enabled = true;
                        shadan[i].GetComponent<Shadan_shixiang>().enabled = false;
                        shadan[i].GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                        // Boss entries get bosschuchang where ordinary spikes get enter001; both
                        // get the attack animation state.
                        shadan[i].GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.bosschuchang;
                    }
                }
                // shengcheng is optional, and only the boss path activates it.
                if (shengcheng) shengcheng.SetActive(true);
                this.gameObject.SetActive(false);
            }
        }
    }
}
