/*
 * Fires one-shot effects at set points of the "zhongjie_qian2" animation playing on fj. Each
 * frame, Update reads that clip's time, and inside one of three windows it plays a rising sound,
 * spawns the shangsheng effect, or runs the impact step. The impact step spawns a body and a
 * ragdoll, shakes the camera and controller, plays a landing sound and adds health and rage
 * through zhuangtai. The chufa flag is cleared only while the time sits in a gap between windows,
 * so each window fires once per pass.
 */
using UnityEngine;

public partial class fangliqianci2_texiao : MonoBehaviour
{
	/// <summary>
	/// Object whose Animation holds the "zhongjie_qian2" state; every timing check reads its time,
	/// and each spawned sound object receives it as ren.
	/// </summary>
	public GameObject fj;
	public GameObject jian;
	public GameObject jianqiao;
	public GameObject shangsheng;
	public GameObject shangshengtarget;
	public GameObject xiapi;
	public GameObject xiapitarget;
	public GameObject xue3;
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
	public GameObject dajiantexiao1;
	public GameObject dajiantexiao1target;

	/// <summary>
	/// Set when a window fires and cleared only in the gaps, so a window can fire only after at
	/// least one frame has landed in a gap since the last firing.
	/// </summary>
	private bool chufa;

	public GameObject xj;	
	public GameObject taldenix;	
	public GameObject yinxiao;
	
	public AudioClip yinxiao1shengtian;
	public AudioClip yinxiao1_zadi;
	/// <summary>
	/// Scratch rotation rebuilt from Euler angles before each spawn; the eulerAngles setter
	/// replaces the whole rotation, so nothing carries over between uses.
	/// </summary>
	Quaternion cc;
	
	void Start ()
	{
	}

