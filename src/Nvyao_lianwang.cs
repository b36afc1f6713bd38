/*
 * Times how long the hit state lasts so that network state updates do not cut a hit reaction
 * short. It also skips the start of one attack clip.
 */
using UnityEngine;
using ralretix;

public class Nvyao_lianwang : MonoBehaviour {

	public float hit_youhuatime;
	
	void Start () {
	}

	void Update () {
		if(this.gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit){
			// Max turns the idle value -1 into 0 on the first hit frame, so the timer starts from
			// zero.
			hit_youhuatime = Mathf.Max(hit_youhuatime, 0f) + Time.deltaTime;
		}else{
			hit_youhuatime = -1;
		}
		if(this.gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack  && this.gameObject.GetComponent<NvyaoAttack>().state == NvyaoAttack.Hero_Attack.enter001 && this.gameObject.GetComponent<Animation>()["shunyi"].time < 0.35f){
			this.gameObject.GetComponent<Animation>()["shunyi"].time = 0.35f;
		}
	}
	
	public void RefreshState(HeroState values)
	{
		// Incoming state is held back from 0 to 0.518 s into a hit. A value of 0.3 keeps hit,
		// while -1 or 0.6 apply the values.
		if(hit_youhuatime < 0 || hit_youhuatime > 0.518f )
		{
			this.gameObject.GetComponent<NvyaoAnimation>().state = (NvyaoAnimation.Hero_State)values.state;
			this.gameObject.GetComponent<NvyaoAttack>().state = (NvyaoAttack.Hero_Attack)values.attack;
			this.gameObject.GetComponent<NvyaoHit>().state = (NvyaoHit.Hero_Hit)values.hit;
		}else{
			this.gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.hit;
		}
	}

	/// <summary>
	/// Returns the name of the first playing clip in enumeration order, or empty if none is
	/// playing.
	/// </summary>
	public string huodedhname(){
		foreach(AnimationState pp in this.gameObject.GetComponent<Animation>()){   
			if(this.gameObject.GetComponent<Animation>().IsPlaying(pp.name)){   
				return pp.name;
			}
		}
		return string.Empty;
	}
}
