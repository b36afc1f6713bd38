/*
 * Switches one monster each Update between patrolling while xunluopd is true and being engaged
 * while it is false. While patrolling it scans fj, keeps BTaldenixCaozuo and BTaldenixAnimation
 * off, and moves a NavMeshAgent along pos, or back to its spawn pose when pos is empty. While
 * engaged those components run and the agent is off. A target is noticed within 8.18 units inside
 * a 60-degree cone, or within 5 units from any side, and being hit also engages. Once the target
 * has spent more than 3.88 seconds beyond 15.8 units, the monster returns to patrol and
 * BTaldenixHit life is set from a table over zhuangtai.hard and zhonglei 1 to 3.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class xunluo_zhulin_BTaldenix : MonoBehaviour {
    /// <summary>
    /// Same behaviour as xunluo_zhulin, driven through BTaldenixCaozuo/BTaldenixAnimation/BTaldenixHit. It has a
    /// narrower cone, a longer sight range, a slower walk clip and its own life table.
    /// </summary>
    public GameObject[] fj;
    /// <summary>
    /// Patrol waypoints; an empty array makes the monster return to and idle at budongpos instead.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// True gives a looping route with no pause at each waypoint; false gives a back-and-forth
    /// route that pauses on arrival.
    /// </summary>
    public bool yizhizou;
    /// <summary>
    /// Current waypoint index; the patrol loop only acts where i equals num.
    /// </summary>
    private int num;
    /// <summary>
    /// Arrival mode: under 4 a putongdaiji pause, 4 to 6 a wunai pause, 7 and above an immediate
    /// step to the next waypoint.
    /// </summary>
    private int suiji;
    public bool xunluopd;
    /// <summary>
    /// Away timer while engaged; it rises while the target is beyond 15.8 units, drains while it is
    /// closer, and triggers disengagement above 3.88.
    /// </summary>
    private float tuolizhandoutime;
    /// <summary>
    /// Back-and-forth direction, true meaning num increases; it is set false at the last index and
    /// true at index 0.
    /// </summary>
    private bool fx = true;
    /// <summary>
    /// Spawn pose recorded in Start, used as the patrol goal when pos is empty.
    /// </summary>
    Vector3 budongpos, budongrot;
    // Use this for initialization
    void Start () {
        budongpos = gameObject.transform.position;
        budongrot = gameObject.transform.eulerAngles;
        // The integer Random.Range excludes 10, so the walk clip starts somewhere from 0.0 to 0.9
        // in steps of 0.1.
        gameObject.GetComponent<Animation>()["zoulu"].time = Random.Range(0, 10) * 0.1f;
    }
	
	// Update is called once per frame
	void Update () {
        if (xunluopd)
        {
            // The first active target in fj that qualifies is engaged and the loop breaks, so
            // array order decides between several candidates.
            for (int i = 0; i < fj.Length; i++)
            {
                if (fj[i] != null && fj[i].activeSelf)
                {
                    float a = Vector3.SqrMagnitude(fj[i].transform.position - gameObject.transform.position);
                    // Direction to the target; this local fx hides the bool field of the same name
                    // inside the loop.
                    Vector3 fx = fj[i].transform.position - transform.position;
                    // Inside 60 degrees of forward, or nearer than 5 units (25 squared), and then
                    // only if within 8.18 units; one 7 units ahead is engaged, one 7 units behind
                    // is not.
                    if (Vector3.Angle(fx, transform.forward) < 60 || a < 25)
                    {
                        if (a < 8.18f * 8.18f)
                        {
                            xunluopd = false;
                            // All three combat components get the same target, because the engaged
                            // branch reads BTaldenixCaozuo.target each frame.
                            gameObject.GetComponent<BTaldenixCaozuo>().target = fj[i].transform;
                            gameObject.GetComponent<BTaldenixAnimation>().target = fj[i].transform;
                            gameObject.GetComponent<BTaldenixHit>().nan1 = fj[i].transform;
                            break;
                        }
                    }
                }
            }
            // Taking a hit while patrolling engages even if no target was seen this frame, leaving
            // the combat targets at their previous values.
            if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit6 || gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<BTaldenixHit>().Houzihit3();
                    gameObject.GetComponent<BTaldenixHit>().z = 1.2f;
                }
                xunluopd = false;
            }
            // Runs on every patrolling frame, including the frame engagement begins; the engaged
            // branch turns these components back on the next frame.
            gameObject.GetComponent<BTaldenixCaozuo>().enabled = false;
            gameObject.GetComponent<BTaldenixAnimation>().enabled = false;
            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
            if (pos.Length != 0)
            {
                for (int i = 0; i < pos.Length; i++)
                {
                    if (num == i)
                    {
                        // Arrival radius is 2 units, compared as 4 squared.
                        if(Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 4)
                        {
                            if (suiji < 4)
                            {
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                // Once the clip is within 0.1 plus fps.ccyanchi of its end, num
                                // moves on and the next frame walks toward the new waypoint.
                                if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                {
                                    // Three waypoints give the order 0,1,2,1,0,1: reaching index 2
                                    // turns fx false and reaching index 0 turns it true.
                                    if (i == pos.Length - 1)
                                    {
                                        fx = false;
                                    }
                                    if (i == 0)
                                    {
                                        fx = true;
                                    }
                                    if (fx)
                                    {
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    }
                                    else
                                    {
                                        num -= 1;
                                    }
                                }
                            }else if(suiji >= 4 && suiji < 7)
                            {
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                                gameObject.GetComponent<Animation>()["wunai"].speed = 1f * zhuangtai.shijianzanting;
                                if (gameObject.GetComponent<Animation>()["wunai"].time > gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                                {
                                    if (i == pos.Length - 1)
                                    {
                                        fx = false;
                                    }
                                    if (i == 0)
                                    {
                                        fx = true;
                                    }
                                    if (fx)
                                    {
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    }
                                    else
                                    {
                                        num -= 1;
                                    }
                                }
                            }else
                            {
                                // The step happens on the first arrival frame, so the monster
                                // keeps moving without stopping.
                                if (!yizhizou)
                                {
                                    if (i == pos.Length - 1)
                                    {
                                        fx = false;
                                    }
                                    if (i == 0)
                                    {
                                        fx = true;
                                    }
                                    if (fx)
                                    {
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    }
                                    else
                                    {
                                        num -= 1;
                                    }
                                }
                                else {
                                    // Looping route: from the last index num wraps to 0, so three
                                    // waypoints run 0,1,2,0,1.
                                    if (i == pos.Length - 1)
                                    {
                                        num = 0;
                                    }
                                    else
                                    {
                                        num += 1;
                                    }
                                }
                            }
                        }else
                        {
                            // The agent is re-enabled and re-targeted at pos[num] every walking
                            // frame.
                            gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                            gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                            // The walk clip plays at 0.77 times the shared
                            // zhuangtai.shijianzanting factor and is rewound by hand once past its
                            // length.
                            gameObject.GetComponent<Animation>()["zoulu"].speed = 0.77f * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                            {
                                gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                            }
                            // The value that reaches arrival is 4 (the wunai pause) when yizhizou
                            // is false and 8 (no pause) when true.
                            if (!yizhizou)
                            {
                                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                                {
                                    suiji = 4;
                                }else if(zhuangtai.hard == 3 || zhuangtai.hard == 4)
                                {
                                    suiji = Random.Range(0, 7);
                                }else
                                {
                                    suiji = Random.Range(0, 10);
                                }
                                suiji = 4;
                            }else
                            {
                                suiji = 8;
                            }
                            // Rewinding the idle clip while walking means a putongdaiji pause
                            // starts from zero and does not end on the frame of arrival.
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
                }
            }else
            {
                // With no waypoints, within 1.58 units of budongpos the monster stands idle and
                // eases its rotation toward budongrot; farther away it walks back.
                if(Vector3.SqrMagnitude(gameObject.transform.position - budongpos)< 1.58f * 1.58f)
                {
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                    gameObject.transform.eulerAngles = Vector3.Lerp(gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2);
                    if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
                    {
                        gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                    }
                }else
                {
                    gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting;
                    gameObject.GetComponent<NavMeshAgent>().enabled = true;
                    gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                    gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                    gameObject.GetComponent<Animation>()["zoulu"].speed = 0.77f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                    {
                        gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                    }
                }
            }
            // Zeroed on every patrolling frame, so each engagement starts its away count fresh.
            tuolizhandoutime = 0;
        }else
        {
            // While engaged, the agent stays off and the BTaldenix components handle chasing and
            // animation.
            gameObject.GetComponent<BTaldenixCaozuo>().enabled = true;
            gameObject.GetComponent<BTaldenixAnimation>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;
            // Reads BTaldenixCaozuo.target, which must be set before this branch runs.
            if (Vector3.SqrMagnitude(gameObject.GetComponent<BTaldenixCaozuo>().target.position - gameObject.transform.position) > 15.8f * 15.8f)
            {
                // Past 25.8 units and not attacking, the timer is set to 8 and already exceeds
                // 3.88 after deltaTime is added, so disengagement happens at once; between 15.8
                // and 25.8 it takes about 3.88 seconds.
                if (Vector3.SqrMagnitude(gameObject.GetComponent<BTaldenixCaozuo>().target.position - gameObject.transform.position) > 25.8f * 25.8f && gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
                {
                    tuolizhandoutime = 8;
                }
                tuolizhandoutime += Time.deltaTime;
                if (tuolizhandoutime > 3.88f)
                {
                    xunluopd = true;
                    // The life reset covers zhonglei 1 to 3 only; other zhonglei values, and hard
                    // values outside 1 to 4 and 6, leave life unchanged.
                    if (zhuangtai.hard == 1)
                    {
                        if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 648;
                        }else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 576;
                        }else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 576;
                        }
                    }else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 720;
                        }
                        else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 640;
                        }
                        else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 640;
                        }
                    }else if(zhuangtai.hard == 6)
                    {
                        if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 864.00006f;
                        }
                        else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 768;
                        }
                        else if (gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<BTaldenixHit>().life = 768;
                        }
                    }
                }
            }else
            {
                // Inside 15.8 units the timer drains toward zero at one second per second, so time
                // spent close cancels time spent away.
                if (tuolizhandoutime > 0)
                {
                    tuolizhandoutime -= Time.deltaTime;
                }else
                {
                    tuolizhandoutime = 0;
                }
            }
        }
	}
}
