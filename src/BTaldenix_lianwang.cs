/*
 * Copies incoming HeroState values onto the BTaldenixAnimation, BTaldenixAttack and BTaldenixHit
 * components. It holds the hit state until that state, timed in Update, has lasted more than 0.518
 * seconds.
 */
using UnityEngine;
using ralretix;

public class BTaldenix_lianwang : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
		{
			// Max lifts the -1 marker to 0, so timing restarts from zero at each new hit.
			this.hit_youhuatime = Mathf.Max(this.hit_youhuatime, 0f) + Time.deltaTime;
		}
		else
		{
			this.hit_youhuatime = -1f;
		}
	}

	public void RefreshState(HeroState values)
	{
		if (this.hit_youhuatime < 0f || this.hit_youhuatime > 0.518f)
		{
			base.gameObject.GetComponent<BTaldenixAnimation>().state = (BTaldenixAnimation.Hero_State)values.state;
			base.gameObject.GetComponent<BTaldenixAttack>().state = (BTaldenixAttack.Hero_Attack)values.attack;
			base.gameObject.GetComponent<BTaldenixHit>().state = (BTaldenixHit.Hero_Hit)values.hit;
		}
		else
		{
			base.gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		}
	}

	public string huodedhname()
	{
		// Returns the first clip the Animation component reports as playing, or an empty string if
		// none is.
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
