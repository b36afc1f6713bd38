/*
 * Applies incoming HeroState values to the Bianfu animation, attack and hit components unless a
 * hit started less than 0.518 seconds ago. Update also makes the attack3 attack play gongji02 only
 * from 1.5 seconds onward.
 */
using UnityEngine;
using ralretix;

public class Bianfu_lianwang : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
		{
			this.hit_youhuatime = Mathf.Max(this.hit_youhuatime, 0f) + Time.deltaTime;
		}
		else
		{
			this.hit_youhuatime = -1f;
		}
		if (base.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack && base.gameObject.GetComponent<BianfuAttack>().state == BianfuAttack.Hero_Attack.attack3)
		{
			// This check runs every frame, so gongji02 never shows its first 1.5 seconds while
			// attack3 is active; any earlier time is jumped forward.
			if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f)
			{
				base.gameObject.GetComponent<Animation>()["gongji02"].time = 1.5f;
			}
		}
	}

	public void RefreshState(HeroState values)
	{
		// hit_youhuatime is -1 outside hit; inside hit it is the seconds spent there.
		if (this.hit_youhuatime < 0f || this.hit_youhuatime > 0.518f)
		{
			base.gameObject.GetComponent<BianfuAnimation>().state = (BianfuAnimation.Hero_State)values.state;
			base.gameObject.GetComponent<BianfuAttack>().state = (BianfuAttack.Hero_Attack)values.attack;
			base.gameObject.GetComponent<BianfuHit>().state = (BianfuHit.Hero_Hit)values.hit;
		}
		else
		{
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.hit;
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
