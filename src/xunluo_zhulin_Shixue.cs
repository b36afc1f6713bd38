/*
 * Drives a patrolling enemy that switches between a patrol mode and a combat mode, with the
 * xunluopd flag choosing which half of Update runs each frame. While patrolling it scans fj for a
 * target in sight, walks between the pos waypoints with a NavMeshAgent, or guards its spawn point
 * if there are none. It plays its own idle and walk clips and keeps ShixueCaozuo and
 * ShixueAnimation disabled. Spotting a target or being hit hands that target to ShixueCaozuo,
 * ShixueAnimation and ShixueHit. In combat it times how long the target stays far away, and after
 * enough time it returns to patrol with its life reset.
 */
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public partial class xunluo_zhulin_Shixue : MonoBehaviour
{
    /// <summary>
    /// Candidate targets checked every patrol frame; null or inactive entries are skipped, and the
    /// first one in array order that qualifies is taken.
    /// </summary>
    public GameObject[] fj;
    /// <summary>
    /// Patrol waypoints visited by index; an empty array makes the object guard the position it had
    /// in Start instead.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// When true, the waypoints are walked as a loop with no pause at each one; when false the walk
    /// goes back and forth.
    /// </summary>
    public bool yizhizou;

    /// <summary>
    /// Index of the waypoint currently being walked to or waited at; starts at 0 and stays within
    /// the bounds of pos.
    /// </summary>
    private int num;
    /// <summary>
    /// Chooses what happens on arrival: below 4 a slow idle, 4 to 6 a normal-speed idle, 7 and
    /// above moving on at once.
    /// </summary>
    private int suiji;
    public bool xunluopd;
    /// <summary>
    /// Seconds the target has spent out of range in combat; once past the limit the object returns
    /// to patrol.
    /// </summary>
    private float tuolizhandoutime;
    /// <summary>
    /// Back-and-forth direction along pos: true walks toward higher indices, false toward lower
    /// ones.
    /// </summary>
    private bool fx = true;
    /// <summary>
    /// Spawn position and rotation, stored in Start and used as the guard point when pos is empty.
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
            // A target is taken if it is inside a 60 degree cone ahead or closer than 6 units
            // (squared 36), and in both cases closer than 8.8 units (squared 77.44). For example,
            // one 5 units behind qualifies (25 < 36), but one 7 units behind does not.
            for (var i = 0; i < fj.Length; i++)
                if (fj[i] && fj[i].activeSelf)
                {
                    float juli = Vector3.SqrMagnitude(fj[i].transform.position -
                                                      gameObject.transform.position);
                    Vector3 fworld = fj[i].transform.position - transform.position;
                    if (Vector3.Angle(fworld, transform.forward) < 60 || juli < 36)
                        if (juli < 77.44f)
                        {
                            // Clearing xunluopd sends the next Update into the combat branch;
                            // break keeps only the first match.
                            xunluopd = false;
                            gameObject.GetComponent<ShixueCaozuo>().target = fj[i].transform;
                            gameObject.GetComponent<ShixueAnimation>().target = fj[i].transform;
                            gameObject.GetComponent<ShixueHit>().nan1 = fj[i].transform;
                            break;
                        }
                }

            // A hit while patrolling also starts combat, with whatever target the components
            // already hold. The rest of this branch still runs this frame, and the combat
            // components are turned back on next frame.
            if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<ShixueHit>().state == ShixueHit.Hero_Hit.hit6
                    || gameObject.GetComponent<ShixueHit>().state == ShixueHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<ShixueHit>().Houzihit3();
                }

                xunluopd = false;
            }

            // Turned off, and the state forced to idle, on every patrol frame so that only this
            // script drives Animation and the NavMeshAgent.
            gameObject.GetComponent<ShixueCaozuo>().enabled = false;
            gameObject.GetComponent<ShixueAnimation>().enabled = false;
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;

            if (pos.Length != 0)
            {
                // Only the index equal to num does any work. If num is moved forward inside the
                // body, the next pass of the loop matches it and starts walking to the new
                // waypoint in the same frame; a step backward is handled next frame.
                for (var i = 0; i < pos.Length; i++)
                    if (num == i)
                    {
                        // Counts as arrived within 2 units (squared distance 4).
                        if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 4)
                        {
                            if (suiji < 4)
                            {
                                // The agent is disabled so the object stands still while the idle
                                // clip plays at 0.4 × zhuangtai.shijianzanting.
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed =
                                    0.4f * zhuangtai.shijianzanting;

                                // The pause ends just before the idle clip finishes, 0.1 plus
                                // fps.ccyanchi seconds short of its length.
                                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                                    gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                {
                                    // Flips direction at either end: with 3 waypoints, num goes 0,
                                    // 1, 2, then 1, 0, then back up to 1.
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
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed =
                                    1.0f * zhuangtai.shijianzanting;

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
                            else
                            {
                                // No pause here, so num moves on in the very frame of arrival.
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
                                    // Loop mode wraps from the last waypoint to the first, for
                                    // example 2 to 0 with 3 waypoints.
                                    if (i == pos.Length - 1)
                                        num = 0;
                                    else
                                        num++;
                                }
                            }
                        }
                        else
                        {
                            // Not arrived yet: the agent is re-enabled and walks to the waypoint
                            // at 2.2 × zhuangtai.shijianzanting.
                            gameObject.GetComponent<NavMeshAgent>().speed = 2.2f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                            gameObject.GetComponent<Animation>().CrossFade("zouqian_walk", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian_walk"].speed = 1.0f * zhuangtai.shijianzanting;
                            // Rewinds the walk clip by hand once its time runs past its length.
                            if (gameObject.GetComponent<Animation>()["zouqian_walk"].time > gameObject.GetComponent<Animation>()["zouqian_walk"].length)
                                gameObject.GetComponent<Animation>()["zouqian_walk"].time = 0;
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
                                // Loop mode always takes the no-pause arrival branch.
                                suiji = 8;
                            }

                            // Rewinds the idle clip so that the pause at the next waypoint
                            // measures a full clip from zero.
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
            }
            else if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 2.4964f)
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                // Each Euler component moves deltaTime × 2 of the remaining way toward the spawn
                // rotation every frame.
                gameObject.transform.eulerAngles = Vector3.Lerp(
                    gameObject.transform.eulerAngles,
                    budongrot, Time.deltaTime * 2);
                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                    gameObject.GetComponent<Animation>()["putongdaiji"].length)
                    gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
            }
            else
            {
                // Too far from the spawn point: walk back to it.
                gameObject.GetComponent<NavMeshAgent>().speed = 2.2f * zhuangtai.shijianzanting;
                gameObject.GetComponent<NavMeshAgent>().enabled = true;
                gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                gameObject.GetComponent<Animation>().CrossFade("zouqian_walk", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian_walk"].speed = 1.0f * zhuangtai.shijianzanting;
                if (gameObject.GetComponent<Animation>()["zouqian_walk"].time > gameObject.GetComponent<Animation>()["zouqian_walk"].length)
                    gameObject.GetComponent<Animation>()["zouqian_walk"].time = 0;
            }

            // Kept at zero during patrol so every combat starts its disengage timer fresh.
            tuolizhandoutime = 0;
        }
        else
        {
            // Combat mode: the combat components take over, and the agent is switched off so that
            // it does not move the object.
            gameObject.GetComponent<ShixueCaozuo>().enabled = true;
            gameObject.GetComponent<ShixueAnimation>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;

            // Disengaging is only considered past 18 units (squared 324) and while life is above
            // zero.
            if (Vector3.SqrMagnitude(gameObject.GetComponent<ShixueCaozuo>().target.position -
                                     gameObject.transform.position) > 18f * 18f &&
                gameObject.GetComponent<ShixueHit>().life > 0)
            {
                // Past 35.8 units, when not attacking, the timer jumps to 8, already over 3.88, so
                // patrol resumes in this same frame.
                if (Vector3.SqrMagnitude(gameObject.GetComponent<ShixueCaozuo>().target.position -
                                         gameObject.transform.position) > 35.8f * 35.8f &&
                    gameObject.GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.attack)
                {
                    tuolizhandoutime = 8;
                }
                // Between 18 and 35.8 units the timer just adds real time: staying about 20 units
                // away for 3.88 seconds ends combat.
                tuolizhandoutime += Time.deltaTime;
                if (tuolizhandoutime > 3.88f)
                {
                    xunluopd = true;

                    // Life is refilled by zhonglei: 5 gives 3400 and 6 gives 5500; any other value
                    // leaves life unchanged.
                    if (gameObject.GetComponent<ShixueCaozuo>().zhonglei == 5)
                    {
                        gameObject.GetComponent<ShixueHit>().life = 3400f;
                    }
                    else  if (gameObject.GetComponent<ShixueCaozuo>().zhonglei == 6)
                    {
                        gameObject.GetComponent<ShixueHit>().life = 5500f;
                    }
                }
            }
            else
            {
                // Back within 18 units, the timer drains at the same rate. For example, 3 seconds
                // out and 1 second back leaves 2 seconds counted.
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
