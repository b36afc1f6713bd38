/*
 * Drives three characters, nan1, nan2 and nv2, through a chain of jump points without pathfinding;
 * each has its own phase and index. Phase 0 keeps the NavMeshAgent off, faces the current point in
 * qitiaodian and moves straight toward it. Phase 1 eases the character onto the take-off marker,
 * then onto the landing marker, and destroys each marker on arrival. Those destructions are the
 * only progress record. When both markers at an index are gone, the index advances and the
 * character runs again.
 */
using UnityEngine;

public class aitiaodao_wuxunlu : MonoBehaviour
{
    public GameObject nan1, nan2, nv2;
    /// <summary>
    /// Run-to points, shared by all three characters; each character indexes them with its own
    /// counter.
    /// </summary>
    public GameObject[] qitiaodian;
    /// <summary>
    /// Per-index take-off markers for nan1; kongdaiji2 and kongdaiji3 serve nan2 and nv2.
    /// </summary>
    public GameObject[] kongdaiji1;
    /// <summary>
    /// Per-index landing markers for nan1, used only after the take-off marker at the same index
    /// has been destroyed.
    /// </summary>
    public GameObject[] luodi1;
    public GameObject[] kongdaiji2;
    public GameObject[] luodi2;
    public GameObject[] kongdaiji3;
    public GameObject[] luodi3;

    /// <summary>
    /// Gates the whole sequence; Start sets it, and holding O sets it again.
    /// </summary>
    public bool startpd;
    /// <summary>
    /// Phase (0 run, 1 jump) and index pairs, one pair per character; all start at 0.
    /// </summary>
    private int jindu, num;
    private int jindu2, num2;
    private int jindu3, num3;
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
                // The agent is kept off so that it cannot move the character while the transform
                // is driven directly.
                nan1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                // This LookAt keeps pitch, so the forward move below also closes any height gap to
                // the point.
                nan1.transform.LookAt(qitiaodian[num].transform);
                // Moves 10 units per second along the facing; at 60 frames per second each step is
                // about 0.17 units, well under the 1-unit arrival radius, so the point is not
                // stepped past.
                nan1.transform.Translate(new Vector3(0,0, Time.deltaTime * 10));
                nan1.GetComponent<Animation>().CrossFade("run", 0.2f);
                // Within 1 unit the character idles and moves to phase 1.
                if (Vector3.Distance(nan1.transform.position, qitiaodian[num].transform.position) < 1)
                {
                    nan1.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                    jindu = 1;
                }
            }
            else if (jindu == 1)
            {
                nan1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                // Take-off starts only if no landing clip is playing, so a new jump does not cut
                // into the previous landing.
                if (kongdaiji1[num] != null && nan1.GetComponent<Animation>().IsPlaying("jumpluodi") == false)//有空袋子
                {
                    nan1.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
                    // Lerp closes deltaTime * 5 of the remaining gap each frame, for example 10%
                    // at 0.02 s frames, which slows the approach as the gap shrinks.
                    if (Vector3.Distance(nan1.transform.position, kongdaiji1[num].transform.position) > 1)
                    {
                        nan1.transform.LookAt(kongdaiji1[num].transform);
                        // Only the yaw is kept, so the character stays upright however high the
                        // marker sits.
                        nan1.transform.eulerAngles = new Vector3(0, nan1.transform.eulerAngles.y, 0);
                        nan1.transform.position = Vector3.Lerp(nan1.transform.position, kongdaiji1[num].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        // Destroying the marker records progress; after this frame it compares
                        // equal to null and the landing branch runs.
                        Destroy(kongdaiji1[num]);
                    }
                }
                else if (kongdaiji1[num] == null && luodi1[num] != null)
                {
                    // The landing approach uses a factor of 3, slower than take-off.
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
                // The index advances after the landing clip ends and both markers are gone. It
                // stops at the last take-off index, where the character then idles in phase 1.
                if (nan1.GetComponent<Animation>().IsPlaying("jumpluodi") == false && kongdaiji1[num] == null && luodi1[num] == null && num < kongdaiji1.Length - 1)
                {
                    num++;
                    jindu = 0;
                }
            }
            //nan2
            if (jindu2 == 0)
            {
                // nan2 follows the same steps with its own counters, the zhanlidaiji idle clip and
                // a landing factor of 5.
                nan2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                nan2.transform.LookAt(qitiaodian[num2].transform);
                // Same 10 units per second straight-line run as nan1.
                nan2.transform.Translate(new Vector3(0, 0,  Time.deltaTime * 10));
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
                // Advance rule for nan2, bounded by kongdaiji2's length.
                if (nan2.GetComponent<Animation>().IsPlaying("jumpluodi") == false && kongdaiji2[num2] == null && luodi2[num2] == null && num2 < kongdaiji2.Length - 1)
                {
                    num2++;
                    jindu2 = 0;
                }
            }
            //nv2
            if (jindu3 == 0)
            {
                // nv2 runs at 8 units per second and uses the putongdaiji idle clip, with its own
                // arrays kongdaiji3 and luodi3.
                nv2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                nv2.transform.LookAt(qitiaodian[num3].transform);
                nv2.transform.Translate(new Vector3(0,0, Time.deltaTime * 8));
                nv2.GetComponent<Animation>().CrossFade("run", 0.2f);
                if (Vector3.Distance(nv2.transform.position, qitiaodian[num3].transform.position) < 1)
                {
                    nv2.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    jindu3 = 1;
                }
            }
            else if (jindu3 == 1)
            {
                nv2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                // Same take-off guard and 5-per-second easing as the other two characters.
                if (kongdaiji3[num3] != null && nv2.GetComponent<Animation>().IsPlaying("jumpluodi") == false)//有空袋子
                {
                    nv2.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
                    if (Vector3.Distance(nv2.transform.position, kongdaiji3[num3].transform.position) > 1)
                    {
                        nv2.transform.LookAt(kongdaiji3[num3].transform);
                        nv2.transform.eulerAngles = new Vector3(0, nv2.transform.eulerAngles.y, 0);
                        nv2.transform.position = Vector3.Lerp(nv2.transform.position, kongdaiji3[num3].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        Destroy(kongdaiji3[num3]);
                    }
                }
                else if (kongdaiji3[num3] == null && luodi3[num3] != null)
                {
                    // nv2 lands with factor 5, like nan2, rather than nan1's 3.
                    nv2.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
                    if (Vector3.Distance(nv2.transform.position, luodi3[num3].transform.position) > 1)
                    {
                        nv2.transform.LookAt(luodi3[num3].transform);
                        nv2.transform.eulerAngles = new Vector3(0, nv2.transform.eulerAngles.y, 0);
                        nv2.transform.position = Vector3.Lerp(nv2.transform.position, luodi3[num3].transform.position, Time.deltaTime * 5);
                    }
                    else
                    {
                        Destroy(luodi3[num3]);


                    }
                }
                // Advance rule for nv2, bounded by kongdaiji3's length.
                if (nv2.GetComponent<Animation>().IsPlaying("jumpluodi") == false && kongdaiji3[num3] == null && luodi3[num3] == null && num3 < kongdaiji3.Length - 1)
                {
                    num3++;
                    jindu3 = 0;
                }
            }

        }




    }



}
