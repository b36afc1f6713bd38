/*
 * Drives two characters, nan1 and nan2, through a chain of jump points, each with its own progress
 * counter and index. Phase 0 runs a character to the current point in qitiaodian with its
 * NavMeshAgent. Phase 1 turns the agent off and eases the character onto the take-off marker, then
 * onto the landing marker. Each marker is destroyed once reached, and those destructions are the
 * only record of progress. When both markers at an index are gone, the index advances and phase 0
 * starts again.
 */
using UnityEngine;

public class aitiaodao : MonoBehaviour
{
    public GameObject nan1, nan2;
    /// <summary>
    /// Run-to points, shared by both characters; each one is indexed by that character's own
    /// counter.
    /// </summary>
    public GameObject[] qitiaodian;
    /// <summary>
    /// Take-off markers for nan1, one per index; each is destroyed once reached.
    /// </summary>
    public GameObject[] kongdaiji1;
    /// <summary>
    /// Landing markers for nan1, read only after the take-off marker at the same index is gone.
    /// </summary>
    public GameObject[] luodi1;
    public GameObject[] kongdaiji2;
    public GameObject[] luodi2;

    /// <summary>
    /// Gates the whole sequence; Start sets it, and holding O sets it again.
    /// </summary>
    public bool startpd;
    /// <summary>
    /// jindu is nan1's phase (0 run, 1 jump) and num is its index; both start at 0.
    /// </summary>
    private int jindu,num;
    private int jindu2, num2;
    public GameObject targetxj;

    // Use this for initialization
    void Start()
    {
        startpd = true;
        // Points targetxj at the first run-to point.
        targetxj.transform.LookAt(qitiaodian[0].transform);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.O))
            startpd = true;
        if (startpd == true)
        {
            //nan1
            if (jindu == 0)
            {
                // The agent is re-enabled and given the destination every frame of phase 0, since
                // phase 1 turns it off.
                nan1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                nan1.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(qitiaodian[num].transform.position);
                nan1.GetComponent<Animation>().CrossFade("run", 0.2f);
                // Arrival means within 1 unit of the point; the character then switches to idle
                // and moves to phase 1.
                if (Vector3.Distance(nan1.transform.position, qitiaodian[num].transform.position) < 1)
                {
                    nan1.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                    jindu = 1;
                }
            }
            else if (jindu == 1)
            {
                // The agent is off so that the direct position updates below are not fought by
                // navigation.
                nan1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                // Take-off starts only if no landing clip is playing.
                if (kongdaiji1[num] != null && nan1.GetComponent<Animation>().IsPlaying("jumpluodi") == false)//有空袋子
                {
                    nan1.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
                    // Lerp covers deltaTime * 5 of the remaining gap each frame, for example a
                    // tenth at 0.02 s frames, so 10 units shrink to 9 and then 8.1.
                    if (Vector3.Distance(nan1.transform.position, kongdaiji1[num].transform.position) > 1)
                    {
                        nan1.transform.LookAt(kongdaiji1[num].transform);
                        // Only the yaw is kept, so the character stays upright while facing a
                        // marker that sits higher or lower.
                        nan1.transform.eulerAngles = new Vector3(0, nan1.transform.eulerAngles.y, 0);
                        nan1.transform.position = Vector3.Lerp(nan1.transform.position, kongdaiji1[num].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        // Destroying the marker records progress: once it is gone, the comparison
                        // with null is true and the landing branch takes over.
                        Destroy(kongdaiji1[num]);
                    }
                }
                else if (kongdaiji1[num] == null && luodi1[num] != null)
                {
                    nan1.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
                    if (Vector3.Distance(nan1.transform.position, luodi1[num].transform.position) > 1)
                    {
                        nan1.transform.LookAt(luodi1[num].transform);
                        nan1.transform.eulerAngles = new Vector3(0, nan1.transform.eulerAngles.y, 0);
                        nan1.transform.position = Vector3.Lerp(nan1.transform.position, luodi1[num].transform.position, Time.deltaTime * 3);
                    }
                    else
                    {
                        Destroy(luodi1[num]);


                    }
                }
                // The index advances only after the landing clip ends and both markers are gone,
                // and never past the last take-off marker. At the last index the character stays
                // in phase 1 and does nothing more.
                if (nan1.GetComponent<Animation>().IsPlaying("jumpluodi") == false && kongdaiji1[num] == null && luodi1[num] == null && num < kongdaiji1.Length - 1)
                {
                    num++;
                    jindu = 0;
                }
            }
            //nan2
            if (jindu2 == 0)
            {
                // nan2 repeats the same steps with its own arrays and counters, the zhanlidaiji
                // idle clip and a landing factor of 5.
                nan2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                nan2.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(qitiaodian[num2].transform.position);
                nan2.GetComponent<Animation>().CrossFade("run", 0.2f);
                if (Vector3.Distance(nan2.transform.position, qitiaodian[num2].transform.position) < 1)
                {
                    nan2.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                    jindu2 = 1;
                }
            }
            else if (jindu2 == 1)
            {
                nan2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                if (kongdaiji2[num2] != null && nan2.GetComponent<Animation>().IsPlaying("jumpluodi") == false)//有空袋子
                {
                    nan2.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
                    if (Vector3.Distance(nan2.transform.position, kongdaiji2[num2].transform.position) > 1)
                    {
                        nan2.transform.LookAt(kongdaiji2[num2].transform);
                        nan2.transform.eulerAngles = new Vector3(0, nan2.transform.eulerAngles.y, 0);
                        nan2.transform.position = Vector3.Lerp(nan2.transform.position, kongdaiji2[num2].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        Destroy(kongdaiji2[num2]);
                    }
                }
                else if (kongdaiji2[num2] == null && luodi2[num2] != null)
                {
                    nan2.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
                    if (Vector3.Distance(nan2.transform.position, luodi2[num2].transform.position) > 1)
                    {
                        nan2.transform.LookAt(luodi2[num2].transform);
                        nan2.transform.eulerAngles = new Vector3(0, nan2.transform.eulerAngles.y, 0);
                        nan2.transform.position = Vector3.Lerp(nan2.transform.position, luodi2[num2].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        Destroy(luodi2[num2]);


                    }
                }
                // The same advance rule as for nan1, bounded by kongdaiji2's length.
                if (nan2.GetComponent<Animation>().IsPlaying("jumpluodi") == false && kongdaiji2[num2] == null && luodi2[num2] == null && num2 < kongdaiji2.Length - 1)
                {
                    num2++;
                    jindu2 = 0;
                }
            }

        }




    }



}
