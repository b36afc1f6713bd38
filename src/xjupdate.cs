/*
 * When an object named "fj" enters this trigger, the MouseLookcc on xjtarget is pointed at
 * xiangjipos and xiangjirot and given this component's blend values. With guaiwuchuchang set, a
 * countdown runs on timegaga. First fj's control stays off while the camera follows guaiwutarget.
 * Then the camera is handed back with the targets captured in Start. Then control is re-enabled
 * and this object is destroyed.
 */
using UnityEngine;


public class xjupdate : MonoBehaviour
{
	public GameObject xjtarget;
	public GameObject xiangjipos;
	public GameObject xiangjirot;
	public float moveguodu;
	public float roteguodu;
	public float xiangjibili = 2f;
	public bool guaiwuchuchang;
	public GameObject guaiwutarget;
	public GameObject fj;
	GameObject xiangjipos1_old;
	GameObject xiangjirot1_old;
	public float timegaga = 8;
	public GameObject shengcheng;
	public GameObject destoryobject;
	bool st;
	public bool jingshen;
	public GameObject jingshen_target;
	public bool zhuanhuanfeizd;
	// Use this for initialization
	void Start()
	{
		// The targets are captured at Start, not at trigger time, so the later restore returns to
		// the values the camera had when this object started.
		xiangjipos1_old = xjtarget.GetComponent<MouseLookcc>().xiangjipos1;
		xiangjirot1_old = xjtarget.GetComponent<MouseLookcc>().xiangjirot1;
	}

	// Update is called once per frame
	void Update()
	{
		if (st)
		{
			timegaga -= Time.deltaTime;
			// With the default of 8, fj is held still for 6 s and then gets the camera back
			// between 2 s and 1.8 s. Nothing happens between 1.8 s and 1 s, and at 1 s control
			// returns and this object is destroyed.
			if (timegaga > 2)
			{
				fj.GetComponent<caozuo_nan1>().enabled = false;
				fj.GetComponent<PersonAttack_nan1>().enabled = false;
				fj.GetComponent<PersonAnimation_nan1>().movez = 0;
				// A hit animation already in progress is left running; otherwise fj is forced to
				// idle and crossfades to daiji.
				if (fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
				{
					fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					fj.GetComponent<Animation>().CrossFade("daiji");
				}
			}
			else if (timegaga <= 2 && timegaga > 1.8f)
			{
				xjtarget.GetComponent<MouseLookcc>().person = fj;
				xjtarget.GetComponent<MouseLookcc>().xiangjipos1 = xiangjipos1_old;
				xjtarget.GetComponent<MouseLookcc>().xiangjirot1 = xiangjirot1_old;
				xjtarget.GetComponent<MouseLookcc>().moveguodu = moveguodu;
				xjtarget.GetComponent<MouseLookcc>().roteguodu = roteguodu;
				xjtarget.GetComponent<MouseLookcc>().xiangjibili = xiangjibili;
			}
			else if (timegaga <= 1f)
			{
				if (shengcheng)
				{
					shengcheng.SetActive(true);
				}
				// All four of fj's components are enabled here, including PersonAnimation_nan1 and
				// PersonHit_nan1.
				fj.GetComponent<caozuo_nan1>().enabled = true;
				fj.GetComponent<PersonAnimation_nan1>().enabled = true;
				fj.GetComponent<PersonAttack_nan1>().enabled = true;
				fj.GetComponent<PersonHit_nan1>().enabled = true;
				Destroy(gameObject);
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "fj")
		{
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
				fj.GetComponent<PersonAnimation_nan1>().movez = 0;
				fj.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				xjtarget.GetComponent<MouseLookcc>().movespeed = 10;
			}
			if (destoryobject)
			{
				destoryobject.SetActive(false);
			}

			// zhuanhuanfeizd sets maincc.gamenum to 1.
			if (zhuanhuanfeizd)
			{
				maincc.gamenum = 1;
			}

		}
	}



}
