/*
 * Switches a set of fire particle emitters and box colliders on and off on a repeating timer.
 * Update raises timecc each frame, and its value picks the phase: below 1.8 the fires and
 * colliders turn on, from 2.2 up to 4 they turn off, and at 4 the cycle restarts. The emit flag of
 * fire[0] gates both switches, so each one runs once per cycle.
 */
using UnityEngine;

public class huoqiang : MonoBehaviour 
{
	public float timecc;
	public GameObject[] fire;
	public GameObject[] pengzhuang;
	public float speedzhaohuo;
	public float speedguanhuo;
	public float speedzhongjian;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		timecc += Time.deltaTime*0.8f;
		if(timecc < 1.8f)
		{
			// The net climb here is 0.8 minus speedzhaohuo per second; for example 0.3 gives 0.5,
			// so 1.8 is reached after 3.6 s.
			timecc -= Time.deltaTime*speedzhaohuo;
			if(!fire[0].GetComponent<ParticleEmitter>().emit)
			{
				for(int i = 0;i < fire.Length;i++)
				{
					if(fire[i] != null)
					{
					fire[i].GetComponent<ParticleEmitter>().emit = true;
						if(fire[i].GetComponent<AudioSource>())
						{
						// The fire sound is audible only when maincc.gamenum is 3; in any other
						// mode it is muted to volume 0 rather than stopped.
						if(maincc.gamenum == 3)
						{
							if(!fire[i].GetComponent<AudioSource>().isPlaying)
							{
								fire[i].GetComponent<AudioSource>().Play();
							}
							fire[i].GetComponent<AudioSource>().volume = 1;
						}
						else
						{
							fire[i].GetComponent<AudioSource>().volume = 0;
						}
						}
					}
				}
				for(int i = 0;i < pengzhuang.Length;i++)
				{
					if(pengzhuang[i] != null)
					{
					pengzhuang[i].GetComponent<BoxCollider>().enabled = true;
					}
				}
			}
			
		}
		else if(timecc >= 2.2f && timecc < 4f)
		{
			timecc -= Time.deltaTime*speedguanhuo;
			if(fire[0].GetComponent<ParticleEmitter>().emit)
			{
				for(int i = 0;i < fire.Length;i++)
				{
					if(fire[i] != null)
					{
					fire[i].GetComponent<ParticleEmitter>().emit = false;
					}
				}
				
				for(int i = 0;i < pengzhuang.Length;i++)
				{
					if(pengzhuang[i] != null)
					{
					pengzhuang[i].GetComponent<BoxCollider>().enabled = false;
					}
				}
			}
		}
		else if(timecc >= 4f)
		{
			timecc = 0;
		}
		else
		{
			timecc -= Time.deltaTime* speedzhongjian;
		}
	}
}
