/*
 * Sets Hp from zhuangtai.chusehp on Start and registers its transform in FindHero.list; Die
 * destroys the GameObject.
 */
using UnityEngine;

public class guaiAi : MonoBehaviour
{
	public enum State
	{
		idle,
		roamming,
		chasing,
		attacking
	}

	State state;

	public GameObject body;
	GameObject target;
	Transform trantarget;
	int turnrate = 360;
	float threshold = 20f;

	public int Hp;




	void Awake()
	{
		// The state starts at idle, and the LateUpdate switch takes no action for it.
		state = State.idle;
	}

	// Use this for initialization
	void Start()
	{
		Hp = zhuangtai.chusehp;
		FindHero.list.Add(this.transform);
	}

	void FixedUpdate()

	{

	}

	void Update()
	{
	}

	void LateUpdate()
	{
		switch (state)
		{
			case State.idle:
				{
					break;
				}
		}
	}

	public void Die()
	{


		Destroy(this.gameObject);
	}
}
