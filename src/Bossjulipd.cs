/*
 * While ShujingHit.life is above zero, each frame pushes a sideways offset into the boss's current
 * target through its bossweiyi field and keeps this object level with that target. The target
 * comes from the boss's ShujingCaozuo. Which animation component gets written depends on the
 * target's name, "lh" or "fj"; for any other name nothing is written.
 */
using UnityEngine;

public class Bossjulipd:MonoBehaviour {
	public GameObject boss;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(ShujingHit.life>0)	
		{
			// The target in this object's local space; only the sign of x is used, to pick the
			// push direction.
			Vector3 pdd=transform.InverseTransformPoint(boss.GetComponent<ShujingCaozuo>().target.position);
			int canshu1;
			// Example: a local x of 0.5 gives 10, while a local x of 0 or -0.5 gives -8, so the
			// two sides push with different magnitudes.
			if(pdd.x>0)
			{
				canshu1=10;
			}
			else
			{
				canshu1=-8;
			}
			// Within 3.6 units the offset applies only while the target is attacking or running.
			// Otherwise, and beyond that range, it is cleared to zero so no old push stays on the
			// target.
			if(Vector3.Distance(gameObject.transform.position,boss.GetComponent<ShujingCaozuo>().target.position)<3.6f)
			{
				if(boss.GetComponent<ShujingCaozuo>().target.name=="lh")
				{
					if(boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.attack||boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.run)
					{
						boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan2>().bossweiyi=new Vector3(0,0,canshu1);
					}
					else
					{
						boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan2>().bossweiyi=new Vector3(0,0,0);
					}
				}
				else if(boss.GetComponent<ShujingCaozuo>().target.name=="fj")
				{
					if(boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack||boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run)
					{
						boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan1>().bossweiyi=new Vector3(0,0,canshu1);
					}
					else
					{
						boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan1>().bossweiyi=new Vector3(0,0,0);
					}
				}
			}
			else
			{
				if(boss.GetComponent<ShujingCaozuo>().target.name=="lh")
				{
					boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan2>().bossweiyi=new Vector3(0,0,0);
				}
				else if(boss.GetComponent<ShujingCaozuo>().target.name=="fj")
				{
					boss.GetComponent<ShujingCaozuo>().target.GetComponent<PersonAnimation_nan1>().bossweiyi=new Vector3(0,0,0);
				}
			}
			// Copying the target's y means the next frame's 3D distance check is driven mainly by
			// horizontal separation.
			gameObject.transform.position=new Vector3(gameObject.transform.position.x,boss.GetComponent<ShujingCaozuo>().target.position.y,gameObject.transform.position.z);
		}
	}
}
