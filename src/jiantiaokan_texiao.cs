/*
 * Plays the timed effects of one attack by reading, every frame, the playback time of the
 * "tiaokan_new" clip on fj. Four time windows each fire once: they spawn blood prefabs when
 * zhuangtai.red is set, sword effect prefabs, and yinxiao sound objects whose volume scales with
 * zhuangtai.yinxiao. The chufa flag latches when a window fires and clears only when the time
 * lands in a gap between windows. The third window also reads powu_jiantiaokan on this object to
 * pick body and buwawa prefabs, shakes the camera and controller, and adds to the static life and
 * nuqi values. Apart from the windows, jian and jianqiao visibility follows the clip time every
 * frame.
 */
using InControl;
using UnityEngine;

public class jiantiaokan_texiao : MonoBehaviour {

	/// <summary>
	/// Object whose Animation holds the "tiaokan_new" clip; every timing check reads from it, and
	/// each spawned sound gets it as ren.
	/// </summary>
	public GameObject fj;
	/// <summary>
	/// Shown while the clip time is between 0.2 and 2.75 seconds, when jianqiao is hidden; outside
	/// that range the two swap.
	/// </summary>
	public GameObject jian;
	public GameObject jianqiao;

	public GameObject xue1;
	public GameObject xue1target;

	public GameObject xue2;
	public GameObject xue2target;

	public GameObject xue3;
	public GameObject xue3target;

	public GameObject shiti1,shiti2,shiti3,shiti4,shiti5;
	public GameObject buwawa_taldenix;
	public GameObject buwawa_xlx;//技能土
	public GameObject buwawa_zlx;//普通土
	public GameObject shititarget;
	public GameObject jingyuan;

	public GameObject jiantexiao1;
	public GameObject jiantexiao1target;
	public GameObject jiantexiao2target;
	public GameObject jiantexiao3target;
	
	/// <summary>
	/// Latch that keeps a window from firing again on later frames inside the same window. Because
	/// it clears only in a gap, a window fires only if some earlier frame fell in the gap before
	/// it.
	/// </summary>
	private bool chufa=false;

