/*
 * Switches one monster each Update between patrolling and being engaged, using xunluopd as the
 * switch. While patrolling it looks through fj for an active target close enough to notice. It
 * keeps TaldenixCaozuo and TaldenixAnimation turned off and moves a NavMeshAgent along the pos
 * waypoints, or back to the spawn pose recorded in Start when there are none. Seeing a target or
 * being hit clears xunluopd, and the engaged branch then turns those components back on and stops
 * the agent. tuolizhandoutime counts how long the target stays beyond 15.8 units; once it passes
 * 3.88 the monster goes back to patrolling and TaldenixHit life is reset from a table keyed by
 * zhuangtai.hard and zhonglei.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class xunluo_zhulin : MonoBehaviour {
    /// <summary>
    /// Engaged-state driver for one monster. While xunluopd is true it patrols and watches fj for a
    /// player. While false it hands control to TaldenixCaozuo/TaldenixAnimation and counts how long the
    /// target stays away.
    /// </summary>
    public GameObject[] fj;
    /// <summary>
    /// Waypoints walked while patrolling; when the array is empty the monster returns to its spawn
    /// point and idles there instead.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// When true, arrival sets suiji to 8 and the route loops from the last waypoint back to index
    /// 0 without pausing; when false the route goes back and forth.
    /// </summary>
    public bool yizhizou;
    /// <summary>
    /// Index into pos of the waypoint being walked to; the patrol loop below only acts on pos[num].
    /// </summary>
    private int num;
    /// <summary>
    /// Picks what happens on arrival: below 4 a slow putongdaiji pause, 4 to 6 a wunai pause, 7 or
    /// more an immediate step to the next waypoint.
    /// </summary>
    private int suiji;
    public bool xunluopd;
    /// <summary>
    /// Seconds the engaged target has spent beyond 15.8 units, drained while it is closer; above
    /// 3.88 the monster disengages, and it is held at 0 while patrolling.
    /// </summary>
    private float tuolizhandoutime;
    /// <summary>
    /// Direction along a back-and-forth route: true moves num up, false moves it down; it flips at
    /// index 0 and at the last index.
    /// </summary>
    private bool fx = true;
    /// <summary>
    /// Home position and Euler rotation, captured once in Start and used as the patrol goal when
    /// pos is empty.
    /// </summary>
    Vector3 budongpos, budongrot;
    // Use this for initialization
    void Start () {
        budongpos = gameObject.transform.position;
        budongrot = gameObject.transform.eulerAngles;
    }
	
	// Update is called once per frame
	void Update () {
        if (xunluopd)
        {
            // Targets are checked in array order and the break stops at the first match, so
            // earlier entries win when several qualify on the same frame.
            for (int i = 0; i < fj.Length; i++)
            {
                if (fj[i] != null && fj[i].activeSelf)
                {
                    // Squared distance, compared against squared thresholds so no square root is
                    // needed.
                    float a = Vector3.SqrMagnitude(fj[i].transform.position - gameObject.transform.position);
                    // This local fx is a direction vector and hides the bool field fx inside the
                    // loop body.
                    Vector3 fx = fj[i].transform.position - transform.position;
                    // A target qualifies only within 6.66 units, and then only if it is inside 70
                    // degrees of forward or nearer than 5 units (25 squared); one 6 units directly
                    // behind is ignored, one 4 units behind is engaged.
                    if (Vector3.Angle(fx, transform.forward) < 70 || a < 25)
                    {
                        if (a < 6.66f * 6.66f)
                        {
                            xunluopd = false;
                            // The target is handed to all three combat components at once, because
                            // the engaged branch reads TaldenixCaozuo.target every frame.
                            gameObject.GetComponent<TaldenixCaozuo>().target = fj[i].transform;
                            gameObject.GetComponent<TaldenixAnimation>().target = fj[i].transform;
                            gameObject.GetComponent<TaldenixHit>().nan1 = fj[i].transform;
                            break;
                        }
                    }
                }
            }
            // Being hit while patrolling engages even when nothing was seen this frame; the combat
            // targets keep whatever they were last set to.
            if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit6 || gameObject.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<TaldenixHit>().Houzihit3();
                    gameObject.GetComponent<TaldenixHit>().z = 1.2f;
                }
                xunluopd = false;
            }
            // These lines run on every patrolling frame, including the frame xunluopd was just
            // cleared, so the patrol movement below still runs once and the engaged branch turns
            // the components back on the next frame.
            gameObject.GetComponent<TaldenixCaozuo>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
            if (pos.Length != 0)
            {
                // Only i equal to num does anything; num stays in range because back-and-forth
                // steps reverse at both ends and the looping step wraps to 0.
                for (int i = 0; i < pos.Length; i++)
                {
                    if (num == i)
                    {
                        // Closer than 2 units (4 squared) counts as arrived at the waypoint.
                        if(Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 4)
                        {
                            if (suiji < 4)
                            {
                                // The agent is switched off for the pause so the monster stands
                                // still while the idle clip plays.
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                // The waypoint advances once the clip is within 0.1 plus
                                // fps.ccyanchi of its end; num then differs from i, so the next
                                // frame takes the walking branch toward the new waypoint.
                                if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                {
                                    // With three waypoints num runs 0,1,2,1,0,1 and so on: fx
                                    // turns false on reaching index 2 and true again on index 0,
                                    // and Mathf.Min keeps a one-waypoint route at 0.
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
                                // This case has no pause, so num advances on the first frame of
                                // arrival and the agent carries straight on to the next point.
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
                                    // Looping route: after the last waypoint num wraps to 0,
                                    // giving 0,1,2,0,1 for three waypoints.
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
                            // While walking, the agent is enabled and given pos[num] as its
                            // destination on every frame, with its speed scaled by
                            // zhuangtai.shijianzanting like every clip speed here.
                            gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                            gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                            gameObject.GetComponent<Animation>()["zoulu"].speed = 1f * zhuangtai.shijianzanting;
                            // zoulu is looped by hand, rewinding it once its time passes the clip
                            // length.
                            if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                            {
                                gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                            }
                            // suiji leaves this block as 4 when yizhizou is false, which selects
                            // the wunai pause, and as 8 when true, which selects the no-pause
                            // step.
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
                            // Rewinding putongdaiji while walking means the next putongdaiji pause
                            // starts from zero, so its end check does not fire on the first frame
                            // of arrival.
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
                }
            }else
            {
                // With no waypoints, the monster walks back to budongpos; within 1.58 units it
                // turns off the agent, idles and turns toward budongrot.
                if(Vector3.SqrMagnitude(gameObject.transform.position - budongpos)< 1.58f * 1.58f)
                {
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                    // Lerp by deltaTime times 2 covers a fraction of the remaining angle each
                    // frame, so the turn eases out as the facing nears budongrot.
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
                    gameObject.GetComponent<Animation>()["zoulu"].speed = 1f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                    {
                        gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                    }
                }
            }
            // Clearing the away timer on every patrolling frame means each engagement starts
            // counting from zero.
            tuolizhandoutime = 0;
        }else
        {
            // While engaged, the combat components drive movement and animation, so the agent is
            // kept off.
            gameObject.GetComponent<TaldenixCaozuo>().enabled = true;
            gameObject.GetComponent<TaldenixAnimation>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;
            // Reads TaldenixCaozuo.target, which must be set by now; the away timer only grows
            // while that target is beyond 15.8 units.
            if (Vector3.SqrMagnitude(gameObject.GetComponent<TaldenixCaozuo>().target.position - gameObject.transform.position) > 15.8f * 15.8f)
            {
                // Beyond 25.8 units and not mid-attack, the timer is set to 8, and with deltaTime
                // added it already exceeds 3.88, so the monster disengages this same frame;
                // between 15.8 and 25.8 it takes about 3.88 seconds of build-up.
                if (Vector3.SqrMagnitude(gameObject.GetComponent<TaldenixCaozuo>().target.position - gameObject.transform.position) > 25.8f * 25.8f && gameObject.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack)
                {
                    tuolizhandoutime = 8;
                }
                tuolizhandoutime += Time.deltaTime;
                if (tuolizhandoutime > 3.88f)
                {
                    xunluopd = true;
                    // On disengaging, life is reset by difficulty and zhonglei; a hard or zhonglei
                    // value not listed leaves life as it was.
                    if (zhuangtai.hard == 1)
                    {
                        if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 220;
                        }else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 175;
                        }else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 265;
                        }else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 328;
                        }
                    }else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 250;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 200;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 300;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 370;
                        }
                    }else if(zhuangtai.hard == 6)
                    {
                        if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 310;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 250.00002f;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 370.00003f;
                        }
                        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                        {
                            gameObject.GetComponent<TaldenixHit>().life = 454.00003f;
                        }
                    }
                }
            }else
            {
                // Within 15.8 units the timer drains at one second per second, so 2 seconds
                // outside followed by 2 seconds inside brings it back to zero.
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
