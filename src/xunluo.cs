/*
 * Runs one guard that patrols and reacts to being spotted through the two shiye objects, whose
 * jingtitime and faxian values this script reads and writes. Each Update first checks for an
 * alert, which is a jingtitime above 10, or suspicion, which is a value above 2. Either one
 * returns early, so only frames that pass both checks run the patrol. Patrol takes one of three
 * forms: a pos1 to pos2 loop, standing at pos1 when toulan is set, or a one-way walk along pos
 * when gongzi is set. faxianyihou and faxiantime time the alert and the quiet window that follows
 * it.
 */
using UnityEngine;

public partial class xunluo : MonoBehaviour 
{
	public GameObject targetxj;
	public GameObject pos1;
	public GameObject pos2;
	private int num;
	public GameObject shiye1;
	public GameObject shiye2;
	public GameObject fanhuihei;
	public GameObject ei;
	/// <summary>
	/// Set to 1 after the guard turns toward targetxj during a sighting, so it turns only once;
	/// cleared on each frame that reaches the patrol code.
	/// </summary>
	private int numpd;
	private float faxiantime;
	/// <summary>
	/// Set once the ei sound and gantanhao have fired for the current sighting; cleared together
	/// with numpd.
	/// </summary>
	private int eipd;
	private float eitimie;
	public bool toulan;
	public GameObject nv2;
	/// <summary>
	/// Seconds since fanhuihei was last shown during an alert; it starts at 0, so the same 1 to 3 s
	/// window also applies after the object loads.
	/// </summary>
	private float faxianyihou;
	private float attacktime;
	public bool gongzi;
	public GameObject[] pos;
	public int numgongzi;
	private int daijisuiji;
	private float daijitime;
	public GameObject gantanhao;
	private float timerot;
	/// <summary>
	/// Rotation at Start, restored while the toulan guard stands at pos1.
	/// </summary>
	Vector3 rot;
	void Start () 
	{
		daijisuiji = Random.Range(14,18);
		// daijitime starts at 0 to 19 and daijisuiji is 14 to 17; the gongzi route compares them.
		daijitime = Random.Range(0,20);
		
		rot = transform.eulerAngles;
	}
	
