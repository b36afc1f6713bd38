/*
 * Walks an enemy object through a list of waypoints and then removes it. Each frame Update looks
 * only at the waypoint whose index equals num. While torvero is farther than 2 units from that
 * point, the enemy's own TorveroCaozuo, TorveroAnimation, TorveroAttack and TorveroHit scripts are
 * switched off, and its NavMeshAgent steers it there with a walking clip. Reaching a point
 * advances num, and reaching the last one destroys torvero, hides menpengzhuang and deactivates
 * this object.
 */
using UnityEngine;
using UnityEngine.AI;

public class Xhqtaopao : MonoBehaviour
{

    public  GameObject torvero;
    public GameObject []pos;
    public GameObject kongqiqiang1;
    public GameObject kongqiqiang2;
    public GameObject menpengzhuang;
    /// <summary>
    /// Index into pos of the waypoint currently being walked to; it starts at 0.
    /// </summary>
    private int num;
    // Use this for initialization
    void Start()
    {
        kongqiqiang1.SetActive(false);
        kongqiqiang2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < pos.Length; i++)
        {
           
                if (num == i)
                {
                // A squared distance under 4 means within 2 units. When num is bumped below, the
                // loop's next pass already matches num == i, so the following waypoint is handled
                // in the same frame.
                if (Vector3.SqrMagnitude(torvero.transform.position - pos[i].transform.position) < 4)
                {
                    if (i == (pos.Length-1))
                    {
                        // At the last waypoint the enemy is destroyed and this driver shuts itself
                        // off, so Update never touches the destroyed torvero again.
                        num = 0;
                        Destroy(torvero);
                        menpengzhuang.SetActive(false);
                        this.enabled = false;
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        num++;
                    }
                   
                }
                else
                {
                    torvero.GetComponent<TorveroCaozuo>().enabled = false;
                    torvero.GetComponent<TorveroAnimation>().enabled = false;
                    torvero.GetComponent<TorveroAttack>().enabled = false;
                    torvero.GetComponent<TorveroHit>().enabled = false;
                    // With shijianzanting at 1 the agent moves at 6.3 × 1.15 = 7.245 units per
                    // second, and the walk clip below is scaled by the same factor.
                    torvero.GetComponent<NavMeshAgent>().speed = 6.3f * zhuangtai.shijianzanting * 1.15f;
                    torvero.GetComponent<NavMeshAgent>().enabled = true;
                    torvero.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                    torvero.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    torvero.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting * 1.15f;
                    if (torvero.GetComponent<Animation>()["zouqian"].time > torvero.GetComponent<Animation>()["zouqian"].length)
                    {
                        torvero.GetComponent<Animation>()["zouqian"].time = 0;
                    }

                }
                }




        }
    }
}
