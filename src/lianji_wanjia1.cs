/*
 * Holding P sets this character's animation to attack with the quan_attack1 attack; on release the
 * animation returns to idle each frame, while the attack state stays as last set.
 */
using UnityEngine;

public class lianji_wanjia1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey(KeyCode.P))
        {
            gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.attack;
            gameObject.GetComponent<PersonAttack_wanjia1>().state = PersonAttack_wanjia1.Hero_Attack.quan_attack1;
        }
        else
        {
            gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
	}
}
