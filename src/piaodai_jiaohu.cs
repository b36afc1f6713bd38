/*
 * Pushes a set of rigid bodies, piaodai, away from the player while the player is within juli and
 * neither dead nor hit. It freezes them again after the player has stayed beyond juli + 3 long
 * enough. Update follows fl_obj when fjwuqi is 4 and fj_obj otherwise. metgodriven toggles
 * isKinematic on each element that has a Rigidbody and puts it to sleep when freezing. With
 * suolian set, an AudioSource plays during pushes and fades out.
 */
using UnityEngine;

public class piaodai_jiaohu : MonoBehaviour
{
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject[] piaodai;
	public float  juli=8;
	public bool suolian;
	public float power=1;
	public float radius =1;
	public float height =1;
	private float youhuatime=5;
	
	void Start ()
	{
		if(fj==null)
		{fj=GameObject.Find ("fj");}

		// If the player holds neither alternate model, both stay null. Update then sets fj to null
		// and returns every frame.
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{fj_obj=fj;fl_obj=fj.GetComponent<PersonAttack_nan1>().fangli_model;}
		else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{fl_obj=fj;fj_obj=fj.GetComponent<PersonAttack_nan1>().fangjin_model;}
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
		if(zhuangtai.fjwuqi==4)
		{if(fj!=fl_obj){fj=fl_obj;}}
		else
		{if(fj!=fj_obj){fj=fj_obj;}}
		
		if(fj==null)
		{return;}
		
		
		// Squared distance, compared below with squared radii.
		float juli_pd=Vector3.SqrMagnitude(gameObject.transform.position-fj.transform.position);//取距离
		
		if(juli_pd<juli*juli&&fj.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.die&&fj.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.hit)
		{
			youhuatime=0;
			
			metgodriven(false);
			
			for(int i=0;i<piaodai.Length;i++)
			{
				if(piaodai[i].GetComponent<Rigidbody>())
				{
					// The blast originates 0.8 units above the player, with 1.2 times power and
					// 0.8 times radius, applied as an impulse every frame in range.
					piaodai[i].GetComponent<Rigidbody>().AddExplosionForce(power*1.2f,fj.transform.position+new Vector3(0,0.8f,0),radius*0.8f,height,ForceMode.Impulse);
				}

				// Restarts the clip at 0.1 s with volume 0.58, but only when it is not already
				// playing.
				if(suolian&&!GetComponent<AudioSource>().isPlaying)
				{GetComponent<AudioSource>().time=0.1f;GetComponent<AudioSource>().volume=0.58f;GetComponent<AudioSource>().Play();}
			}
		}
		// Between juli and juli + 3 nothing changes. Bodies freeze only when youhuatime passes 6,
		// which is 6 s normally or 3 s with suolian. The initial value of 5 makes the first freeze
		// come after 1 s, or 0.5 s with suolian.
		if(juli_pd>(juli+3)*(juli+3))
		{
			if(suolian)
				{youhuatime+=Time.deltaTime*2;}
			else
			{youhuatime+=Time.deltaTime;}

			if(youhuatime>6)
			{
				metgodriven(true);
			}
		}


		if(suolian&&GetComponent<AudioSource>().isPlaying)
		{
			// After 1.1 s the volume drops by 1.2 per second, so 0.58 reaches zero about 0.48 s
			// later. Playback stops at 2.6 s.
			if(GetComponent<AudioSource>().time>1.1f)
			{GetComponent<AudioSource>().volume=GetComponent<AudioSource>().volume-Time.deltaTime*1.2f;}
if(GetComponent<AudioSource>().time>2.6f)
{GetComponent<AudioSource>().Stop();}
		}
	}
}