	void Update ()
	{

		// The windows are open intervals: 0.07 to 0.2, 0.3 to 0.5 and 1.8 to 2.0 seconds. Because
		// of the else-if chain, at most one fires per frame.
		if(fj.GetComponent<Animation>()["zhongjie_qian2"].time > 0.07f && fj.GetComponent<Animation>()["zhongjie_qian2"].time < 0.2f && !chufa)
		{
			chufa = true;			
			// Each sound is its own instance of the yinxiao prefab, placed at this object, and its
			// yinxiaoover component is given fj and the animation name.
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1shengtian;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// time is set after Play, so playback jumps 3.0 seconds into the clip instead of
			// starting at its beginning.
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.0f;
			// Volume follows the shared zhuangtai.yinxiao level: a level of 1.0 gives 0.88, and a
			// level of 0.5 gives 0.44.
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.08f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6.0f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "zhongjie_qian2";
		}
		else if(fj.GetComponent<Animation>()["zhongjie_qian2"].time > 0.3f && fj.GetComponent<Animation>()["zhongjie_qian2"].time < 0.5f && !chufa)
		{
			chufa = true;
			// Adding a zero vector leaves the angles unchanged, so shangsheng spawns with this
			// object's own rotation.
			Vector3 pd = transform.rotation.eulerAngles;
			pd += new Vector3 (0, 0, 0);
			cc.eulerAngles = pd;
			Instantiate(shangsheng,shangshengtarget.transform.position + new Vector3 (0, 0, 0),cc);
			
		}
		else if(fj.GetComponent<Animation>()["zhongjie_qian2"].time > 1.8f && fj.GetComponent<Animation>()["zhongjie_qian2"].time < 2.0f && !chufa)		
		{
			chufa = true;
			Vector3 pd = transform.rotation.eulerAngles;
			pd += new Vector3 (0, 0, 0);
			cc.eulerAngles = pd;
			
			// Only the first group with any active marker chooses the body and ragdoll prefab. The
			// taldenix group wins over xlx, which wins over zlx; if none is active, no body is spawned
			// but the rest of this step still runs.
			if(this.gameObject.GetComponent<powu_fangliqianci2>().taldenix1.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().taldenix2.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().taldenix3.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().taldenix4.activeSelf)
			{
				// shiti1 appears only when zhuangtai.red is set, but the ragdoll below is spawned
				// whenever its prefab is assigned, whatever red is.
				if(zhuangtai.red)
				{
					Instantiate(shiti1,shititarget.transform.position + new Vector3 (0, 0, 0),cc);
				}
				if(buwawa_taldenix)
				{
					// The taldenix ragdoll sits 0.5 below and 4 units behind shititarget, unlike the
					// xlx and zlx ragdolls, which spawn at the target itself.
					GameObject ac1 = Instantiate(buwawa_taldenix,shititarget.transform.position + new Vector3 (0, -0.5f, 0) - shititarget.transform.forward * 4.0f ,cc);
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);
					// The ragdoll's buwawanew gets the name "qian2" and the fj_caozuo object read
					// from powu_fangliqianci2 on this same GameObject.
					ac1.GetComponent<buwawanew>().dhname = "qian2";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci2>().fj_caozuo;	
				}
			}			
			else if(this.gameObject.GetComponent<powu_fangliqianci2>().xlx1.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().xlx2.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().xlx3.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().xlx4.activeSelf)
			{
				if(zhuangtai.red)
				{
					Instantiate(shiti5,shititarget.transform.position + new Vector3 (0, 0, 0),cc);
				}
				if(buwawa_xlx)
				{					
					GameObject ac1 = Instantiate(buwawa_xlx,shititarget.transform.position + new Vector3 (0, -0, 0),cc);				
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);					
					ac1.GetComponent<buwawanew>().dhname = "qian2";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci2>().fj_caozuo;	
				}
			}						
			else if(this.gameObject.GetComponent<powu_fangliqianci2>().zlx1.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().zlx2.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().zlx3.activeSelf || this.gameObject.GetComponent<powu_fangliqianci2>().zlx4.activeSelf)
			{
				if(zhuangtai.red)
				{
					Instantiate(shiti5,shititarget.transform.position + new Vector3 (0, 0, 0),cc);
				}
				if(buwawa_zlx)
				{					
					GameObject ac1 = Instantiate(buwawa_zlx,shititarget.transform.position + new Vector3 (0, -0, 0),cc);					
					ac1.transform.localScale = new Vector3 (1.18f , 1.18f, 1.18f);					
					ac1.GetComponent<buwawanew>().dhname = "qian2";
					ac1.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci2>().fj_caozuo;	
				}
			}			
			// These steps run whichever marker group matched, even when none did.
			jingyuan.GetComponent<jinghua_open>().open ();		
			Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.2f,6.0f);			
			// Pitching -90 on X from this object's angles sets the xiapi rotation, and xiapi
			// spawns 4.7 units above xiapitarget.
			pd = transform.rotation.eulerAngles;
			pd += new Vector3 (-90, 0, 0);
			cc.eulerAngles = pd;
			Instantiate(xiapi,xiapitarget.transform.position + new Vector3 (0, 4.7f, 0),cc);
			GameObject yxs = Instantiate(yinxiao,this.gameObject.transform.position,this.gameObject.transform.rotation);
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1_zadi;		
			if(yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// The landing sound starts 0.92 s into yinxiao1_zadi, at 0.58 of the shared volume.
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.92f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.58f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.08f;
			yxs.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6.0f;
			yxs.GetComponent<yinxiaoover>().ren = fj;
			yxs.GetComponent<yinxiaoover>().animationname = "zhongjie_qian2";
			shoubing_shake.Shake(this.gameObject,1.9f,0.7f);
			// Health gain on impact is zhongjie_huixue, plus 5 when citiao9 is nonzero, plus a
			// flat 8. For example, with zhongjie_huixue at 10 and citiao9 set, life_nan1 rises by
			// 23.
			zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
			if(zhuangtai.citiao9 != 0)
			{
				zhuangtai.life_nan1 += 5.0f;
			}
			zhuangtai.life_nan1 += 8.0f;			
			// Sets xulishijian to 2.0 on the PersonAttack_nan1 of the fj_caozuo object taken from
			// powu_fangliqianci2.
			this.gameObject.GetComponent<powu_fangliqianci2>().fj_caozuo.GetComponent<PersonAttack_nan1>().xulishijian = 2.0f;
		}
		// Clears chufa only in the gaps. At exactly 0.07, 0.2, 0.3, 0.5, 1.8 or 2.0, neither a
		// window nor a gap matches, so chufa keeps its value for that frame.
		if(fj.GetComponent<Animation>()["zhongjie_qian2"].time < 0.07f 
			|| (fj.GetComponent<Animation>()["zhongjie_qian2"].time > 0.2f && fj.GetComponent<Animation>()["zhongjie_qian2"].time < 0.3f) 
			|| (fj.GetComponent<Animation>()["zhongjie_qian2"].time > 0.5f && fj.GetComponent<Animation>()["zhongjie_qian2"].time < 1.8f) 
			|| fj.GetComponent<Animation>()["zhongjie_qian2"].time > 2.0f)
		{
			chufa = false;
		}
	}
}
