/*
 * Lets the number keys play one of Person's animation clips and spawn a matching particle once the
 * clip passes a set time. Keys 1 to 9 pick indices 0 to 8, and key 0 picks 9. play starts the clip
 * and sets pd. Update then checks each frame until AnimationName[num]'s time exceeds
 * ParticTime[num], spawns Partic[num] at ParticTarget[num], and clears pd.
 */
using UnityEngine;

public class edit_effect : MonoBehaviour {

	public GameObject Person;
	public AnimationClip[] AnimationName;
	public GameObject[]  Partic;
	public float[] ParticTime;
	public GameObject[]ParticTarget;
	bool pd=false;
	int num=-1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Alpha1))
		{
			num=0;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha2))
		{
			num=1;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha3))
		{
			num=2;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha4))
		{
			num=3;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha5))
		{
			num=4;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha6))
		{
			num=5;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha7))
		{
			num=6;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha8))
		{
			num=7;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha9))
		{
			num=8;
			play (num);
		}
		else if (Input.GetKeyDown (KeyCode.Alpha0))
		{
			num=9;
			play (num);
		}

		if(pd)
		{
			// Any exception here, such as an index past an array's end, is logged, and pd stays
			// set, so the check repeats on the next frame.
			try
			{
				if(Partic[num]!=null&&Person.GetComponent<Animation>()[AnimationName[num].name].time>ParticTime[num])
				{
					Instantiate(Partic[num],ParticTarget[num].transform.position,ParticTarget[num].transform.rotation);
					pd=false;
				}
			}
			catch
			{
				Debug.Log("Partic"+num+" is null");
			}
		}
	}
	void play(int num)
	{
		pd=true;
		try
		{
			if(AnimationName[num]!=null)
			{
				Person.GetComponent<Animation>().Play(AnimationName[num].name);
			}
		}
		catch
		{
			Debug.Log("AnimationName"+num+" is null");
		}
	}
}
