/*
 * Runs a short camera shot. For destime seconds, it turns off the MouseLookcc and MouseLookcc1
 * components on targetxj every frame. In that time it eases targetxj toward mubiao until within 10
 * units (squared distance 100), while keeping it aimed at mubiao. When time runs out, one of two
 * things happens. If shengcheng is assigned, it is activated and mouse look stays off. Otherwise,
 * mouse look is turned back on. In both cases this object destroys itself.
 */
using System;
using UnityEngine;

public class xiangjidingwei1 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		this.timecc += Time.deltaTime;
		// With destime 0 or less, the first frame goes straight to the ending branch.
		if (this.timecc < this.destime)
		{
			this.targetxj.GetComponent<MouseLookcc>().enabled = false;
			this.targetxj.GetComponent<MouseLookcc1>().enabled = false;
			if (Vector3.SqrMagnitude(this.targetxj.transform.position - this.mubiao.transform.position) > 100f)
			{
				// Movement stops 10 units short, but LookAt keeps the camera aimed at mubiao.
				this.targetxj.transform.position = Vector3.Lerp(this.targetxj.transform.position, this.mubiao.transform.position, Time.deltaTime * this.speed);
			}
			this.targetxj.transform.LookAt(this.mubiao.transform);
		}
		else if (this.shengcheng)
		{
			// Mouse look is not re-enabled on this path, so whatever shengcheng activates takes
			// over the camera.
			this.shengcheng.SetActive(true);
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			this.targetxj.GetComponent<MouseLookcc>().enabled = true;
			this.targetxj.GetComponent<MouseLookcc1>().enabled = true;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public GameObject targetxj;

	public GameObject mubiao;

	public float destime;

	public float speed = 1f;

	public GameObject shengcheng;

	private float timecc;
}
