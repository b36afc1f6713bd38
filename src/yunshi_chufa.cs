/*
 * Runs a delayed effect once a player object enters this trigger: after a random delay it plays
 * target's particles, half a second into playback spawns one yunshi projectile aimed at target,
 * and after 2 seconds hides target.
 */
using UnityEngine;

public class yunshi_chufa : MonoBehaviour
{
	public GameObject xjguodu;
	public GameObject target;
	public GameObject yunshi;
	public GameObject chushengdian;
	private float suiji;
	private float timecc;
	private float timecac;
	private bool pd;
	private bool enterpd;
	// Use this for initialization
	void Start()
	{
		// The int overload of Random.Range excludes 10, giving 0 to 9, so the delay is 0.0 to 0.9
		// seconds in steps of 0.1.
		suiji = Random.Range(0, 10) * 0.1f;
	}

	// Update is called once per frame
	void Update()
	{//集光特效的类
		if (enterpd)
		{
			timecac += Time.deltaTime;
			if (timecac > suiji)
			{
				if (!target.GetComponent<ParticleSystem>().isPlaying)
				{
					target.GetComponent<ParticleSystem>().Play();
				}
			}
		}
		if (target.GetComponent<ParticleSystem>().isPlaying)
		{
			// timecc only advances while the particles play, so the 0.5 and 2 second marks count
			// playback time.
			timecc += Time.deltaTime;
			if (timecc > 2.0f)
			{
				target.SetActive(false);

			}
			if (timecc > 0.5f && !pd)
			{
				pd = true;
				GameObject a = Instantiate(yunshi, chushengdian.transform.position, chushengdian.transform.rotation);
				a.GetComponent<yunshi_jiguan>().target = target;

			}

		}


	}
	void OnTriggerEnter(Collider other)//当玩家进入时
	{
		// Only objects with one of these four exact names start the sequence; xjguodu is shown
		// only if assigned.
		if (other.gameObject.name == "lh" || other.gameObject.name == "fj" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
		{
			enterpd = true;
			if (xjguodu)
			{
				xjguodu.SetActive(true);
			}
		}
	}
}