	void Update () 
	{
		faxianyihou += Time.deltaTime;
		// While qy is in its shengzi_genjin attack, both views are zeroed every frame, so that
		// state cannot build up alertness.
		if(nv2.name == "qy" && nv2.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin)
		{
			shiye1.GetComponent<shiye>().jingtitime = 0;
			shiye2.GetComponent<shiye>().jingtitime = 0;
		}
		// Detection runs only outside the 1 to 3 s window. A value of exactly 1 or 3 matches
		// neither branch and goes straight to the patrol.
		if(faxianyihou > 3 || faxianyihou < 1)
		{
			// Within 18 units, attacks by the player character raise attacktime. qy counts real
			// time while fj counts five times faster, so crossing 0.3 takes 0.3 s for qy and 0.06
			// s for fj. Any other state resets it to 0.
			if(Vector3.Distance(gameObject.transform.position,targetxj.transform.position) < 18)
			{
				if(nv2.name == "qy")
				{
					if(nv2.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && 
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.shengzi_genjin &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.shengzi &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.shengzi_kong &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.jianshi1 &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.jianshi2 &&
					   nv2.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.jianshi3)
					{
						attacktime += Time.deltaTime;
					}
					else
					{
						attacktime = 0;
					}
				}
				else if(nv2.name == "fj")
				{
					if(nv2.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack 
					 && nv2.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss&&
					   nv2.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss)
					{
						attacktime += Time.deltaTime*5;
					}
					else
					{
						attacktime = 0;
					}
				}
				if(attacktime > 0.3f)
				{
					// 11 is above the alert threshold of 10 checked below, so a long enough attack
					// alerts the guard at once through shiye1.
					shiye1.GetComponent<shiye>().jingtitime = 11;
				}
			}
			// After more than 2 s of alert, both views are shown again and cleared, which ends the
			// chase.
			if(faxiantime > 2)
			{
				fanhuihei.SetActive(false);
				shiye1.SetActive(true);
				shiye2.SetActive(true);
				shiye1.GetComponent<shiye>().jingtitime = 0;
				shiye2.GetComponent<shiye>().jingtitime = 0;
				faxiantime = 0;
			}
			// Alerted when either view is above 10. The guard starts its own sound if it is not
			// already playing, hides both views, and chases targetxj at agent speed 4 until within
			// 3 units, then waits idle with the agent off.
			if(shiye1.GetComponent<shiye>().jingtitime > 10 || shiye2.GetComponent<shiye>().jingtitime > 10)
			{
				if(!gameObject.GetComponent<AudioSource>().isPlaying)
				{
					if(gameObject.name != "gongzi")
					{
						gantanhao.SetActive(false);
					}
					gameObject.GetComponent<AudioSource>().Play();
				}
				shiye1.SetActive(false);
				shiye2.SetActive(false);
				if(Vector3.Distance(gameObject.transform.position,targetxj.transform.position) > 3)
				{
					gameObject.GetComponent<Animation>().CrossFade ("zouqian",0.2f);
					gameObject.GetComponent<Animation>()["zouqian"].speed = 2f;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(targetxj.transform.position);
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4;
				}
				else
				{
					gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				}
				
				// 0.6 s into the alert, fanhuihei is shown and faxianyihou is reset to 0. About a
				// second later the window branch below starts zeroing both views and hides
				// fanhuihei again.
				if(!fanhuihei.activeSelf && faxiantime > 0.6f)
				{
					faxianyihou = 0;
					fanhuihei.SetActive(true);
				}
				faxiantime += Time.deltaTime;
				// Returning skips the patrol code and the per-sighting flag resets at its end.
				return;
			}
			eitimie += Time.deltaTime;
			// Suspicious when shiye1 is above 2, with shiye2 checked the same way next. The guard
			// halts and turns once toward targetxj, flattened to yaw only. The ei sound and
			// gantanhao fire once per sighting and at least 2 s apart, timed by eitimie.
			if(shiye1.GetComponent<shiye>().jingtitime > 2)
			{
				if(eipd == 0 && eitimie > 2)
				{
					eitimie = 0;
					ei.GetComponent<AudioSource>().Play();
					gantanhao.SetActive(true);
					eipd = 1;
				}
				
				gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				if(numpd == 0)
				{
					numpd = 1;
					gameObject.transform.LookAt(targetxj.transform);
					gameObject.transform.eulerAngles = new Vector3(0,gameObject.transform.eulerAngles.y,0);
				}
				return;
			}
			else if(shiye2.GetComponent<shiye>().jingtitime > 2)
			{
				if(eipd == 0 && eitimie > 2)
				{
					eitimie = 0;
					ei.GetComponent<AudioSource>().Play();
					gantanhao.SetActive(true);
					eipd = 1;
				}
				
				gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				if(numpd == 0)
				{
					numpd = 1;
					gameObject.transform.LookAt(targetxj.transform);
					gameObject.transform.eulerAngles = new Vector3(0,gameObject.transform.eulerAngles.y,0);
				}
				return;
			}
		}
		else if(faxianyihou < 3 && faxianyihou > 1)
		{
			shiye1.GetComponent<shiye>().jingtitime = 0;
			shiye2.GetComponent<shiye>().jingtitime = 0;
			fanhuihei.SetActive(false);
			shiye1.SetActive(true);
			shiye2.SetActive(true);
			shiye1.GetComponent<shiye>().jingtitime = 0;
			shiye2.GetComponent<shiye>().jingtitime = 0;
			faxiantime = 0;
		}

		// Reached only when the guard is neither alerted nor suspicious; clears the per-sighting
		// flags and both views' faxian so the next sighting starts fresh.
		numpd = 0;
		eipd = 0;
		shiye1.GetComponent<shiye>().faxian = false;
		shiye2.GetComponent<shiye>().faxian = false;
		if(gameObject.name != "gongzi")
		{
			gantanhao.SetActive(false);
		}
		if(!gongzi)
		{
			if(!toulan)
			{
				// In the default patrol the guard goes back and forth between pos1 (num 0) and
				// pos2 (num 1). At each point the agent stops and gongji01 plays. The target
				// switches once the clip is within 0.15 s plus fps.ccyanchi of its end; for
				// example, length 2 with ccyanchi 0.05 switches after 1.8 s.
				if(num == 0)
				{
					if(Vector3.Distance(gameObject.transform.position,pos1.transform.position) < 1)
					{
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
						gameObject.GetComponent<Animation>().CrossFade ("gongji01",0.2f);
						if(gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.15f - fps.ccyanchi)
						{
							num = 1;
						}
					}
					else
					{
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2f;
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos1.transform.position);
						gameObject.GetComponent<Animation>().CrossFade ("zouqian",0.2f);
						gameObject.GetComponent<Animation>()["zouqian"].speed = 1.2f;
					}
				}
				else if(num == 1)
				{
					if(Vector3.Distance(gameObject.transform.position,pos2.transform.position) < 1)
					{
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
						gameObject.GetComponent<Animation>().CrossFade ("gongji01",0.2f);
						if(gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.15f - fps.ccyanchi)
						{
							num = 0;
						}
					}
					else
					{
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2f;
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos2.transform.position);
						gameObject.GetComponent<Animation>().CrossFade ("zouqian",0.2f);
						gameObject.GetComponent<Animation>()["zouqian"].speed = 1.2f;
					}
				}
			}
			else
			{
				// The toulan guard walks to pos1 and stands idle. For its first 3 s there it is
				// turned back to rot, and timerot restarts whenever it leaves.
				if(Vector3.Distance(gameObject.transform.position,pos1.transform.position) < 1)
				{
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
					gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
					
					timerot += Time.deltaTime;
					if(timerot < 3)
					{
						transform.eulerAngles = rot;
					}
				}
				else
				{
					timerot = 0;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2f;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos1.transform.position);
					gameObject.GetComponent<Animation>().CrossFade ("zouqian",0.2f);
					gameObject.GetComponent<Animation>()["zouqian"].speed = 1.2f;
				}
			}
		}
		else
		{
			// The gongzi route steps through pos in order, advancing within 2 units. At the last
			// point numgongzi stops growing, so the guard stays there idle.
			if(Vector3.Distance(gameObject.transform.position,pos[numgongzi].transform.position) < 2)
			{
				if(numgongzi < pos.Length -1)
				{
					numgongzi ++;
				}
				gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
			}
			else
			{
				daijitime += Time.deltaTime;
				if(daijitime > 20)
				{
					daijitime = 0;
				}
				if(daijitime < daijisuiji + 10)
				{
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2.2f;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(pos[numgongzi].transform.position);
					gameObject.GetComponent<Animation>().CrossFade ("zouqian",0.2f);
					gameObject.GetComponent<Animation>()["zouqian"].speed = 2.04f;
				}
				else
				{
					gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
					gameObject.GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
				}
			}
		}
	}
}
