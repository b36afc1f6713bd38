/*
 * Keeps an FjAnimation character in step with state values handed to RefreshState, while guarding
 * its own hit reaction. Update counts the seconds spent in the hit state and holds the counter at
 * -1 otherwise. Update also moves some attack clips past their opening part. RefreshState reads
 * the counter to decide whether to copy the incoming values onto the FjAnimation, FjAttack and
 * FjHit components or to keep the hit state.
 */
using UnityEngine;


public class Fj_lianwang : MonoBehaviour {
    public float hit_youhuatime=0;
	void Start () {
		
	}

	void Update () {
        if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit)
        {
            // Max with 0 turns the -1 left by the other branch into 0 on the first hit frame, so
            // each hit counts from zero: three 0.02 s frames give 0.06.
            hit_youhuatime = Mathf.Max(hit_youhuatime, 0f) + Time.deltaTime;
        }
        else
        {
            hit_youhuatime = -1;
        }
        // Only the first matching attack branch runs each frame. Each branch raises the named
        // clip's playback time to a floor, so its start is skipped: for attackzhong3,
        // zhonggongji_4 at 0.05 s jumps to 0.15 s. Every clip name used must exist on the
        // Animation component.
        if(gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack&&gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.attackzhong3)
        {
            if(gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.15f)
            {
                gameObject.GetComponent<Animation>()["zhonggongji_4"].time = 0.15f;
            }
        }else if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attackzhong1)
        {
            if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.1f)
            {
                gameObject.GetComponent<Animation>()["zhonggongji_4"].time = 0.1f;
            }
        }
        else if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attack1)
        {
            if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.2f)
            {
                gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.2f;
            }
        }
        else if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong1)
        {
            if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.25f)
            {
                gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time = 0.25f;
            }
        }
    }
    public void RefreshState(ralretix.HeroState values)
    {
        // Any negative counter (not in hit) or one above 0.518 s lets the incoming values through;
        // at 0.3 s into a hit they are dropped and the state is forced back to hit.
        if (hit_youhuatime<0||hit_youhuatime>0.518f)//命令受击解除
        {
            gameObject.GetComponent<FjAnimation>().state = (FjAnimation.Hero_State)(values.state);
            gameObject.GetComponent<FjAttack>().state = (FjAttack.Hero_Attack)(values.attack);
            gameObject.GetComponent<FjHit>().state = (FjHit.Hero_Hit)(values.hit);
        }
        else
        {
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        }
    }
    public string huodedhname()
    {
        // Enumeration order decides which name is returned when several clips play at once.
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
