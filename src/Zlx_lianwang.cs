/*
 * Times how long the character has been in its hit animation state and uses that time to filter
 * incoming state updates. Update also keeps three attack clips from playing their opening frames.
 * RefreshState applies the received state, attack and hit values only outside the first 0.518 s of
 * a hit, and otherwise keeps the hit state. huodedhname reports a clip that is playing.
 */
using UnityEngine;

public class Zlx_lianwang : MonoBehaviour {
	public float hit_youhuatime;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(this.gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit )
		{
			// -1 marks "not in hit"; resetting to 0 makes the first hit frame count from zero
			// rather than from -1.
			if(hit_youhuatime < 0)
			{
				hit_youhuatime = 0;
			}
			hit_youhuatime += Time.deltaTime;
		}
		else 
		{
			hit_youhuatime = -1;
		}

		// Each frame the fangfan playhead is pushed to at least 0.3 s, so its first 0.3 s never
		// shows, even after the clip restarts.
		if(this.gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack  &&this.gameObject.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.fangfan)
		{
			if(this.gameObject.GetComponent<Animation>()["fangfan"].time <0.3f)
			{
				this.gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
			}
		}

		else if(this.gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack  &&this.gameObject.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.attack11)
		{
			// Same floor for gongji11 at 0.2 s; the else-if chain means only the branch for the
			// current attack runs.
			if(this.gameObject.GetComponent<Animation>()["gongji11"].time <0.2f)
			{
				this.gameObject.GetComponent<Animation>()["gongji11"].time = 0.2f;
			}
		}

		else if(this.gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack  &&this.gameObject.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.attack12)
		{
			// Same 0.2 s floor for gongji12.
			if(this.gameObject.GetComponent<Animation>()["gongji12"].time <0.2f)
			{
				this.gameObject.GetComponent<Animation>()["gongji12"].time = 0.2f;
			}
		}


	}

	public void RefreshState(ralretix.HeroState values)
	{
		// Example: 0.2 s into a hit, the incoming values are dropped and the state stays hit; at
		// 0.6 s, or with no hit (-1), all three are applied.
		if(hit_youhuatime<0 ||hit_youhuatime>0.518f)
		{
		this.gameObject.GetComponent<ZlxAnimation>().state = (ZlxAnimation.Hero_State)values.state ;
		this.gameObject.GetComponent<ZlxAttack>().state =  (ZlxAttack.Hero_Attack)values.attack;
		this.gameObject.GetComponent<ZlxHit>().state = (ZlxHit.Hero_Hit)values.hit;
		}
		else
		{
			this.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit ;
		}
	}

	/// <summary>
	/// Returns the first clip, in the Animation component's order, that is playing, or an empty
	/// string when none is.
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