	public GameObject taldenix;
	public GameObject xj;
	public GameObject yinxiao;
	/// <summary>
	/// Scratch rotation shared by all spawns; each spawn sets it from this object's rotation plus
	/// an Euler offset just before use.
	/// </summary>
	private Quaternion cc;
	/// <summary>
	/// Assigned in the Inspector, except yinxiao1, which Start replaces.
	/// </summary>
	public AudioClip yinxiao1,jian1,jian2,jian3,shoudao;
	// Use this for initialization
	void Start () {
		 // Resources.Load gives null if nothing is at this path, and the as cast gives null if the
		 // asset is not an AudioClip, so the first and third window sounds then play no clip.
		 yinxiao1=Resources.Load("xinyinxiao/hit_jian7")as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
		// First window, 0.1 to 0.25 seconds. The ends are exclusive, so a frame at exactly 0.1 or
		// 0.25 neither fires nor clears chufa.
		if(fj.GetComponent<Animation> ()["tiaokan_new"].time>0.1f &&fj.GetComponent<Animation> ()["tiaokan_new"].time<0.25f &&chufa==false)
		{
			chufa=true;

			Vector3 a= transform.rotation.eulerAngles;
			// Turns the blood to face the other way; for example a yaw of 30 becomes -150, which
			// Unity accepts as an Euler angle.
			a=a+new Vector3(0,-180,0);
			cc.eulerAngles=a;
			if(zhuangtai.red)
				Instantiate(xue1,xue1target.transform.position+new Vector3(0,0,0),cc);

			a= transform.rotation.eulerAngles;
			a=a+new Vector3(0,0-10,0);
			cc.eulerAngles=a;
			// xue2 spawns at xue1target, the same point as xue1, but with the yaw turned only 10
			// degrees.
			if(zhuangtai.red)
				Instantiate(xue2,xue1target.transform.position+new Vector3(0,0,0),cc);

			a= transform.rotation.eulerAngles;
			a=a+new Vector3(4.5f,216,0);
			cc.eulerAngles=a;
			Instantiate(jiantexiao1,jiantexiao1target.transform.position+new Vector3(0,0,0),cc);


			//音效
			GameObject yinxiao_c1=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=yinxiao1;
			if(yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// The volume is the shared sound setting times 0.7; with zhuangtai.yinxiao at 1 the
			// result is 0.7, and at 0 the sound is silent.
			yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.7f;
			yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1f;
			yinxiao_c1.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=5f;
			// Gives the sound object the animated object and the clip name. The same pair goes to
			// every sound spawned here.
			yinxiao_c1.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c1.GetComponent<yinxiaoover> ().animationname="tiaokan_new";


			
			//音效
			GameObject yinxiao_c2=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=jian1;
			if(yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// Setting time after Play skips the first 0.11 seconds of jian1.
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().time=0.11f;
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.36f;
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1f;
			yinxiao_c2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=3f;
			yinxiao_c2.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c2.GetComponent<yinxiaoover> ().animationname="tiaokan_new";
			

		}
		else if(fj.GetComponent<Animation> ()["tiaokan_new"].time>0.33f &&fj.GetComponent<Animation> ()["tiaokan_new"].time<0.5f &&chufa==false)
		{
			chufa=true;
			Vector3 a= transform.rotation.eulerAngles;
			a=a+new Vector3(0,0,326);
			cc.eulerAngles=a;
			
			if(zhuangtai.red)
				Instantiate(xue1,xue2target.transform.position+new Vector3(0,0,0),cc);
			
			
			a= transform.rotation.eulerAngles;
			a=a+new Vector3(342,214,211);
			cc.eulerAngles=a;
			Instantiate(jiantexiao1,jiantexiao2target.transform.position+new Vector3(0,0,0),cc);


			//音效
			GameObject yinxiao_c3=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=yinxiao1;
			if(yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.8f;
			yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1f;
			yinxiao_c3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=5f;
			yinxiao_c3.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c3.GetComponent<yinxiaoover> ().animationname="tiaokan_new";
			
			
			
			//音效
			GameObject yinxiao_c4=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=jian2;
			if(yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// The jian2 clip starts 0.01 seconds in.
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().time=0.01f;
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.46f;
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1f;
			yinxiao_c4.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=3f;
			yinxiao_c4.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c4.GetComponent<yinxiaoover> ().animationname="tiaokan_new";


		}
		else if(fj.GetComponent<Animation> ()["tiaokan_new"].time>1.1f &&fj.GetComponent<Animation> ()["tiaokan_new"].time<1.3f &&chufa==false)
		{
			chufa=true;
			
			Vector3 a= transform.rotation.eulerAngles;
			a=a+new Vector3(0,0,0);
			cc.eulerAngles=a;


			// Only the first group with an active member is used, checked in the order taldenix, xlx,
			// zlx. If none is active, no body or buwawa object spawns, but jingyuan still opens
			// and the rest of this window runs.
			if(base.gameObject.GetComponent<powu_jiantiaokan>().taldenix1.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().taldenix2.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().taldenix3.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().taldenix4.activeSelf)
			{
				if(zhuangtai.red)
					Instantiate(shiti1,shititarget.transform.position+new Vector3(0,-0.66f,0),cc);//重新设置的位置
				// A Unity object tests false when it is unassigned or destroyed, so the buwawa
				// spawn is optional per group.
				if(buwawa_taldenix)
				{

					GameObject buwawac11=Instantiate(buwawa_taldenix,transform.position,cc);
					buwawac11.transform.localScale=new Vector3(1.18f,1.18f,1.18f);
					// The taldenix group passes "tiaokan_jian", while the xlx and zlx groups pass
					// "tiaokan_jian_new".
					buwawac11.GetComponent<buwawanew>().dhname="tiaokan_jian";
					buwawac11.GetComponent<buwawanew>().fj=base.gameObject.GetComponent<powu_jiantiaokan>().fj_caozuo;
				}
			}
			else if(base.gameObject.GetComponent<powu_jiantiaokan>().xlx1.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().xlx2.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().xlx3.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().xlx4.activeSelf)
			{
				
				
				if(zhuangtai.red)
					Instantiate(shiti5,shititarget.transform.position+new Vector3(0,-0.66f,0),cc);
				if(buwawa_xlx)
				{
					
					GameObject buwawac2=Instantiate(buwawa_xlx,transform.position,cc);
					buwawac2.transform.localScale=new Vector3(1.18f,1.18f,1.18f);
					buwawac2.GetComponent<buwawanew>().dhname="tiaokan_jian_new";
					buwawac2.GetComponent<buwawanew>().fj=base.gameObject.GetComponent<powu_jiantiaokan>().fj_caozuo;
				}
			}
			else if(base.gameObject.GetComponent<powu_jiantiaokan>().zlx1.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().zlx2.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().zlx3.activeSelf||base.gameObject.GetComponent<powu_jiantiaokan>().zlx4.activeSelf)

			{
				if(zhuangtai.red)
					Instantiate(shiti5,shititarget.transform.position+new Vector3(0,-0.66f,0),cc);
				if(buwawa_zlx)
				{
					
					GameObject buwawac4=Instantiate(buwawa_zlx,transform.position,cc);
					buwawac4.transform.localScale=new Vector3(1.18f,1.18f,1.18f);
					buwawac4.GetComponent<buwawanew>().dhname="tiaokan_jian_new";
					buwawac4.GetComponent<buwawanew>().fj=base.gameObject.GetComponent<powu_jiantiaokan>().fj_caozuo;
				}
			}
			jingyuan.GetComponent<jinghua_open> ().open();

			// Adding zero leaves cc unchanged, so xue1 gets the same rotation as the body.
			a=a+new Vector3(0,0,0);
			cc.eulerAngles=a;
			
			if(zhuangtai.red)
				Instantiate(xue1,xue2target.transform.position+new Vector3(0,0,0),cc);
			
			
			
			// Shakes the main camera with the arguments 2.2 and 6 on each firing of this window.
			Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.2f,6f);
			a= transform.rotation.eulerAngles;
			a=a+new Vector3(0,100,356);
			cc.eulerAngles=a;
			Instantiate(jiantexiao1,jiantexiao3target.transform.position+new Vector3(0,0,0),cc);

			//音效
			GameObject yinxiao_c5=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=jian3;
			if(yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().time=0.2f;
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.56f;
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1f;
			yinxiao_c5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=8f;
			yinxiao_c5.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c5.GetComponent<yinxiaoover> ().animationname="tiaokan_new";
			

			// Also shakes the controller through the static shoubing_shake, with 1.9 and 0.9.
			shoubing_shake.Shake(this.gameObject,1.9f,0.9f);

			// Each firing adds zhuangtai.zhongjie_huixue to life_nan1 and
			// zhuangtai.zhongjie_huinuqi to nuqi_nan1.
			zhuangtai.life_nan1=zhuangtai.life_nan1+zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1=zhuangtai.nuqi_nan1+zhuangtai.zhongjie_huinuqi;


		}
		else if(fj.GetComponent<Animation> ()["tiaokan_new"].time>2.7f &&fj.GetComponent<Animation> ()["tiaokan_new"].time<2.8f &&chufa==false)
		{
			chufa=true;

			GameObject yinxiao_c=Instantiate(yinxiao,base.gameObject.transform.position,base.gameObject.transform.rotation);
			yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=shoudao;
			if(yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().time=0.08f;
			yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.6f;
			yinxiao_c.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=0.9f;
			yinxiao_c.GetComponent<yinxiaoover> ().ren=fj;
			yinxiao_c.GetComponent<yinxiaoover> ().animationname="tiaokan_new";




		}

		else if(fj.GetComponent<Animation> ()["tiaokan_new"].time<0.1f||(
			(   fj.GetComponent<Animation> ()["tiaokan_new"].time>0.25f&&fj.GetComponent<Animation> ()["tiaokan_new"].time<0.33f
				 ||(fj.GetComponent<Animation> ()["tiaokan_new"].time>0.5f&&fj.GetComponent<Animation> ()["tiaokan_new"].time<1.1f
				 ||(fj.GetComponent<Animation> ()["tiaokan_new"].time>1.3f&&fj.GetComponent<Animation> ()["tiaokan_new"].time<2.7f
				 ||fj.GetComponent<Animation> ()["tiaokan_new"].time>2.8f
			)))))
		{
			chufa=false;
		}

		//重设武器状态

		if (fj.GetComponent<Animation> ()["tiaokan_new"].time > 2.75f||fj.GetComponent<Animation> ()["tiaokan_new"].time<0.2f) {
			jian.SetActive(false);
			jianqiao.SetActive(true);
		}
		else{
			jian.SetActive(true);
			jianqiao.SetActive(false);
		}
		
		if(fj.GetComponent<Animation> ()["tiaokan_new"].time>fj.GetComponent<Animation> ()["tiaokan_new"].length-0.05f-fps.ccyanchi)
		{
		}
	}
}
