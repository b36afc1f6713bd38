/*
 * Runs this character's attack steps while NanyurenAnimation is in attack. It plays the step's
 * clip, turns toward the target early in the clip, and writes movey and movez for
 * NanyurenAnimation to use as its step. It also toggles the weapon's BoxCollider in fixed time
 * windows. When the clip nears its end, it puts NanyurenAnimation back to idle.
 */
using UnityEngine;

public class NanyurenAttack : MonoBehaviour {
    public enum Hero_Attack { attack1,attack2, attack3}
    public Hero_Attack state;
    public GameObject wuqi;
    void Start()
    {
        state = Hero_Attack.attack1;
    }
    void Update()
    {
        if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)
        {
            return;
        }
        // Only the exact value 0.1 blocks here. Other slowed values still attack, with the clip
        // slowed.
        if (gameObject.GetComponent<NanyurenAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        if (gameObject.GetComponent<NanyurenAnimation>().state != NanyurenAnimation.Hero_State.attack)
        {
            // Outside attack, the weapon collider is switched off and resized every frame.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        AttackUpdate();
    }


    void AttackUpdate()
    {
        if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.attack)
        {
            // attack3 has no case, so this component does nothing in that step.
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
            }
        }
    }
    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 3)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        // A small downward step, for example −0.08 at 0.016 s, which becomes −48 after
        // NanyurenAnimation scales it by 600.
        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;

        // There are two lunges, from 2 to 2.4 s and from 2.6 to 3 s. At 0.016 s per frame, movez
        // is about 0.062 and then 0.08; elsewhere it is 0.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 2f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.4f)
        {
            GetComponent<NanyurenAnimation>().movez = Time.deltaTime * 3.9f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f * gameObject.GetComponent<NanyurenAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji01"].time < 3f)
        {
            GetComponent<NanyurenAnimation>().movez = Time.deltaTime * 5f;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f * gameObject.GetComponent<NanyurenAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f * gameObject.GetComponent<NanyurenAnimation>().bingdongtime;
        }
        // The weapon can be switched on again just below in this same frame. Next frame's Update
        // sees the idle state and switches it off.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f- fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
        // && binds tighter than ||, so the weapon is live from 2.3 to 2.5 s and from 2.9 to 3.3 s.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.5f || gameObject.GetComponent<Animation>()["gongji01"].time > 2.9f && gameObject.GetComponent<Animation>()["gongji01"].time < 3.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // attack2 writes neither movez nor the weapon collider, so movez keeps whatever was last
        // written.
        gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<NanyurenAnimation>().bingdongtime;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f- fps.ccyanchi)
        {
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {

    }
}
