/*
 * Works as a camera trigger like xjupdate, but saves the camera's previous targets at the moment
 * "fj" enters and never touches fj's components. With guaiwuchuchang set, the timegaga countdown
 * hands the camera back to fj and restores the saved targets unless buhuanyuan is set, then
 * activates shengcheng and deactivates this object.
 */
using UnityEngine;


public class xjupdate_touji : MonoBehaviour
{
	public GameObject xjtarget;
	public GameObject xiangjipos;
	public GameObject xiangjirot;
	public float xiangjibili = 2f;
	public float moveguodu;
	public float roteguodu;
	public bool guaiwuchuchang;
	public GameObject guaiwutarget;
	public GameObject fj;
	public float timegaga;
	public GameObject xiangjipos1_old;
	GameObject xiangjirot1_old;
	public GameObject shengcheng;
	bool st;
	public bool buhuanyuan;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (st)
		{
			timegaga -= Time.deltaTime;
			// For example, with timegaga at 5 the trigger waits 3 s, hands the camera back while
			// the count is between 2 and 1.8, and deactivates this object at 1.
			if (timegaga > 2)
			{
				return;
			}
			if (timegaga <= 2 && timegaga > 1.8f)
			{
				xjtarget.GetComponent<MouseLookcc>().person = fj;
				if (!buhuanyuan)
				{
					xjtarget.GetComponent<MouseLookcc>().xiangjipos1 = xiangjipos1_old;
					xjtarget.GetComponent<MouseLookcc>().xiangjirot1 = xiangjirot1_old;
				}
				// moveguodu is set to a fixed 2 on the way back, whatever value was used on entry.
				xjtarget.GetComponent<MouseLookcc>().moveguodu = 2f;
				xjtarget.GetComponent<MouseLookcc>().roteguodu = roteguodu;
				xjtarget.GetComponent<MouseLookcc>().xiangjibili = xiangjibili;
			}
			else if (timegaga <= 1f)
			{
				if (shengcheng)
				{
					shengcheng.SetActive(true);
				}
				gameObject.SetActive(false);
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "fj")
		{
			// The saved values are whatever MouseLookcc held when fj entered, so they reflect any
			// earlier trigger's changes.
			xiangjipos1_old = xjtarget.GetComponent<MouseLookcc>().xiangjipos1;
			xiangjirot1_old = xjtarget.GetComponent<MouseLookcc>().xiangjirot1;
			xjtarget.GetComponent<MouseLookcc>().xiangjipos1 = xiangjipos;
			xjtarget.GetComponent<MouseLookcc>().xiangjirot1 = xiangjirot;
			xjtarget.GetComponent<MouseLookcc>().moveguodu = moveguodu;
			xjtarget.GetComponent<MouseLookcc>().roteguodu = roteguodu;
			xjtarget.GetComponent<MouseLookcc>().xiangjibili = xiangjibili;
			if (guaiwuchuchang)
			{
				st = true;
				xjtarget.GetComponent<MouseLookcc>().person = guaiwutarget;
				xjtarget.GetComponent<MouseLookcc>().movespeed = 1.1f;
			}
			else
			{
				xjtarget.GetComponent<MouseLookcc>().movespeed = 10;
			}


		}
	}



}
