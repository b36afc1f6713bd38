/*
 * Fires the gongji2 projectile once per attack1 swing while the gongji01 clip time is between 1.8
 * and 2 seconds, shaking the camera when the target is within 15 units. The chufa flag blocks
 * repeat spawns within that window.
 */
using System;
using UnityEngine;

public class JsgongEffect : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack)
		{
			JsgongAttack.Hero_Attack state = base.gameObject.GetComponent<JsgongAttack>().state;
			if (state == JsgongAttack.Hero_Attack.attack1)
			{
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.8f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2f && !this.chufa)
				{
					this.chufa = true;
					if (Vector3.Distance(base.gameObject.GetComponent<JsgongAnimation>().target.position, base.gameObject.transform.position) < 15f)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.2f, 5f);
					}
					Vector3 eulerAngles = this.gongji2target.transform.rotation.eulerAngles;
					// cc only carries gongji2target's rotation into Instantiate.
					this.cc.eulerAngles = eulerAngles;
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.gongji2, this.gongji2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					gameObject.GetComponent<HouziQuantou>().guai = base.gameObject;
					// The projectile is aimed 1 unit above the target's position.
					gameObject.transform.LookAt(base.gameObject.GetComponent<JsgongAnimation>().target.position + new Vector3(0f, 1f, 0f));
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f || base.gameObject.GetComponent<Animation>()["gongji01"].time > 2f)
				{
					this.chufa = false;
				}
			}
		}
	}

	private bool chufa;

	public GameObject gongji1;

	public GameObject gongji1target;

	public GameObject gongji2;

	public GameObject gongji2target;

	private Quaternion cc;
}
