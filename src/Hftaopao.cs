/*
 * Moves hf through the pos waypoints in order, then ends the sequence. While hf is short of the
 * current waypoint, its own scripts are turned off and a NavMeshAgent steers it there with a
 * looping run animation; arriving advances num. Reaching the last waypoint destroys hf, writes
 * reset values to fj and zhuangtai, and shuts this object off.
 */
using UnityEngine;

public class Hftaopao : MonoBehaviour {
    public GameObject  hf;
    public GameObject[] pos;
    public GameObject kongqiqiang1;
    public GameObject kongqiqiang2;
    public GameObject fj;
    public GameObject menpengzhuang;
    /// <summary>
    /// Index into pos of the waypoint currently being approached; it starts at 0 and only grows
    /// until the final reset.
    /// </summary>
    int num;
	// Use this for initialization
	void Start () {
        kongqiqiang1.SetActive(false);
        kongqiqiang2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

        for (int i=0;i< pos.Length;i++)
        {
            
            if (num == i)
            {
                
                // A squared distance under 4 means within 2 units. Because num++ is seen by the
                // next pass of the loop, arriving at one waypoint can start the following one in
                // the same frame.
                if (Vector3.SqrMagnitude(hf.transform.position - pos[i].transform.position)<4)
                {
                    if (i== pos.Length-1)
                    {
                        num = 0;
                        Destroy(hf);
                        fj.GetComponent<caozuo_nan1>().xuanyuntime = 0;
                        zhuangtai.life_nan1 = 100;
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
                    hf.GetComponent<HfCaozuo>().enabled = false;
                    hf.GetComponent<HfAnimation>().enabled = false;
                    hf.GetComponent<HfAttack>().enabled = false;
                    hf.GetComponent<HfHit>().enabled = false;
                    // The speed is re-applied every frame while travelling, so a change to
                    // zhuangtai.shijianzanting takes effect at once; 8 * 1.15 gives 9.2 times that
                    // factor.
                    hf.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 8*zhuangtai.shijianzanting * 1.15f;
                    hf.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                    hf.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos[i].transform.position);
                    hf.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
                    hf.GetComponent<Animation>()["chongfeng"].speed = 1 * zhuangtai.shijianzanting * 1;
                    // Wraps the clip back to its start once it runs past its length, which keeps
                    // the run looping.
                    if (hf.GetComponent<Animation>()["chongfeng"].time>hf.GetComponent<Animation>()["chongfeng"].length)
                    {
                        hf.GetComponent<Animation>()["chongfeng"].time = 0;
                    }
                }
                
            }
            }
	}
}
