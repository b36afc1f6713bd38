/*
 * Spawns attack effect prefabs at fixed points of the monster's attack clips. FixedUpdate reads
 * the attack kind that ShitouCaozuo sets, checks the clip time against a window, and uses chufa as
 * a latch so each pass through a window spawns one object; the spawn gets this monster as its
 * guai.
 */
using System;
using UnityEngine;

public class ShitouEffect : MonoBehaviour
{
	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
		{
			switch (base.gameObject.GetComponent<ShitouAttack>().state)
			{
			case ShitouAttack.Hero_Attack.attack1:
				// chufa stops a spawn on every fixed step inside 0.2 to 0.4 s and is cleared once
				// the time leaves the window.
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.2f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.4f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles = base.transform.rotation.eulerAngles;
					// The effect takes the monster's facing.
					this.cc.eulerAngles = eulerAngles;
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.gongji1, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					gameObject.GetComponent<texiaogongji1>().guai = base.gameObject;
					return;
				}
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f || base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.2f)
				{
					this.chufa = false;
					return;
				}
				break;
			case ShitouAttack.Hero_Attack.attack2:
				// Spawns at gongji2target in the 3 to 3.2 s window, turned 90 degrees about the
				// vertical axis from that object's rotation.
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 3.2f && !this.chufa)
				{
					this.chufa = true;
					Vector3 vector = this.gongji2target.transform.rotation.eulerAngles;
					vector += new Vector3(0f, 90f, 0f);
					this.cc.eulerAngles = vector;
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.gongji2, this.gongji2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					gameObject2.GetComponent<HouziQuantou>().guai = base.gameObject;
					return;
				}
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 3f || base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.2f)
				{
					this.chufa = false;
					return;
				}
				break;
			default:
				return;
			}
		}
	}

	private bool chufa;

	public GameObject gongji1;

	public GameObject gongji1target;

	public GameObject gongji2;

	public GameObject gongji2target;

	/// <summary>
	/// Reused rotation buffer for both spawns.
	/// </summary>
	private Quaternion cc = default(Quaternion);
}
