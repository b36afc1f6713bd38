/*
 * Plays the attack clips for the character that ShouweiAnimation moves, only while that
 * component's state is attack. Each physics step it first exits on hit or bingdongtime of exactly
 * 0.1. Otherwise it sets the wuqi collider and the yan1/yan2 objects and dispatches on
 * Hero_Attack. attack1 and attack2 steer by writing ShouweiAnimation.movez/movey and calling
 * zhuan, then return control by setting that state to idle near clip end. Nothing here sets state
 * to attack or changes Hero_Attack after Start.
 */
using UnityEngine;

public class ShouweiAttack : MonoBehaviour
{
	public enum Hero_Attack
	{
		attack1, attack2, attack02, 
	}
	public Hero_Attack state;
	public GameObject wuqi;
	public GameObject yan1;
	public GameObject yan2;


	void Start ()
	{
		state = Hero_Attack.attack1;
		

	}
	
	void FixedUpdate ()
	{
		// These early exits also skip the collider reset below, so wuqi keeps whatever setting it
		// last had.
		if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
		{
			return;
		}
		
		if (gameObject.GetComponent<ShouweiAnimation>().bingdongtime==0.1f)
		{
			return;
		}
		
		
		// Outside an attack the weapon box is shrunk back to 1 and disabled, and yan1/yan2 are
		// hidden.
		if (gameObject.GetComponent<ShouweiAnimation>().state != ShouweiAnimation.Hero_State.attack)
		{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
			wuqi.GetComponent<BoxCollider>().enabled = false;
			yan1.active = false;
			yan2.active = false;
			
		}
		else
		{
			yan1.active = true;
			yan2.active = true;
		}
		
		AttackUpdate();
	}
	
	void AttackUpdate ()
	{
		if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.attack)
		{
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

	/// <summary>
	/// Clip-time windows drive attack1: the character turns for the first 3 seconds, steps forward
	/// at 2, 3.8, 3.8 and 5 × deltaTime in four windows, and the 1.8-wide weapon box is live at
	/// 1.1–1.4, 1.8–2.0 and 2.7–2.9, each just after a step begins.
	/// </summary>
	void attack1 ()
	{
		gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		if (gameObject.GetComponent<Animation>()["gongji01"].time < 3)
		{
			GetComponent<ShouweiAnimation>().zhuan();
		}
		// ShouweiAnimation scales this by speed, so at deltaTime 0.02 it is −0.1 × 600 = −60
		// downward.
		GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;

		if (gameObject.GetComponent<Animation>()["gongji01"].time > 0 && gameObject.GetComponent<Animation>()["gongji01"].time < 1)
		{
			GetComponent<ShouweiAnimation>().movez = Time.deltaTime * 2;
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;
		}
		else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1 && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
		{
			GetComponent<ShouweiAnimation>().movez = Time.deltaTime * 3.8f;
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;
			
		}
		else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f)
		{
			GetComponent<ShouweiAnimation>().movez = Time.deltaTime * 3.8f;
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;
			
		}
		else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.7f)
		{
			GetComponent<ShouweiAnimation>().movez = Time.deltaTime * 5;
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;

		}
		else
		{
			GetComponent<ShouweiAnimation>().movez = 0;
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;
		}
		
		// Ends 0.1 + fps.ccyanchi seconds before the clip length, the same tail ShouweiAnimation
		// uses.
		if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f-fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
		}
		
		if ((gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
			||(gameObject.GetComponent<Animation>()["gongji01"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 2f)
			||(gameObject.GetComponent<Animation>()["gongji01"].time > 2.7f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.9f))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1.8f,1,1);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1.8f,1,1);
		}
		
	}

	/// <summary>
	/// Never enables the weapon box; it turns toward target until 2.3 seconds in and holds movez at
	/// its last value.
	/// </summary>
	void attack2 ()
	{
		gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ShouweiAnimation>().bingdongtime;
		if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f)
		{
			GetComponent<ShouweiAnimation>().zhuan();
		}
		GetComponent<ShouweiAnimation>().movey =  -Time.deltaTime * 5;
		
		if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f-fps.ccyanchi)
		{
			gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
		}

		
	}
	void Lookat_Target ()
	{
	}

	
	
}
