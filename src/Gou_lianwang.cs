/*
 * Counts the seconds a GouAnimation character spends in its hit state, with -1 outside it.
 * RefreshState uses that counter: while it lies between 0 and 0.518 s, incoming values are ignored
 * and hit is forced; otherwise state, attack and hit are copied onto the Gou components.
 * huodedhname gives the first playing clip name.
 */
using UnityEngine;


public class Gou_lianwang : MonoBehaviour {
    public float hit_youhuatime=0;
	void Start () {
		
	}

	void Update () {
		if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit)
        {
            // Max with 0 discards the -1 so the count starts at zero.
            hit_youhuatime = Mathf.Max(hit_youhuatime, 0f) + Time.deltaTime;
        }
        else
        {
            hit_youhuatime = -1;
        }
    }
    public void RefreshState(ralretix.HeroState values)
    {
        if (hit_youhuatime<0||hit_youhuatime>0.518f)//命令受击解除
        {
            gameObject.GetComponent<GouAnimation>().state = (GouAnimation.Hero_State)(values.state);
            gameObject.GetComponent<GouAttack>().state = (GouAttack.Hero_Attack)(values.attack);
            gameObject.GetComponent<GouHit>().state = (GouHit.Hero_Hit)(values.hit);
        }
        else
        {
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.hit;
        }
    }
    public string huodedhname()
    {
        foreach (AnimationState state in gameObject.GetComponent<Animation>())
        {
            if (gameObject.GetComponent<Animation>().IsPlaying(state.name))
            {
                return state.name;
            }
        }
        return string.Empty;
    }
}
