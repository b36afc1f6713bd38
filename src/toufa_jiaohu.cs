/*
 * Drives a set of rigid bodies, piaodai, from the player's animation state each frame. They are
 * held kinematic while QTEpd or qiboss is set, unless bozi is set. Otherwise they are released and
 * pushed outward from this object's position. fj is resolved only once in Start.
 */
using UnityEngine;

public class toufa_jiaohu : MonoBehaviour
{
	public GameObject fj;
	public GameObject[] piaodai;
	public bool bozi;
	public float power=1;
	public float radius =1;
	public float height =1;
	private float youhuatime=5;
	
	void Start ()
	{
		if(fj==null)
		{fj=GameObject.Find ("fj");}
	}
	
	
	public void metgodriven(bool  pd)
	{
		for(int i=0;i<piaodai.Length;i++)
		{
			if(piaodai[i].GetComponent<Rigidbody>())
			{
				piaodai[i].GetComponent<Rigidbody>().isKinematic=pd;
				if(pd)
				{
					piaodai[i].GetComponent<Rigidbody>().Sleep();
				}
			}
		}
	}
	
	void Update ()
	{
		// bozi exempts these bodies from freezing during QTE and qiboss states.
		if((zhuangtai.QTEpd&&!bozi)||(zhuangtai.qiboss&&!bozi))
		{
			// Resetting the timer makes the bodies wait 0.1 s after the freeze ends before they
			// are released.
			youhuatime=0;
			
				for(int i=0;i<piaodai.Length;i++)
				{piaodai[i].GetComponent<Rigidbody>().isKinematic=true;
				}
			
			return;
		}




		youhuatime+=Time.deltaTime;
		
		if(youhuatime>0.1f)
		{
			for(int i=0;i<piaodai.Length;i++)
			{piaodai[i].GetComponent<Rigidbody>().isKinematic=false;}

			// Idle, running while not walking, and attacking give a light push: 0.5 times power
			// from 0.2 units below, within 0.35 times radius.
			if(fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle||
			   (fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run&&
				!fj.GetComponent<PersonAnimation_nan1>().zoulu)||
			   fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack)
			{
				for(int i=0;i<piaodai.Length;i++)
				{
					if(piaodai[i].GetComponent<Rigidbody>())
					{
						piaodai[i].GetComponent<Rigidbody>().AddExplosionForce(power*0.5f,transform.position+new Vector3(0,-0.2f,0),radius*0.35f,height,ForceMode.Impulse);
					}
				}
			}else if(fj.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.die&&fj.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.hit)
			{
				if(bozi){return;}
				
				for(int i=0;i<piaodai.Length;i++)
				{
					if(piaodai[i].GetComponent<Rigidbody>())
					{
						piaodai[i].GetComponent<Rigidbody>().AddExplosionForce(power*1.2f,transform.position+new Vector3(0,0f,0),radius*0.8f,height,ForceMode.Impulse);
					}
				}
			}
		}
	}
}
