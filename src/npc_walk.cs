/*
 * Walks an NPC with a NavMeshAgent around the pos waypoints in a loop, with idle pauses. While the
 * juqing object held by kandizi is active, the NPC stands in the daiji animation with its agent
 * off. Otherwise, reaching a waypoint advances num, which wraps to 0, and the 20-second clock
 * daijitime decides between walking and idling.
 */
using UnityEngine;

public class npc_walk : MonoBehaviour 
{
	public bool yizhirun;
	public GameObject[] pos;
	public string daiji;
	public string walk;
	private int num;
	private int daijisuiji;
	private float daijitime;
	public float julicc = 1f;
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
		
		// daijisuiji is how many seconds of each 20-second cycle are spent walking, from 14 to 17;
		// for example, 15 leaves 5 s idle unless yizhirun keeps the NPC walking. daijitime starts
		// anywhere from 0 to 19, so NPCs fall out of step with each other.
		daijisuiji = Random.Range(14,18);
		daijitime = Random.Range(0,20);
	}
	
	void Update () 
	{
		if(gameObject.GetComponent<kandizi>().juqing && gameObject.GetComponent<kandizi>().juqing.activeSelf)
		{
			gameObject.GetComponent<Animation>().CrossFade (daiji,0.2f);
			gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			return;
		}
		gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
		if(Vector3.SqrMagnitude(gameObject.transform.position - pos[num].transform.position) < julicc*julicc)
		{
			if(num <pos.Length - 1)
			{
				num ++;
			}
			else
			{
				num = 0;
			}
			gameObject.GetComponent<Animation>().CrossFade (daiji,0.2f);
		}
		else
		{
			daijitime += Time.deltaTime;
			if(daijitime > 20)
			{
				daijitime = 0;
			}
			if(daijitime < daijisuiji)
			{
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos[num].transform.position);
				gameObject.GetComponent<Animation>().CrossFade (walk,0.2f);
			}
			else
			{
				if(!yizhirun)
				{
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
					gameObject.GetComponent<Animation>().CrossFade (daiji,0.2f);
				}
				else
				{
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos[num].transform.position);
					gameObject.GetComponent<Animation>().CrossFade (walk,0.2f);
				}
			}
		}
	}
}
