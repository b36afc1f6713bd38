/*
 * Fires the attack2 projectile once per swing: while the enemy is attacking with attack2, it
 * watches the gongji02 clip time and, inside the 1.8 to 2 s window, spawns gongji2 at
 * gongji2target aimed at the target.
 */
using UnityEngine;
using DG.Tweening;

public class NanyurenEffect : MonoBehaviour
{
	bool chufa;
	public GameObject gongji1;
	public GameObject gongji1target;
	public GameObject gongji2;
	public GameObject gongji2target;
	Quaternion cc = new Quaternion();


	void Start()
	{

	}





	void FixedUpdate()
	{

		if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.attack)
		{
			switch (gameObject.GetComponent<NanyurenAttack>().state)
			{
				case NanyurenAttack.Hero_Attack.attack2:
					if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 2)
					{
						// chufa latches the spawn so each window fires once; it resets only when
						// the clip time leaves the window, and a time of exactly 1.8 or 2 leaves
						// it unchanged.
						if (chufa == false)
						{
							chufa = true;
							if (Vector3.Distance(gameObject.GetComponent<NanyurenAnimation>().target.position, gameObject.transform.position) < 15)
								Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 5);
							Vector3 kzjkz = gongji2target.transform.rotation.eulerAngles;
							cc.eulerAngles = kzjkz;
							GameObject cyss = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0f, 0), cc);
							cyss.GetComponent<HouziQuantou>().guai = gameObject;
							// Aims one unit above the target's position.
							cyss.transform.LookAt(gameObject.GetComponent<NanyurenAnimation>().target.position + new Vector3(0, 1, 0));
						}
					}
					else if (gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f || gameObject.GetComponent<Animation>()["gongji02"].time > 2)
					{
						chufa = false;
					}
					break;
			}
		}
	}
}
