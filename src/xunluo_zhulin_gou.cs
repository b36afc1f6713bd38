/*
 * Runs the same patrol-or-fight switch for an enemy driven by GouCaozuo, GouAnimation and GouHit,
 * chosen each frame by xunluopd. It detects targets in a wider cone, moves faster, and starts its
 * walk clip at a random offset. When it returns to patrol, its life is reset according to
 * zhuangtai.hard. Patrol mode owns the NavMeshAgent and the Animation clips, while combat mode
 * re-enables the Gou components and counts the time the target spends far away.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public partial class xunluo_zhulin_gou : MonoBehaviour
{
    /// <summary>
    /// Targets scanned in array order while patrolling; missing or inactive objects are ignored.
    /// </summary>
    public GameObject[] fj;
    /// <summary>
    /// Waypoints walked by index; when the array is empty the spawn point stored in Start is
    /// guarded instead.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// True makes the route a loop with no pauses; false makes it a back-and-forth walk with an
    /// idle at each waypoint.
    /// </summary>
    public bool yizhizou;

    /// <summary>
    /// Current waypoint index, kept within 0 to pos.Length - 1.
    /// </summary>
    private int num;
    /// <summary>
    /// Arrival choice: under 4 a slow idle, 4 to 6 a normal idle, 7 or more moving on with no idle.
    /// </summary>
    private int suiji;
    public bool xunluopd;
    /// <summary>
    /// Combat-side timer of how long the target has been out of range.
    /// </summary>
    private float tuolizhandoutime;
    /// <summary>
    /// Walk direction used when yizhizou is false.
    /// </summary>
    private bool fx = true;
    /// <summary>
    /// Home position and rotation, used only when pos is empty.
    /// </summary>
    Vector3 budongpos, budongrot;

    private void Start()
    {
        budongpos = gameObject.transform.position;
        budongrot = gameObject.transform.eulerAngles;
        // Random.Range(0, 10) yields 0 to 9, so the walk clip starts 0.0 to 0.9 seconds in, and
        // objects of this kind do not step in unison.
        gameObject.GetComponent<Animation>()["zouqian"].time = Random.Range(0, 10) * 0.1f;
    }

    private void Update()
    {
        if (xunluopd)
        {
            // Sight test: within a 70 degree cone or within 5 units (squared 25), and either way
            // within about 8.18 units (squared 66.91241). A target 4 units behind is caught; one 6
            // units behind is not.
            for (var i = 0; i < fj.Length; i++)
                if (fj[i] && fj[i].activeSelf)
                {
                    float juli = Vector3.SqrMagnitude(fj[i].transform.position -
                                                      gameObject.transform.position);
                    Vector3 fworld = fj[i].transform.position - transform.position;
                    if (Vector3.Angle(fworld, transform.forward) < 70 || juli < 25)
                        if (juli < 66.91241f)
                        {
                            // The one target found is written to all three combat components
                            // before combat starts on the next frame.
                            xunluopd = false;
                            gameObject.GetComponent<GouCaozuo>().target = fj[i].transform;
                            gameObject.GetComponent<GouAnimation>().target = fj[i].transform;
                            gameObject.GetComponent<GouHit>().nan1 = fj[i].transform;
                            break;
                        }
                }

            // Being hit while patrolling also ends patrol; on hit6 or hit7, Houzihit3 is called
            // and GouHit.z is set to 1.2.
            if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<GouHit>().state == GouHit.Hero_Hit.hit6
                    || gameObject.GetComponent<GouHit>().state == GouHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<GouHit>().Houzihit3();
                    gameObject.GetComponent<GouHit>().z = 1.2f;
                }

                xunluopd = false;
            }

            // These stay off for all of patrol, the frame of detection included, and are switched
            // back on by the combat branch.
            gameObject.GetComponent<GouCaozuo>().enabled = false;
            gameObject.GetComponent<GouAnimation>().enabled = false;
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;

            if (pos.Length != 0)
            {
                // Only the slot that matches num runs. Advancing num within it lets the following
                // iteration begin walking to the new waypoint immediately.
                for (var i = 0; i < pos.Length; i++)
                    if (num == i)
                    {
                        // Arrival radius is 2 units.
                        if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 4)
                        {
                            if (suiji < 4)
                            {
                                // Standing still with the agent off while the idle clip plays at
                                // 0.4 speed.
                                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;

                                // Moves on once the idle time passes its length minus 0.1 minus
                                // fps.ccyanchi.
                                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                                    gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                {
                                    // At index pos.Length - 1 the walk turns back, and at 0 it
                                    // turns forward. Mathf.Min keeps the forward step from passing
                                    // the last index.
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
                                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 1.0f * zhuangtai.shijianzanting;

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
                                // Back-and-forth or looping advance, with no waiting in this case.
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
                                    // Wraps from the last waypoint back to 0.
                                    if (i == pos.Length - 1)
                                        num = 0;
                                    else
                                        num++;
                                }
                            }
                        }
                        else
                        {
                            // The agent walks at 7 × zhuangtai.shijianzanting, faster than the
                            // other patrol scripts shown.
                            gameObject.GetComponent<NavMeshAgent>().speed = 7f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                            gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                            // Loops the walk clip manually once its time exceeds its length.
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
                                // With yizhizou the arrival branch is always the immediate one.
                                suiji = 8;
                            }

                            // Sets the idle clip back to zero while walking, so that the next
                            // pause starts from the clip's beginning.
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
            }
            else if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 2.4964f)
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                // The rotation eases toward the stored spawn rotation, component by component, at
                // deltaTime × 2 per frame.
                gameObject.transform.eulerAngles = Vector3.Lerp(
                    gameObject.transform.eulerAngles,
                    budongrot, Time.deltaTime * 2);
                if (gameObject.GetComponent<Animation>()["putongdaiji"].time >
                    gameObject.GetComponent<Animation>()["putongdaiji"].length)
                    gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
            }
            else
            {
                // Outside the home radius the agent walks back to the spawn point.
                gameObject.GetComponent<NavMeshAgent>().speed = 7f * zhuangtai.shijianzanting;
                gameObject.GetComponent<NavMeshAgent>().enabled = true;
                gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
            }

            // Reset on every patrol frame.
            tuolizhandoutime = 0;
        }
        else
        {
            // In combat the agent is off, and GouCaozuo and GouAnimation are active again.
            gameObject.GetComponent<GouCaozuo>().enabled = true;
            gameObject.GetComponent<GouAnimation>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;

            // The disengage timer runs only while the target is over 18 units away; here there is
            // no life check.
            if (Vector3.SqrMagnitude(gameObject.GetComponent<GouCaozuo>().target.position -
                                     gameObject.transform.position) > 18f * 18f)
            {
                // Past 25.8 units, when not attacking, the timer is forced to 8, so combat ends in
                // this frame.
                if (Vector3.SqrMagnitude(gameObject.GetComponent<GouCaozuo>().target.position -
                                         gameObject.transform.position) > 25.8f * 25.8f &&
                    gameObject.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
                {
                    tuolizhandoutime = 8;
                }

                // Otherwise the timer grows by frame time, and combat ends after more than 3.88
                // seconds.
                tuolizhandoutime += Time.deltaTime;
                if (tuolizhandoutime > 3.88f)
                {
                    xunluopd = true;


                    // Life on return depends on zhuangtai.hard: 1 gives 90, 2 to 4 give 100, 6
                    // gives 120.00001; other values keep the current life.
                    if (zhuangtai.hard == 1)
                    {
                        gameObject.GetComponent<GouHit>().life = 90f;
                    }
                    else if (zhuangtai.hard == 2 ||zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        gameObject.GetComponent<GouHit>().life = 100f;
                    }
                    else  if (zhuangtai.hard == 6)
                    {
                        gameObject.GetComponent<GouHit>().life = 120.00001f;
                    }
                }
            }
            else
            {
                // Inside 18 units the timer counts down toward zero and is held there.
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
