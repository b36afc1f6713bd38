/*
 * Runs three attack swings for an object that also carries NiaorenAnimation. Each physics step
 * does nothing in the hit state or when bingdongtime is 0.1. Outside the attack state, it switches
 * both weapon colliders off at size 1.2 and shows wuqirender. In the attack state, it plays the
 * swing named by state and steers NiaorenAnimation by writing movez and movey, calling zhuan early
 * in the clip, and setting the state back to idle near the clip's end. Colliders and the weapon
 * renderer are toggled by windows of clip time.
 */
using UnityEngine;

public class NiaorenAttack : MonoBehaviour {

    /// <summary>
    /// Selects the swing run by AttackUpdate; Start sets it to attack1.
    /// </summary>
    public Hero_Attack state;
    public GameObject wuqi;
    public GameObject wuqi1;
    public GameObject wuqirender;
	// Use this for initialization
	void Start ()
    {
        state = Hero_Attack.attack1;
	}
	
	void FixedUpdate ()
    {
        if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
        {
            return;
        }
        // Only the exact value 0.1 pauses the swings; other values scale the clip speeds below.
        if (gameObject.GetComponent<NiaorenAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        // Outside attacks, both colliders are off and reset to 1.2 per side, while the swings use
        // 0.8.
        if (gameObject.GetComponent<NiaorenAnimation>().state != NiaorenAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.2f,1.2f,1.2f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi1.GetComponent<BoxCollider>().size = new Vector3(1.2f, 1.2f, 1.2f);
            wuqi1.GetComponent<BoxCollider>().enabled = false;
            wuqirender.GetComponent<Renderer>().enabled = true;
        }
        
        AttackUpdate();

    }
    void AttackUpdate()
    {
        if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
            }
            
        }
    }
    /// <summary>
    /// Swing 1 turns toward target until 2.1 s of clip time, stands still, and plays at 1.3 ×
    /// bingdongtime. It hides wuqirender between 2.2 and 2.6 s and ends within 0.1 s plus
    /// fps.ccyanchi of the clip's end. It turns on no collider.
    /// </summary>
    private void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 2.1f)
        {
            GetComponent<NiaorenAnimation>().zhuan();
        }
        GetComponent<NiaorenAnimation>().movez = 0;
        gameObject.GetComponent<Animation>()["gongji01"].speed = 1.3f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;

        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length-0.1f-fps.ccyanchi)
        {
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
        }
        if(gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.6f)
        {
            wuqirender.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            wuqirender.GetComponent<Renderer>().enabled = true;
        }
    }
    /// <summary>
    /// Swing 2 winds up at 1.8× speed with no forward motion until 3.3 s, then drives forward at
    /// normal speed from 3.3 to 9 s. wuqi1's collider is on from 3.3 to 9.3 s, and the swing turns
    /// toward target until 8.3 s. At exactly 3.3 s both windows fail, so that step has no motion.
    /// </summary>
    private void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 8.3f)
        {
            GetComponent<NiaorenAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.3f)
        {
            GetComponent<NiaorenAnimation>().movez = Time.deltaTime * 0f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1.8f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        }
        else if(gameObject.GetComponent<Animation>()["gongji02"].time > 3.3f && gameObject.GetComponent<Animation>()["gongji02"].time < 9f)
        {
            // In FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 s step, movez is
            // 0.124, which NiaorenAnimation turns into 0.124 × 600 × 0.3 ≈ 22 units per second
            // forward.
            GetComponent<NiaorenAnimation>().movez = Time.deltaTime * 6.2f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<NiaorenAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length-0.1f-fps.ccyanchi)
        {
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji02"].time >3.3f && gameObject.GetComponent<Animation>()["gongji02"].time < 9.3f)
        {
            wuqi1.GetComponent<BoxCollider>().enabled = true;
            wuqi1.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
        }
        else
        {
            wuqi1.GetComponent<BoxCollider>().enabled = false;
            wuqi1.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
        }
    }
    /// <summary>
    /// Swing 3 turns toward target until 2.1 s. From 2.35 to 2.5 s it lunges forward and down at 30
    /// × deltaTime on both axes, with wuqi's collider on from 2.35 to 2.6 s. Clip speed stays at 1
    /// × bingdongtime throughout.
    /// </summary>
    private void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f)
        {
            GetComponent<NiaorenAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 2.35f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.5f)
        {
            GetComponent<NiaorenAnimation>().movez = Time.deltaTime * 30f;
            GetComponent<NiaorenAnimation>().movey = -Time.deltaTime * 30f;
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<NiaorenAnimation>().movez = 0;
            GetComponent<NiaorenAnimation>().movey = 0f;
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<NiaorenAnimation>().bingdongtime;
        }

        // At the end, movez and movey are zeroed before leaving the attack state, so no lunge
        // values remain once the state is idle.
        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f-fps.ccyanchi)
        {
            GetComponent<NiaorenAnimation>().movez = 0;
            GetComponent<NiaorenAnimation>().movey = 0f;
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji03"].time > 2.35f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
        }
    }

    void Lookat_Target()
    {
        
    }

    

    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3
    }
}
