/*
 * Keeps this effect at guai's position every frame. It destroys the effect once guai is gone, has
 * no ShitouAnimation, or leaves the attack state.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class texiaogongji1 : MonoBehaviour
{
	public GameObject guai;

	private void Start()
	{
	}

	private void Update()
	{
		if (guai == null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else if (!guai.GetComponent<ShitouAnimation>())
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else if (guai.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			// The offset is zero, so the effect sits exactly at guai's origin.
			base.gameObject.transform.position = guai.transform.position + new Vector3(0f, 0f, 0f);
		}
	}
}
