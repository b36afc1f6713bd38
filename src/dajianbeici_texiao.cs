/*
 * Drives the timed effects of the beici_dajian clip on fj by reading the clip's playback time
 * every frame and firing each of four windows at most once per pass. The windows run in order:
 * 0.65–0.85 gives blood, a hit sound and shakes; 1.25–1.40 gives a second sound; 1.70–1.90 is the
 * kill with corpse, ragdoll, effect prefab and life and nuqi gain; 3.00–3.15 gives a last sound.
 * The chufa latch links the branches. The same time also picks whether jian or jianqiao is shown.
 */
using UnityEngine;

public partial class dajianbeici_texiao : MonoBehaviour {
	public GameObject fj;public GameObject jian;public GameObject jianqiao;
	public GameObject xue1;public GameObject xue1target;public GameObject xue2;
	public GameObject xue2target;public GameObject xue3;
	public GameObject shiti1;public GameObject shiti2;public GameObject shiti3;
	public GameObject shiti4;public GameObject shiti5;
	public GameObject buwawa_taldenix;public GameObject buwawa_xlx;public GameObject buwawa_zlx;
	public GameObject shititarget;public GameObject jingyuan;
	public GameObject dajiantexiao1;public GameObject dajiantexiao1target;
	/// <summary>
	/// Set when a window fires and cleared by the gap branch of Update. Frames at 0.70 and 0.75
	/// both lie in the first window, but only 0.70 fires; a frame at 0.90 clears the latch so the
	/// 1.25–1.40 window can fire.
	/// </summary>
	private bool chufa;
	public GameObject xj;public GameObject taldenix;
	public GameObject yinxiao;public AudioClip yinxiao1;public AudioClip yinxiao2;
	public AudioClip shoudao;
	/// <summary>
	/// Scratch rotation shared by every spawn; each branch assigns its eulerAngles from the
	/// object's current rotation plus an offset before reading it.
	/// </summary>
	Quaternion cc;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Bounds are strict, so a time exactly on a bound fires nothing, and neither does a frame
		// step that passes over a whole window.
		if(fj.GetComponent<Animation>()["beici_dajian"].time>0.65f&&fj.GetComponent<Animation>()["beici_dajian"].time<0.85f&&!chufa){
			chufa=true;
			// Offsets add to the object's own angles: at yaw 30 the first blood prefab spawns at
			// yaw 130 with roll 336, a 24 degree tilt the other way.
			Vector3 rr=transform.rotation.eulerAngles;rr+=new Vector3(0,100f,336f);cc.eulerAngles=rr;
			// Blood prefabs spawn only while zhuangtai.red is true; the shakes and sound below run
			// regardless.
			if (zhuangtai.red==true){
				Instantiate(xue1, xue1target.transform.position + new Vector3(0f, 0f, 0f), cc);
			}
			rr=transform.rotation.eulerAngles;rr+=new Vector3(0,180f,0);cc.eulerAngles=rr;
			if (zhuangtai.red==true){
				Instantiate(xue2, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
			}rr=transform.rotation.eulerAngles;rr+=new Vector3(0,110f,0);cc.eulerAngles=rr;
			if (zhuangtai.red==true){
				// xue3 shares xue2target's position and differs from xue2 only by a 110 instead of
				// 180 degree yaw offset.
				Instantiate(xue3, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc); 
			}Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 1.5f, 6.0f);
			// Each cue spawns a fresh sound object at this object's position and configures it
			// after Play; its volume is the global zhuangtai.yinxiao times 0.7.
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=yinxiao1;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*0.7f;
			muham_bocha.GetComponent<AudioSource>().pitch =1f;muham_bocha.GetComponent<AudioSource>().minDistance =5f;
			// Gives the sound object the animated fj and the clip name it is tied to.
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="beici_dajian";
			shoubing_shake.Shake (this.gameObject, 1.6f,0.9f,true);
		}else if(fj.GetComponent<Animation>()["beici_dajian"].time>1.25f&&fj.GetComponent<Animation>()["beici_dajian"].time<1.4f&&!chufa){
			chufa=true;
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=yinxiao2;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			// Playback restarts at 0 after Play. AudioSource volume is limited to 0–1, so the 1.25
			// factor reaches full volume once zhuangtai.yinxiao is 0.8 or more.
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().time =0f;
			muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*1.25f;muham_bocha.GetComponent<AudioSource>().pitch =0.85f;
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="beici_dajian";
		}else if(fj.GetComponent<Animation>()["beici_dajian"].time>1.7f&&fj.GetComponent<Animation>()["beici_dajian"].time<1.9f&&!chufa){
			chufa=true;
			Vector3 rr=transform.rotation.eulerAngles;rr+=new Vector3(0,0f,0f);cc.eulerAngles=rr;
			// Enemy groups are checked on this object's powu_dajianbeici in the order taldenix,
			// xlx, zlx. Only the first group with an active member spawns a corpse and ragdoll;
			// the kill effects after the checks run even if no group matches.
			if (gameObject.GetComponent<powu_dajianbeici>().taldenix1.activeSelf ||
				gameObject.GetComponent<powu_dajianbeici>().taldenix2.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().taldenix3.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().taldenix4.activeSelf ){
				if (zhuangtai.red==true){
					// The corpse drops 0.88 below shititarget; taldenix uses shiti1, while xlx and
					// zlx both use shiti5.
					Instantiate(shiti1, shititarget.transform.position + new Vector3(0f, -0.88f, 0f), cc);
				}if(buwawa_taldenix!=null){
					// The ragdoll spawns 0.2 above this object and is scaled 1.18 on every axis.
					// It is given the clip name and powu_dajianbeici's fj_caozuo.
					GameObject buwawa=Instantiate(buwawa_taldenix, transform.position + new Vector3(0f, 0.2f, 0f), cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="beici_dajian";buwawa.GetComponent<buwawanew>().fj=gameObject.GetComponent<powu_dajianbeici>().fj_caozuo;
				}
			}else if (gameObject.GetComponent<powu_dajianbeici>().xlx1.activeSelf ||
				gameObject.GetComponent<powu_dajianbeici>().xlx2.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().xlx3.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().xlx4.activeSelf ){
				if (zhuangtai.red==true){
					Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, -0.88f, 0f), cc);
				}if(buwawa_xlx!=null){
					GameObject buwawa=Instantiate(buwawa_xlx, transform.position + new Vector3(0f, 0.2f, 0f), cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="beici_dajian";buwawa.GetComponent<buwawanew>().fj=gameObject.GetComponent<powu_dajianbeici>().fj_caozuo;
				}
			}else if (gameObject.GetComponent<powu_dajianbeici>().zlx1.activeSelf ||
				gameObject.GetComponent<powu_dajianbeici>().zlx2.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().zlx3.activeSelf || 
				gameObject.GetComponent<powu_dajianbeici>().zlx4.activeSelf ){
				if (zhuangtai.red==true){
					Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, -0.88f, 0f), cc);
				}if(buwawa_zlx!=null){
					GameObject buwawa=Instantiate(buwawa_zlx, transform.position + new Vector3(0f, 0.2f, 0f), cc);	
					buwawa.transform.localScale =new Vector3(1.18f, 1.18f, 1.18f);
					buwawa.GetComponent<buwawanew>().dhname="beici_dajian";buwawa.GetComponent<buwawanew>().fj=gameObject.GetComponent<powu_dajianbeici>().fj_caozuo;
				}
			}jingyuan.GetComponent<jinghua_open>().open();
			Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 2.2f, 6.0f);
			// The kill effect takes the object's angles plus 99 degrees of yaw and 356 on pitch
			// and roll, a 4 degree tilt on each.
			rr=transform.rotation.eulerAngles;rr+=new Vector3(356f,99f,356f);cc.eulerAngles=rr;
			Instantiate(dajiantexiao1, dajiantexiao1target.transform.position + new Vector3(0f, 0f, 0f), cc);
			shoubing_shake.Shake (this.gameObject, 1.9f,0.9f);
			// Life and nuqi grow by the global zhongjie amounts, plus 5 more life when citiao9 is
			// nonzero; no upper limit is applied here.
			zhuangtai.life_nan1 +=zhuangtai.zhongjie_huixue;zhuangtai.nuqi_nan1+=zhuangtai.zhongjie_huinuqi;
			if(zhuangtai.citiao9 != 0){zhuangtai.life_nan1+=5;}
			
		}else if(fj.GetComponent<Animation>()["beici_dajian"].time>3f&&fj.GetComponent<Animation>()["beici_dajian"].time<3.15f&&!chufa){
			chufa=true;
			GameObject muham_bocha=Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
			muham_bocha.GetComponent<AudioSource>().clip=shoudao;
			if (muham_bocha.GetComponent<AudioSource>().isPlaying){muham_bocha.GetComponent<AudioSource>().Stop();}
			// The clip starts 0.05 seconds in.
			muham_bocha.GetComponent<AudioSource>().Play();muham_bocha.GetComponent<AudioSource>().time =0.05f;
			muham_bocha.GetComponent<AudioSource>().volume =zhuangtai.yinxiao*0.9f;muham_bocha.GetComponent<AudioSource>().pitch =1f;
			muham_bocha.GetComponent<yinxiaoover>().ren=fj;muham_bocha.GetComponent<yinxiaoover>().animationname="beici_dajian";
		}else if(fj.GetComponent<Animation>()["beici_dajian"].time<0.65f||(fj.GetComponent<Animation>()["beici_dajian"].time>0.85f&&
			fj.GetComponent<Animation>()["beici_dajian"].time<1.25f)||(fj.GetComponent<Animation>()["beici_dajian"].time>1.4f&&
			fj.GetComponent<Animation>()["beici_dajian"].time<1.7f)||(fj.GetComponent<Animation>()["beici_dajian"].time>1.9f&&
			fj.GetComponent<Animation>()["beici_dajian"].time<3f)||fj.GetComponent<Animation>()["beici_dajian"].time>3.15f){
			// Reached only for times in the gaps between windows, so once a window has fired,
			// chufa stays set until it ends.
			chufa=false;
		}if (fj.GetComponent<Animation>()["beici_dajian"].time>3.1f || fj.GetComponent<Animation>()["beici_dajian"].time<0.2f){
			jian.SetActive(false);jianqiao.SetActive(true);
		}else{jian.SetActive(true);jianqiao.SetActive(false);}
	}
}
