/*
 * Drives the timed effects of the qiankan_dajian01 clip on fj by reading its playback time every
 * frame and firing each of four windows at most once per pass. The windows run in order: 0.62–0.86
 * gives blood, a hit sound and camera and controller shake; 1.10–1.25 gives a louder second sound;
 * 2.00–2.20 is the kill with corpse, ragdoll, effect prefab and life and nuqi gain; 3.50–3.65
 * gives a final sound. The chufa latch ties the branches together. The same time also decides
 * whether jian or jianqiao is active.
 */
using UnityEngine;

public partial class dajianqianci1_texiao : MonoBehaviour {
	public GameObject fj;public GameObject jian;public GameObject jianqiao;
	public GameObject xue1;public GameObject xue1target;public GameObject xue2;
	public GameObject xue2target;public GameObject xue3;
	public GameObject shiti1;public GameObject shiti2;public GameObject shiti3;
	public GameObject shiti4;public GameObject shiti5;
	public GameObject buwawa_taldenix;public GameObject buwawa_xlx;public GameObject buwawa_zlx;
	public GameObject shititarget;public GameObject jingyuan;
	public GameObject dajiantexiao1;public GameObject dajiantexiao1target;
	/// <summary>
	/// Set when a window fires and cleared only on a frame in a gap. Frames at 1.15 and 1.20 both
	/// lie in the second window, but only 1.15 fires; a frame at 1.30 clears the latch so the
	/// 2.00–2.20 window can fire.
	/// </summary>
	private bool chufa;
	public GameObject xj;public GameObject taldenix;
	public GameObject yinxiao;public AudioClip yinxiao1;public AudioClip yinxiao2;
	public AudioClip shoudao;
	/// <summary>
	/// Scratch rotation reused by every spawn; each branch sets its eulerAngles from the object's
	/// rotation plus an offset before it is read.
	/// </summary>
	Quaternion cc;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Bounds are strict, so a frame exactly on 0.62 or 0.86, or a frame step that jumps over
		// the whole window, fires nothing here.
		if(fj.GetComponent<Animation>()["qiankan_dajian01"].time>0.62f&&fj.GetComponent<Animation>()["qiankan_dajian01"].time<0.86f&&!chufa){
			chufa=true;
			// At yaw 0 the first blood prefab spawns at yaw 100 and roll 330, a 30 degree tilt.
			Vector3 rr=transform.rotation.eulerAngles;rr+=new Vector3(0,100f,330f);cc.eulerAngles=rr;
			// Each blood spawn depends on zhuangtai.red; the shakes and sound further down do not.
			if (zhuangtai.red==true){
				Instantiate(xue1, xue1target.transform.position + new Vector3(0f, 0f, 0f), cc);
			}
			// xue2 and xue3 both spawn at xue2target, turned 180 and 110 degrees of yaw from the
			// object.
			rr=transform.rotation.eulerAngles;rr+=new Vector3(0,180f,0);cc.eulerAngles=rr;
			if (zhuangtai.red==true){
				Instantiate(xue2, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
			}rr=transform.rotation.eulerAngles;rr+=new Vector3(0,110f,0);cc.eulerAngles=rr;
			if (zhuangtai.red==true){
				Instantiate(xue3, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc); 
			}
			Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 1.5f, 6.0f);
			// A new sound object is spawned per cue and set up after Play, at 0.7 of the global
			// zhuangtai.yinxiao. minDistance 5 keeps it at full level within 5 units.
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=yinxiao1;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*0.7f;
			muham_bocha.GetComponent<AudioSource>().pitch =1f;muham_bocha.GetComponent<AudioSource>().minDistance =5f;
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="qiankan_dajian01";
			shoubing_shake.Shake (this.gameObject, 1.6f,0.9f,true);
		}else if(fj.GetComponent<Animation>()["qiankan_dajian01"].time>1.1f&&fj.GetComponent<Animation>()["qiankan_dajian01"].time<1.25f&&!chufa){
			chufa=true;
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=yinxiao2;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			// Playback skips the first 0.04 seconds. Volume is limited to 0–1, so the 1.7 factor
			// stays below full only while zhuangtai.yinxiao is under about 0.59. minDistance 8
			// widens the full-level radius.
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().time =0.04f;
			muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*1.7f;muham_bocha.GetComponent<AudioSource>().pitch =0.9f;
			muham_bocha.GetComponent<AudioSource>().minDistance =8f;
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="qiankan_dajian01";
		}else if(fj.GetComponent<Animation>()["qiankan_dajian01"].time>2f&&fj.GetComponent<Animation>()["qiankan_dajian01"].time<2.2f&&!chufa){
			chufa=true;
			// The zero offset gives the corpse and ragdoll the object's own rotation.
			Vector3 rr=transform.rotation.eulerAngles;rr+=new Vector3(0,0f,0f);cc.eulerAngles=rr;
			// Enemy types are checked in the order taldenix, xlx, zlx on powu_dajianqianci1. Only the
			// first matching type spawns a corpse and ragdoll. If none matches, the rest of the
			// kill effects still run.
			if (gameObject.GetComponent<powu_dajianqianci1>().taldenix1.activeSelf ||
				gameObject.GetComponent<powu_dajianqianci1>().taldenix2.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().taldenix3.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().taldenix4.activeSelf ){
				if (zhuangtai.red==true){
					// The corpse spawns exactly at shititarget; the taldenix group uses shiti1 and
					// the other two groups use shiti5.
					Instantiate(shiti1, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
				}if(buwawa_taldenix!=null){
					// The ragdoll is placed 0.6 up and 0.5 along the object's forward axis; at the
					// origin facing +z it lands at (0, 0.6, 0.5). It is then scaled 1.18 and given
					// the clip name and powu_dajianqianci1's fj_caozuo.
					GameObject buwawa=Instantiate(buwawa_taldenix, transform.position + new Vector3(0f, 0.6f, 0f)+transform.forward*0.5f, 
													cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="qiankan_dajian01";buwawa.GetComponent<buwawanew>().fj=
						gameObject.GetComponent<powu_dajianqianci1>().fj_caozuo;
				}
			}else if (gameObject.GetComponent<powu_dajianqianci1>().xlx1.activeSelf ||
				gameObject.GetComponent<powu_dajianqianci1>().xlx2.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().xlx3.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().xlx4.activeSelf ){
				if (zhuangtai.red==true){
					Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
				}if(buwawa_xlx!=null){
					GameObject buwawa=Instantiate(buwawa_xlx, transform.position + new Vector3(0f, 0.6f, 0f)+transform.forward*0.5f, 
													cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="qiankan_dajian01";buwawa.GetComponent<buwawanew>().fj=
						gameObject.GetComponent<powu_dajianqianci1>().fj_caozuo;
				}
			}else if (gameObject.GetComponent<powu_dajianqianci1>().zlx1.activeSelf ||
				gameObject.GetComponent<powu_dajianqianci1>().zlx2.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().zlx3.activeSelf || 
				gameObject.GetComponent<powu_dajianqianci1>().zlx4.activeSelf ){
				if (zhuangtai.red==true){
					Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
				}if(buwawa_zlx!=null){
					GameObject buwawa=Instantiate(buwawa_zlx, transform.position + new Vector3(0f, 0.6f, 0f)+transform.forward*0.5f, 
													cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="qiankan_dajian01";buwawa.GetComponent<buwawanew>().fj=
						gameObject.GetComponent<powu_dajianqianci1>().fj_caozuo;
				}
			}jingyuan.GetComponent<jinghua_open>().open();
			// This runs after the enemy checks whether or not a group matched, with a 2.2 shake
			// against 1.5 at the first hit.
			Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 2.2f, 6.0f);
			rr=transform.rotation.eulerAngles;rr+=new Vector3(0,0f,0);cc.eulerAngles=rr;
			// The kill effect spawns at dajiantexiao1target with the object's rotation unchanged.
			Instantiate(dajiantexiao1, dajiantexiao1target.transform.position + new Vector3(0f, 0f, 0f), cc);
			shoubing_shake.Shake (this.gameObject, 1.9f,0.9f);
			// Life and nuqi rise by the global zhongjie amounts; nothing here limits the result.
			zhuangtai.life_nan1 +=zhuangtai.zhongjie_huixue;zhuangtai.nuqi_nan1+=zhuangtai.zhongjie_huinuqi;
			
		}else if(fj.GetComponent<Animation>()["qiankan_dajian01"].time>3.5f&&fj.GetComponent<Animation>()["qiankan_dajian01"].time<3.65f&&!chufa){
			chufa=true;
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=shoudao;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			// The shoudao clip starts 0.05 seconds in, at 0.9 of zhuangtai.yinxiao.
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().time =0.05f;
			muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*0.9f;muham_bocha.GetComponent<AudioSource>().pitch =1f;
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="qiankan_dajian01";
		}else if(fj.GetComponent<Animation>()["qiankan_dajian01"].time<0.62f||(fj.GetComponent<Animation>()["qiankan_dajian01"].time>0.86f&&
			fj.GetComponent<Animation>()["qiankan_dajian01"].time<1.1f)||(fj.GetComponent<Animation>()["qiankan_dajian01"].time>1.25f&&
			fj.GetComponent<Animation>()["qiankan_dajian01"].time<2f)||(fj.GetComponent<Animation>()["qiankan_dajian01"].time>2.2f&&
			fj.GetComponent<Animation>()["qiankan_dajian01"].time<3.5f)||fj.GetComponent<Animation>()["qiankan_dajian01"].time>3.65f){
			// Matches only times in the gaps between windows, so chufa stays set for the rest of a
			// window that has fired.
			chufa=false;
		}if (fj.GetComponent<Animation>()["qiankan_dajian01"].time>3.62f || fj.GetComponent<Animation>()["qiankan_dajian01"].time<0.2f){
			// jianqiao is active before 0.2 and after 3.62, and jian is active in between. 3.62
			// lies inside the 3.50–3.65 window, so the swap happens during that sound.
			jian.SetActive(false);jianqiao.SetActive(true);
		}else{jian.SetActive(true);jianqiao.SetActive(false);}
	}
}
