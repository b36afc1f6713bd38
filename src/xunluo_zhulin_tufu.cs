/*
 * Runs the patrol-or-fight loop for an enemy driven by TufuCaozuo, TufuAnimation and TufuHit, and
 * xunluopd decides which mode runs each frame. When patrolling, it spots targets listed in fj and
 * moves along pos or around its spawn point with a NavMeshAgent. For the medium arrival roll it
 * plays a "wunai" clip instead of idling. In combat it measures how long the target is out of
 * reach, and after 3.58 seconds it resumes patrol, restoring life by zhuangtai.hard.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public partial class xunluo_zhulin_tufu : MonoBehaviour
{
    /// <summary>
    /// Possible targets, tested in order; a null or inactive object is passed over.
    /// </summary>
    public GameObject[] fj;
    /// <summary>
    /// Patrol route; leaving it empty makes the object hold its spawn point.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Selects a looping route with no stops instead of a back-and-forth one.
    /// </summary>
    public bool yizhizou;

    /// <summary>
    /// Index into pos of the active waypoint.
    /// </summary>
    private int num;
    /// <summary>
    /// Arrival roll: 0 to 3 slow idle, 4 to 6 the "wunai" clip, 7 and up no stop.
    /// </summary>
    private int suiji;
    public bool xunluopd;
    /// <summary>
    /// Time counted toward leaving combat.
    /// </summary>
    private float tuolizhandoutime;
    /// <summary>
    /// Direction of travel along the route when not looping.
    /// </summary>
    private bool fx = true;
    /// <summary>
    /// Captured once in Start as the guard position and facing.
    /// </summary>
    Vector3 budongpos, budongrot;

    private void Start()
    {
        budongpos = gameObject.transform.position;
        budongrot = gameObject.transform.eulerAngles;
    }

    private void Update()
    {
        if (xunluopd)
        {
            for (var i = 0; i < fj.Length; i++)
                if (fj[i] && fj[i].activeSelf)
                {
                    float juli = Vector3.SqrMagnitude(fj[i].transform.position -
                                                      gameObject.transform.position);
                    Vector3 fworld = fj[i].transform.position - transform.position;
                    // Seen if within 60 degrees of forward or within 5 units (squared 25), capped
                    // at 8.8 units (squared 77.44) in both cases.
                    if (Vector3.Angle(fworld, transform.forward) < 60 || juli < 25)
                        if (juli < 77.44f)
                        {
                            // Combat starts on the next frame with this target set on all three
                            // components; later entries in fj are not checked.
                            xunluopd = false;
                            gameObject.GetComponent<TufuCaozuo>().target = fj[i].transform;
                            gameObject.GetComponent<TufuAnimation>().target = fj[i].transform;
                            gameObject.GetComponent<TufuHit>().nan1 = fj[i].transform;
                            break;
                        }
                }

            // A hit also starts combat; for hit6 or hit7, Houzihit3 runs and TufuHit.z becomes
            // 1.2.
            if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit6
                    || gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<TufuHit>().Houzihit3();
                    gameObject.GetComponent<TufuHit>().z = 1.2f;
                }

                xunluopd = false;
            }

            // Disabled for every patrol frame, with the animation state held at idle.
            gameObject.GetComponent<TufuCaozuo>().enabled = false;
            gameObject.GetComponent<TufuAnimation>().enabled = false;
            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;

            if (pos.Length != 0)
            {
                // The loop body fires only for i equal to num; a forward step in num is taken up
                // by the next iteration in the same frame.
                for (var i = 0; i < pos.Length; i++)
                    if (num == i)
                    {
                        // Within 2 units of the waypoint counts as reached.
                        if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 4)
                        {
                            if (suiji < 4)
                            {
                                // Slow stop: agent off, idle clip at 0.4 speed until just before
                                // its end.
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed =
                                    0.4f * zhuangtai.shijianzanting;

                                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                                    gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                {
                                    if (i == pos.Length - 1)
                                        fx = false;
                                    if (i == 0)
                                        fx = true;
                                    if (fx)
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    else
                                        num--;
                                }
                            }
                            else if (suiji >= 4 && suiji < 7)
                            {
                                // Medium roll: agent off while "wunai" plays at normal speed,
                                // ending 0.1 plus fps.ccyanchi before its length.
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                                gameObject.GetComponent<Animation>()["wunai"].speed = 1.0f * zhuangtai.shijianzanting;
                                if (gameObject.GetComponent<Animation>()["wunai"].time >
                                    gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                                {
                                    // Same end-of-route turn as the other branches: flip at either
                                    // end, and Mathf.Min caps the forward step.
                                    if (i == pos.Length - 1)
                                        fx = false;
                                    if (i == 0)
                                        fx = true;
                                    if (fx)
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    else
                                        num--;
                                }
                            }
                            else
                            {
                                // Immediate advance on arrival, either back and forth or in a
                                // loop.
                                if (!yizhizou)
                                {
                                    if (i == pos.Length - 1)
                                        fx = false;
                                    if (i == 0)
                                        fx = true;
                                    if (fx)
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    else
                                        num--;
                                }
                                else
                                {
                                    // Looping route returns to waypoint 0 after the last one.
                                    if (i == pos.Length - 1)
                                        num = 0;
                                    else
                                        num++;
                                }
                            }
                        }
                        else
                        {
                            // Walk speed toward the waypoint is 2 × zhuangtai.shijianzanting.
                            gameObject.GetComponent<NavMeshAgent>().speed = 2f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                            gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                            // Walk clip time is wrapped to 0 once it passes the clip length.
                            if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                                gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                            if (!yizhizou)
                            {
                                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                                    suiji = 4;
                                else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                                    suiji = Random.Range(0, 7);
                                else
                                    suiji = Random.Range(0, 10);
                                suiji = 4;
                            }
                            else
                            {
                                // Loop mode picks the no-stop branch for every waypoint.
                                suiji = 8;
                            }

                            // Idle clip rewound during the walk so that a later slow stop times a
                            // whole clip.
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
            }
            else if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 2.4964f)
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                // Turns gradually back to the spawn facing, each Euler component by deltaTime × 2
                // of the gap per frame.
                gameObject.transform.eulerAngles = Vector3.Lerp(
                    gameObject.transform.eulerAngles,
                    budongrot, Time.deltaTime * 2);
                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                    gameObject.GetComponent<Animation>()["putongdaiji"].length)
                    gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
            }
            else
            {
                // Walks back to the spawn point when it has drifted away.
                gameObject.GetComponent<NavMeshAgent>().speed = 2f * zhuangtai.shijianzanting;
                gameObject.GetComponent<NavMeshAgent>().enabled = true;
                gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
            }

            // Cleared during patrol so that the next combat begins counting from zero.
            tuolizhandoutime = 0;
        }
        else
        {
            // Combat mode hands control to TufuCaozuo and TufuAnimation and stops the agent.
            gameObject.GetComponent<TufuCaozuo>().enabled = true;
            gameObject.GetComponent<TufuAnimation>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;

            // Timing starts only beyond 18 units from the target.
            if (Vector3.SqrMagnitude(gameObject.GetComponent<TufuCaozuo>().target.position -
                                     gameObject.transform.position) > 18f * 18f)
            {
                // Beyond 35.8 units, when not attacking, the timer becomes 8 and patrol resumes at
                // once.
                if (Vector3.SqrMagnitude(gameObject.GetComponent<TufuCaozuo>().target.position -
                                         gameObject.transform.position) > 35.8f * 35.8f &&
                    gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack)
                {
                    tuolizhandoutime = 8;
                }

                tuolizhandoutime += Time.deltaTime;
                // The limit here is 3.58 seconds: a target kept 25 units away ends combat after
                // just over 3.58 seconds.
                if (tuolizhandoutime > 3.58f)
                {
                    xunluopd = true;

                    // Life by zhuangtai.hard: 1 gives 1692, 2 to 4 give 1880, 6 gives 2256; other
                    // values leave it as is.
                    if (zhuangtai.hard == 1)
                    {
                        gameObject.GetComponent<TufuHit>().life = 1692f;
                    }
                    else if (zhuangtai.hard == 2 ||zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        gameObject.GetComponent<TufuHit>().life = 1880f;
                    }
                    else  if (zhuangtai.hard == 6)
                    {
                        gameObject.GetComponent<TufuHit>().life = 2256f;
                    }
                }
            }
            else
            {
                // Target back within range: the timer decays by frame time and stops at zero.
                if (tuolizhandoutime > 0)
                {
                    tuolizhandoutime -= Time.deltaTime;
                }
                else
                {
                    tuolizhandoutime = 0;
                }
            }
        }
    }
}
