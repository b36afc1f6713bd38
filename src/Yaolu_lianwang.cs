/*
 * Times how long the character has been in its hit animation state and uses that time to filter
 * incoming state updates. Update counts up while the state is hit and holds -1 otherwise.
 * RefreshState applies the received values only outside the early part of a hit, and otherwise
 * keeps the hit state. huodedhname reports a clip that is playing.
 */
using UnityEngine;

public class Yaolu_lianwang : MonoBehaviour {
	public float hit_youhuatime;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.hit )
		{
			// -1 means "not in hit"; lifting it to 0 starts the count on the first hit frame.
			if(hit_youhuatime < 0) hit_youhuatime = 0;
			hit_youhuatime += Time.deltaTime;
		}
		else 
		{
			hit_youhuatime = -1;
		}


	}

	public void RefreshState(ralretix.HeroState values)
	{
		// Example: 0.3 s into a hit, the update is ignored and state stays hit; at 0.6 s, or
		// outside a hit (-1), all three states are copied.
		if(hit_youhuatime<0 ||hit_youhuatime>0.518f)
		{
		this.gameObject.GetComponent<YaoluAnimation>().state = (YaoluAnimation.Hero_State)values.state ;
		this.gameObject.GetComponent<YaoluAttack>().state =  (YaoluAttack.Hero_Attack)values.attack;
		this.gameObject.GetComponent<YaoluHit>().state = (YaoluHit.Hero_Hit)values.hit;
		}
		else
		{
			this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.hit ;
		}
	}

	/// <summary>
	/// Walks the clips in the Animation component's order and returns the first that is playing, or
	/// an empty string when none is.
	/// </summary>
	public string huodedhname()
    {
        foreach (AnimationState anim in this.gameObject.GetComponent<Animation>())
        {
             
            if (this.gameObject.GetComponent<Animation>().IsPlaying(anim.name))
            {
                return anim.name;
            }
        }
        return string.Empty;
    }


}
