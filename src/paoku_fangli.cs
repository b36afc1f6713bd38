/*
 * Moves this NPC along the targetpos waypoints with a NavMeshAgent, but only while fj is close
 * enough. num indexes the current waypoint, and each frame only that entry is handled. Reaching a
 * non-final waypoint advances num, so the next pass of the loop heads for the following waypoint
 * in the same frame. At the final waypoint the agent is switched off and the idle daiji animation
 * plays.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class paoku_fangli : MonoBehaviour
{
  public GameObject fj;

  public GameObject[] targetpos;

  /// <summary>
  /// Index of the waypoint being chased; it only grows.
  /// </summary>
  private int num;

  private bool pdcc;

  private void Start()
  {
    if (this.fj == null)
    {
      this.fj = GameObject.Find("fj");
    }
  }

  private void Update()
  {
    // With an empty targetpos the loop does nothing.
    for (int i = 0; i < this.targetpos.Length; i++)
    {
      if (this.num != i)
      {
        continue;
      }

      // Within 2 units (squared 4) of a non-final waypoint, move on to the next.
      if (i < this.targetpos.Length - 1 && Vector3.SqrMagnitude(base.gameObject.transform.position - this.targetpos[i].transform.position) < 4f)
      {
        this.num++;
        continue;
      }

      float magnitude = Vector3.SqrMagnitude(this.fj.transform.position - base.gameObject.transform.position);
      // Following starts within 18 units (324) and stops beyond 28 (784); in between, the previous
      // choice stands.
      if (magnitude < 324f)
      {
        this.pdcc = true;
      }
      else if (magnitude > 784f)
      {
        this.pdcc = false;
      }

      if (i == this.targetpos.Length - 1 && Vector3.SqrMagnitude(base.gameObject.transform.position - this.targetpos[i].transform.position) < 4f)
      {
        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        base.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
        continue;
      }

      if (this.pdcc)
      {
        base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
        base.gameObject.GetComponent<NavMeshAgent>().SetDestination(this.targetpos[i].transform.position);
        // Speed eases toward 10 while fj is within 5 units, otherwise toward 8.
        if (magnitude < 25f)
        {
          base.gameObject.GetComponent<NavMeshAgent>().speed = Mathf.Lerp(base.gameObject.GetComponent<NavMeshAgent>().speed, 10f, Time.deltaTime);
        }
        else
        {
          base.gameObject.GetComponent<NavMeshAgent>().speed = Mathf.Lerp(base.gameObject.GetComponent<NavMeshAgent>().speed, 8f, Time.deltaTime);
        }

        base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
        base.gameObject.GetComponent<Animation>()["run"].speed = 1.3f;
      }
      else
      {
        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        base.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
      }
    }
  }
}
