/*
 * Drives hits, effects, sounds and a final body spawn from the time of the "qianci_new" animation
 * on fj. Start loads the hit sound from Resources, and Update then checks five time windows in
 * order. The chufa flag, cleared only in the gaps between windows, lets each window fire once per
 * pass. The first three windows spawn xue effects at successive targets with sounds and shakes.
 * The fourth spawns the body and ragdoll, opens jingyuan, places jiantexiao1 and adds health and
 * rage, and the fifth plays the shoudao clip. Every frame, apart from the windows, Update also
 * sets which of jian and jianqiao is active.
 */
using UnityEngine;

public partial class jianqianci_texiao : MonoBehaviour
{
	/// <summary>
	/// Object whose Animation holds the "qianci_new" state read by every check; each spawned sound
	/// object receives it as ren.
	/// </summary>
	public GameObject fj;
	public GameObject jian;
	public GameObject jianqiao;

	/// <summary>
	/// The xue prefabs spawn only while zhuangtai.red is set, and prefab and target numbers do not
	/// line up. xue1 and xue2 go at xue1target in the first window, xue1 at xue2target in the
	/// second, and xue2 and xue3 at xue3target in the third.
	/// </summary>
	public GameObject xue1; 			public GameObject xue1target;
	public GameObject xue2; 			public GameObject xue2target;
	public GameObject xue3; 			public GameObject xue3target;
	
	public GameObject shiti1; 			
	public GameObject shiti2; 			
	public GameObject shiti3; 			
	public GameObject shiti4;
	public GameObject shiti5;
	public GameObject buwawa_taldenix; 			
	public GameObject buwawa_xlx;	
	public GameObject buwawa_zlx;
	public GameObject shititarget;
	public GameObject jingyuan;
	public GameObject jiantexiao1;
	public GameObject jiantexiao1target;
	/// <summary>
	/// Set when a window fires and cleared only when the time is in a gap, so the next window needs
	/// at least one gap frame first.
	/// </summary>
	private bool chufa;
	public GameObject taldenix;	
	public GameObject xj;	
	public GameObject yinxiao;
	public AudioClip yinxiao1;
	public AudioClip jian1;
	public AudioClip jian2;
	public AudioClip jian3;
	public AudioClip shoudao;
	/// <summary>
	/// Scratch rotation, fully overwritten through eulerAngles before each spawn.
	/// </summary>
	Quaternion cc;
	
	void Start ()
	{		
		// Loads hit_jian6 from a Resources folder and replaces any clip assigned to yinxiao1 in
		// the Inspector; if the asset is not found, the as-cast leaves yinxiao1 null.
		yinxiao1 = Resources.Load("xinyinxiao/hit_jian6")as AudioClip;

	}

