/*
 * Sets this renderer's material to siwang whenever the ren object of the gensui_new on this object
 * is in the die, die1 or zhanbai2 hit state, and to zhengchang otherwise, checked every frame.
 */
using UnityEngine;

public class xiaoditu_siwang : MonoBehaviour
{
	public Material zhengchang;
	public Material siwang;
	void Start ()
	{}

	void Update ()
	{
		if(gameObject.GetComponent<gensui_new>().ren.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.die
		   ||gameObject.GetComponent<gensui_new>().ren.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.die1
		   ||gameObject.GetComponent<gensui_new>().ren.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.zhanbai2)
		{
			gameObject.GetComponent<Renderer>().material=siwang;}
		else
		{gameObject.GetComponent<Renderer>().material=zhengchang;}
	}
}
