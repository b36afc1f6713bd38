/*
 * Plays the visual and physical effects of a hero's attacks in step with its animation clips. Each
 * physics step, FixedUpdate checks that Shaerdan_banAnimation reports the attack state, reads the
 * current move from Shaerdan_banAttack, and compares that move's clip time with fixed time
 * windows. Entering a window shakes the camera and may spawn prefabs at target objects, release or
 * destroy rock objects, and push nearby rigidbodies through BumpForce. The shared chufa flag lets
 * each window fire once; it is cleared only while the clip time sits in a gap between windows, so
 * each window needs a gap before it to fire again.
 */
using System;
using UnityEngine;

public class Shaerdan_banEffect : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Finds every collider overlapping a sphere of the given radius around the target's position
	/// and gives each one that has a Rigidbody an explosion impulse from that centre.
	/// VelocityChange ignores mass, so every body gets the same speed change, and height raises the
	/// blast point to add upward push.
	/// </summary>
	private void BumpForce(float radius, float power, float height, Transform target)
	{
		Vector3 vector = target.position;
		this.colliders = Physics.OverlapSphere(vector, radius);
		foreach (Collider collider in this.colliders)
		{
			if (collider.GetComponent<Rigidbody>())
			{
				// The push falls off with distance from the centre and reaches zero at the radius.
				// For example, with radius 8 and power 16, a body 4 units away gets roughly 8.
				collider.GetComponent<Rigidbody>().AddExplosionForce(power, vector, radius, height, ForceMode.VelocityChange);
			}
		}
	}

	private void FixedUpdate()
	{
		// Nothing fires outside the attack state. Inside the branches below flag is always true,
		// so the "&& flag" parts of the reset tests never change their result.
		bool flag = base.gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack;
		if (flag)
		{
			switch (base.gameObject.GetComponent<Shaerdan_banAttack>().state)
			{
			// Move attack2 is timed on clip "gongji02", with windows at 1.0–1.2 s and 1.4–1.6 s.
			// For example, time 1.1 fires the first window, 1.3 clears chufa, and 1.5 fires the
			// second.
			case Shaerdan_banAttack.Hero_Attack.attack2:
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f && !this.chufa)
				{
					this.chufa = true;
					// Adds 90° of pitch to the hero's facing, so this prefab is spawned tipped
					// over. It appears 0.8 units above gongji01target.
					Vector3 b2 = base.transform.rotation.eulerAngles;
					b2 += new Vector3(90f, 0f, 0f);
					this.cc.eulerAngles = b2;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji01_1, this.gongji01target.transform.position + new Vector3(0f, 0.8f, 0f), this.cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 15f);
					Vector3 eulerAngles2 = base.transform.rotation.eulerAngles;
					this.cc.eulerAngles = eulerAngles2;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji01, this.gongji01target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					UnityEngine.Object.Instantiate<GameObject>(this.gongji01huichen, this.gongji01target.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
				}
				else
				{
					// Ends are exclusive, so a frame landing exactly on 1.0, 1.2, 1.4 or 1.6
					// neither fires nor clears the flag.
					if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1f || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && flag))
					{
						this.chufa = false;
					}
				}
				break;
			// The entrance move has three windows on clip "chuchang": 0.85–1 s, 2.4–2.6 s and
			// 5.2–5.4 s. The first two hits use the right-hand and left-hand targets, and the
			// third uses zatarget.
			case Shaerdan_banAttack.Hero_Attack.chuchang:
				if (base.gameObject.GetComponent<Animation>()["chuchang"].time > 0.85f && base.gameObject.GetComponent<Animation>()["chuchang"].time < 1f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 15f);
					Vector3 eulerAngles3 = base.transform.rotation.eulerAngles;
					this.cc.eulerAngles = eulerAngles3;
					UnityEngine.Object.Instantiate<GameObject>(this.chuchang1, this.youshoutarget.transform.position + new Vector3(0f, -1f, 0f), this.cc);
					// Turning off isKinematic hands these rocks to the physics engine before
					// BumpForce runs, so the blast can throw them.
					this.shitou1.GetComponent<Rigidbody>().isKinematic = false;
					this.shitou2.GetComponent<Rigidbody>().isKinematic = false;
					this.shitou3.GetComponent<Rigidbody>().isKinematic = false;
					this.BumpForce(8f, 16f, 1.3f, this.youshoutarget.transform);
				}
				else if (base.gameObject.GetComponent<Animation>()["chuchang"].time > 2.4f && base.gameObject.GetComponent<Animation>()["chuchang"].time < 2.6f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 15f);
					Vector3 eulerAngles4 = base.transform.rotation.eulerAngles;
					this.cc.eulerAngles = eulerAngles4;
					UnityEngine.Object.Instantiate<GameObject>(this.chuchang1, this.zuoshoutarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					this.shitou4.GetComponent<Rigidbody>().isKinematic = false;
					this.shitou5.GetComponent<Rigidbody>().isKinematic = false;
					this.shitou6.GetComponent<Rigidbody>().isKinematic = false;
					// The second blast is wider and stronger than the first: radius 10 and power
					// 18, against 8 and 16.
					this.BumpForce(10f, 18f, 1.3f, this.zuoshoutarget.transform);
				}
				else if (base.gameObject.GetComponent<Animation>()["chuchang"].time > 5.2f && base.gameObject.GetComponent<Animation>()["chuchang"].time < 5.4f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 18f);
					Vector3 eulerAngles5 = base.transform.rotation.eulerAngles;
					this.cc.eulerAngles = eulerAngles5;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji01, this.zatarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					UnityEngine.Object.Instantiate<GameObject>(this.gongji01huichen, this.zatarget.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
					// The final hit removes all six rocks and sets both qiao objects to a local
					// height of 2.1.
					UnityEngine.Object.Destroy(this.shitou1);
					UnityEngine.Object.Destroy(this.shitou2);
					UnityEngine.Object.Destroy(this.shitou3);
					UnityEngine.Object.Destroy(this.shitou4);
					UnityEngine.Object.Destroy(this.shitou5);
					UnityEngine.Object.Destroy(this.shitou6);
					this.qiao1.transform.localPosition = new Vector3(this.qiao1.transform.localPosition.x, 2.1f, this.qiao1.transform.localPosition.z);
					this.qiao2.transform.localPosition = new Vector3(this.qiao2.transform.localPosition.x, 2.1f, this.qiao2.transform.localPosition.z);
				}
				else
				{
					if (base.gameObject.GetComponent<Animation>()["chuchang"].time < 0.85f || (base.gameObject.GetComponent<Animation>()["chuchang"].time > 1f && base.gameObject.GetComponent<Animation>()["chuchang"].time < 2.4f) || (base.gameObject.GetComponent<Animation>()["chuchang"].time > 2.6f && base.gameObject.GetComponent<Animation>()["chuchang"].time < 5.2f) || (base.gameObject.GetComponent<Animation>()["chuchang"].time > 5.4f && flag))
					{
						this.chufa = false;
					}
				}
				break;
			// Move chaiqiao only shakes the camera, at four windows. The last two windows use
			// stronger settings (4, 18 and 4, 16) than the first two (3.5, 15).
			case Shaerdan_banAttack.Hero_Attack.chaiqiao:
				if (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 0.95f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 1.15f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 15f);
				}
				else if (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 2.35f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 2.6f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 15f);
				}
				else if (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 4.12f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 4.4f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 18f);
				}
				else if (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 5.12f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 5.4f && !this.chufa)
				{
					this.chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 16f);
				}
				else
				{
					if (base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 0.95f || (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 1.15f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 2.35f) || (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 2.6f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 4.12f) || (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 4.4f && base.gameObject.GetComponent<Animation>()["chaiqiao"].time < 5.12f) || (base.gameObject.GetComponent<Animation>()["chaiqiao"].time > 5.4f && flag))
					{
						this.chufa = false;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Holds the rotation for each spawn. It is overwritten from the hero's facing just before each
	/// Instantiate.
	/// </summary>
	private Quaternion cc;

	/// <summary>
	/// Set when a window fires and cleared in the gaps between windows, so one effect never repeats
	/// across the several physics steps inside a single window.
	/// </summary>
	private bool chufa;

	public GameObject gongji01_1;

	public GameObject gongji01target;

	public GameObject gongji01;

	public GameObject gongji01huichen;

	public GameObject chuchang1;

	public GameObject chuchang2;

	public GameObject youshoutarget;

	public GameObject zuoshoutarget;

	public GameObject zatarget;

	public GameObject shitou1;

	public GameObject shitou2;

	public GameObject shitou3;

	public GameObject shitou4;

	public GameObject shitou5;

	public GameObject shitou6;

	public GameObject qiao1;

	public GameObject qiao2;

	/// <summary>
	/// Holds the overlap results from the latest BumpForce call. Each call replaces them.
	/// </summary>
	private Collider[] colliders;
}