	void Update ()
	{
		// The five windows are open intervals: 0.25 to 0.4, 0.5 to 0.65, 0.95 to 1.05, 1.31 to 1.5
		// and 2.6 to 2.75 seconds. The else-if chain lets at most one fire per frame.
		if(fj.GetComponent<Animation>()["qianci_new"].time > 0.25f && fj.GetComponent<Animation>()["qianci_new"].time < 0.4f && !chufa)
		{
			chufa = true;
			Vector3 pd = transform.rotation.eulerAngles;
			// Yaw of -180 from this object's heading for xue1; the next spawn reuses the same
			// target with a yaw of +10.
			pd += new Vector3 (0, -180, 0);
			cc.eulerAngles = pd;
			if(zhuangtai.red)
			{
				Instantiate(xue1,xue1target.transform.position + new Vector3 (0, 0, 0),cc);	
			}
			pd = transform.rotation.eulerAngles;
			pd += new Vector3 (0, 10, 0);
			cc.eulerAngles = pd;
			if(zhuangtai.red)
			{
				Instantiate(xue2,xue1target.transform.position + new Vector3 (0, 0, 0),cc);
			}			
			Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,1.5f,6.0f);
			// Two sound objects start together. yinxiao1 plays from its beginning at 0.88 of the
			// shared volume, and jian1 is seeked to 0.01 s and played at 0.36.
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5.0f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "qianci_new";
			GameObject yxs2 = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jian1;		
			if(yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
			yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.36f;
			yxs2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
			yxs2.GetComponent<yinxiaoover>().ren = fj;
			yxs2.GetComponent<yinxiaoover>().animationname = "qianci_new";
		}
		else if(fj.GetComponent<Animation>()["qianci_new"].time > 0.5f && fj.GetComponent<Animation>()["qianci_new"].time < 0.65f && !chufa)
		{
			chufa = true;
			Vector3 pd = transform.rotation.eulerAngles;
			// Second hit: xue1 at xue2target with a yaw of -100, then yinxiao1 and jian2 at 0.26
			// volume.
			pd += new Vector3 (0, -100, 0);
			cc.eulerAngles = pd;
			if(zhuangtai.red)
			{
				Instantiate(xue1,xue2target.transform.position + new Vector3 (0, 0, 0),cc);
			}
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5.0f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "qianci_new";
			GameObject yxs1 = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jian2;		
			if(yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
			yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.26f;
			yxs1.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
			yxs1.GetComponent<yinxiaoover>().ren = fj;
			yxs1.GetComponent<yinxiaoover>().animationname = "qianci_new";
			// This controller shake passes an extra true argument, unlike the other shoubing_shake
			// calls in these two files.
			shoubing_shake.Shake(this.gameObject,1.6f,0.9f,true);

		}
		else if(fj.GetComponent<Animation>()["qianci_new"].time > 0.95f && fj.GetComponent<Animation>()["qianci_new"].time < 1.05f && !chufa)
		{
			chufa = true;
			Vector3 pd = transform.rotation.eulerAngles;
			// Third hit: xue2 at a yaw of +10 and xue3 at -70, both at xue3target.
			pd += new Vector3 (0, 10, 0);
			cc.eulerAngles = pd;
			if(zhuangtai.red)
			{
				Instantiate(xue2,xue3target.transform.position + new Vector3 (0, 0, 0),cc);
			}
			pd = transform.rotation.eulerAngles;
			pd += new Vector3 (0, -70, 0);
			cc.eulerAngles = pd;
			if(zhuangtai.red)
			{
				Instantiate(xue3,xue3target.transform.position + new Vector3 (0, 0, 0),cc);	
			}
			Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,1.5f,6.0f);
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jian3;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
			// jian3 plays at 1.36 times the shared volume, the largest factor used here, with
			// minDistance 8 against 5 in the earlier hits.
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.36f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.0f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8.0f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "qianci_new";
		}
		else if(fj.GetComponent<Animation>()["qianci_new"].time > 1.31f && fj.GetComponent<Animation>()["qianci_new"].time < 1.5f && !chufa)
		{
			chufa = true;
			Vector3 pd = transform.rotation.eulerAngles;
			pd += new Vector3 (0, 0, 0);
			cc.eulerAngles = pd;
			
			// The first group with an active marker wins: taldenix, then xlx, then zlx. shiti1
			// goes with taldenix and shiti5 with the other two, each spawned 0.66 below
			// shititarget.
			if(this.gameObject.GetComponent<powu_jianqianci>().taldenix1.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().taldenix2.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().taldenix3.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().taldenix4.activeSelf)
			{
				if(zhuangtai.red)
				{
					Instantiate(shiti1,shititarget.transform.position + new Vector3 (0, -0.66f, 0),cc);
				}
				if(buwawa_taldenix)
				{
					// Ragdolls here are placed relative to this object, 0.15 up, 0.2 right and 1
					// forward, not at shititarget. The taldenix ragdoll gets the "qianci_jian" clip
					// name, while the others get "qianci_jian_new".
					GameObject ac1 = Instantiate(buwawa_taldenix,transform.position + new Vector3 (0, 0.15f, 0) + transform.right * 0.2f + transform.forward,cc);
					// All three ragdolls are scaled to 1.18 on each axis before buwawanew is set
					// up.
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);
					ac1.GetComponent<buwawanew>().dhname = "qianci_jian";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_jianqianci>().fj_caozuo;	
				}
			}			
			else	if(this.gameObject.GetComponent<powu_jianqianci>().xlx1.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().xlx2.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().xlx3.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().xlx4.activeSelf)
			{
				if(zhuangtai.red)
				{
					Instantiate(shiti5,shititarget.transform.position + new Vector3 (0, -0.66f, 0),cc);
				}
				if(buwawa_xlx)
				{					
					GameObject ac1 = Instantiate(buwawa_xlx,transform.position + new Vector3 (0, 0.15f, 0) + transform.right * 0.2f + transform.forward,cc);					
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);					
					ac1.GetComponent<buwawanew>().dhname = "qianci_jian_new";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_jianqianci>().fj_caozuo;	
				}
			}
			else	if(this.gameObject.GetComponent<powu_jianqianci>().zlx1.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().zlx2.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().zlx3.activeSelf || this.gameObject.GetComponent<powu_jianqianci>().zlx4.activeSelf)
			{
				if(zhuangtai.red)
				{
					Instantiate(shiti5,shititarget.transform.position + new Vector3 (0, -0.66f, 0),cc);
				}
				if(buwawa_zlx)
				{				
					GameObject ac1 = Instantiate(buwawa_zlx,transform.position + new Vector3 (0, 0.15f, 0) + transform.right * 0.2f + transform.forward,cc);					
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);					
					ac1.GetComponent<buwawanew>().dhname = "qianci_jian_new";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_jianqianci>().fj_caozuo;	
				}
			}			
			// The jingyuan open and the 2.2 camera shake run whichever group matched, even when
			// none did.
			jingyuan.GetComponent<jinghua_open>().open ();		
			Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.2f,6.0f);			
			pd = transform.rotation.eulerAngles;
			// Adds 350 on X and 332 on Z to this object's angles, and jiantexiao1 spawns with that
			// tilt at jiantexiao1target.
			pd += new Vector3 (350, 0, 332);
			cc.eulerAngles = pd;
			Instantiate(jiantexiao1,jiantexiao1target.transform.position + new Vector3 (0, 0, 0),cc);
			shoubing_shake.Shake(this.gameObject,1.9f,0.9f);
			
			// This impact adds only zhongjie_huixue and zhongjie_huinuqi, with no citiao9 or flat
			// bonus, unlike the impact step in fangliqianci2_texiao.
			zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
		}
		else if(fj.GetComponent<Animation>()["qianci_new"].time > 2.6f && fj.GetComponent<Animation>()["qianci_new"].time < 2.75f && !chufa)
		{
			chufa = true;
			// The fifth window only plays shoudao, seeked to 0.08 s, at 0.6 volume and pitch 0.9;
			// minDistance is left at the prefab's value.
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shoudao;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.08f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "qianci_new";
		}
		// The gap ranges between windows. Their bounds are strict, like those of the windows, so a
		// frame at exactly a boundary value leaves chufa unchanged.
		if(fj.GetComponent<Animation>()["qianci_new"].time < 0.25f 
			|| (fj.GetComponent<Animation>()["qianci_new"].time > 0.4f && fj.GetComponent<Animation>()["qianci_new"].time < 0.5f) 
			|| (fj.GetComponent<Animation>()["qianci_new"].time > 0.65f && fj.GetComponent<Animation>()["qianci_new"].time < 0.95f) 
			|| (fj.GetComponent<Animation>()["qianci_new"].time > 1.05f && fj.GetComponent<Animation>()["qianci_new"].time < 1.31f) 
			|| (fj.GetComponent<Animation>()["qianci_new"].time > 1.5f && fj.GetComponent<Animation>()["qianci_new"].time < 2.6f) 
			|| fj.GetComponent<Animation>()["qianci_new"].time > 2.75f)
		{
			chufa = false;
		}
		
		
		
		// Both inner branches do the same thing, so jian is hidden and jianqiao shown when the
		// time is below 0.20 or above 2.63, and the reverse from 0.20 to 2.63 inclusive. For
		// example, at 1.0 jian is active, while at 2.7, inside the last window, jianqiao is.
		if(fj.GetComponent<Animation>()["qianci_new"].time > 2.63f || fj.GetComponent<Animation>()["qianci_new"].time < 0.20f)
		{			
			if(fj.GetComponent<Animation>()["qianci_new"].time < 0.20f)
			{
				jian.SetActive (false);jianqiao.SetActive (true);
			}
			else
			{
				jian.SetActive (false);jianqiao.SetActive (true);
			}
		}
		else
		{
			jian.SetActive (true);jianqiao.SetActive (false);
		}
		
		
	}
}
