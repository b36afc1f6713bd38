/*
 * Times the hit state of the BGouAnimation component in Update. RefreshState copies an incoming
 * HeroState onto the animation, attack and hit components, except while a hit is in its first
 * 0.518 seconds.
 */
using UnityEngine;
using ralretix;

public class BGou_lianwang : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit)
		{
			// Max lifts the -1 marker to 0, so each new hit is timed from zero.
			this.hit_youhuatime = Mathf.Max(this.hit_youhuatime, 0f) + Time.deltaTime;
		}
		else
		{
			this.hit_youhuatime = -1f;
		}
	}

	public void RefreshState(HeroState values)
	{
		// -1 means not in hit. At 0.3 seconds into a hit, the incoming state is dropped and hit is
		// kept.
		if (this.hit_youhuatime < 0f || this.hit_youhuatime > 0.518f)
		{
			base.gameObject.GetComponent<BGouAnimation>().state = (BGouAnimation.Hero_State)values.state;
			base.gameObject.GetComponent<BGouAttack>().state = (BGouAttack.Hero_Attack)values.attack;
			base.gameObject.GetComponent<BGouHit>().state = (BGouHit.Hero_Hit)values.hit;
		}
		else
		{
			base.gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
		}
	}

	public string huodedhname()
	{
		foreach (object obj in base.gameObject.GetComponent<Animation>())
		{
			AnimationState animationState = (AnimationState)obj;
			if (base.gameObject.GetComponent<Animation>().IsPlaying(animationState.name))
			{
				return animationState.name;
			}
		}
		return string.Empty;
	}

	public float hit_youhuatime;
}
