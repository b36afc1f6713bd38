/*
 * Plays hundun's attack sounds by watching the attack state on ren's PersonAttack_hundun and the
 * clip time on hundun's Animation. When the time enters a case's window and the chufa latch is
 * clear, it instantiates the yinxiao prefab at this object's position. It loads a clip into that
 * prefab's AudioSource, plays it from an offset, scales its volume by zhuangtai.yinxiao and hands
 * hundun and the clip name to the spawned yinxiaoover. The latch clears once the time leaves the
 * window, so each pass through a window plays one sound.
 */
using UnityEngine;

public class hundun_muisc : MonoBehaviour {
	public GameObject yinxiao;
	public GameObject ren;
	public GameObject hundun;
	/// <summary>
	/// This latch is shared by all cases and is separate from hundun_effect's, so sound and visual
	/// windows differ (attack1 sound 0.2–0.4 s, visual burst 0.15–0.4 s).
	/// </summary>
	private bool chufa;
	public AudioClip puji1;
	public AudioClip puji2;
	public AudioClip zhongji;
	public AudioClip zhongjixuli;
	public AudioClip yuancheng;
	
	void Start () {
		
	}
	void Update () {
		
		switch(ren.GetComponent<PersonAttack_hundun>().state){
		case PersonAttack_hundun.Hero_Attack.attack1:
			if(hundun.GetComponent<Animation>()["hundun_gongji1"].time>0.2&&hundun.GetComponent<Animation>()["hundun_gongji1"].time<0.4&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =puji1;
				// A fresh instance may already be playing if its AudioSource plays on awake, so
				// stopping it first lets Play start the assigned clip.
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				// Setting time after Play skips the first 0.1 s of puji1. The volume is the global
				// zhuangtai.yinxiao times a per-sound factor, so a setting of 0.8 gives 0.8 × 0.9
				// = 0.72.
				d.GetComponent<AudioSource>().time=0.1f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.9f;
				d.GetComponent<AudioSource>().pitch=0.9f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				// The spawned sound's yinxiaoover receives the animated object and the clip name.
				d.GetComponent<yinxiaoover>().animationname="hundun_gongji1";
				
				
			}else if(hundun.GetComponent<Animation>()["hundun_gongji1"].time<0.2||hundun.GetComponent<Animation>()["hundun_gongji1"].time>0.4){
				chufa=false;
			}
			break;
			
		case PersonAttack_hundun.Hero_Attack.attack2:
			if(hundun.GetComponent<Animation>()["hundun_gongji2"].time>0.33&&hundun.GetComponent<Animation>()["hundun_gongji2"].time<0.5&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =puji2;
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				d.GetComponent<AudioSource>().time=0.22f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1.0f;
				d.GetComponent<AudioSource>().pitch=1.0f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				d.GetComponent<yinxiaoover>().animationname="hundun_gongji2";
				
				
			}else if(hundun.GetComponent<Animation>()["hundun_gongji2"].time<0.33||hundun.GetComponent<Animation>()["hundun_gongji2"].time>0.5){
				chufa=false;
			}
			
			
			
			break;
			
		case PersonAttack_hundun.Hero_Attack.attack3:
			if(hundun.GetComponent<Animation>()["hundun_gongji3"].time>0.2&&hundun.GetComponent<Animation>()["hundun_gongji3"].time<0.5&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =puji2;
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				d.GetComponent<AudioSource>().time=0.22f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1.0f;
				d.GetComponent<AudioSource>().pitch=0.9f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				d.GetComponent<yinxiaoover>().animationname="hundun_gongji3";
				
				
				// attack3 layers two sounds in the same frame: puji2 from 0.22 s and puji1 from
				// 0.1 s, both at pitch 0.9.
				GameObject	k =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				k.GetComponent<AudioSource>().clip =puji1;
				if( k.GetComponent<AudioSource>().isPlaying){
					k.GetComponent<AudioSource>().Stop();
				}
				k.GetComponent<AudioSource>().Play();
				k.GetComponent<AudioSource>().time=0.1f;
				k.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.9f;
				k.GetComponent<AudioSource>().pitch=0.9f;
				k.GetComponent<yinxiaoover>().ren=hundun;
				k.GetComponent<yinxiaoover>().animationname="hundun_gongji3";
				
			}else if(hundun.GetComponent<Animation>()["hundun_gongji3"].time<0.2||hundun.GetComponent<Animation>()["hundun_gongji3"].time>0.5){
				chufa=false;
			}
			break;
		case PersonAttack_hundun.Hero_Attack.attackzhong1:
			
			// The heavy attack has two windows on one clip. From 0.03 to 0.15 s it plays the
			// charge clip zhongjixuli at 1.5× volume, and from 0.22 to 0.4 s it plays zhongji at
			// 1.3×.
			if(hundun.GetComponent<Animation>()["hundun_zhonggongji"].time>0.03&&hundun.GetComponent<Animation>()["hundun_zhonggongji"].time<0.15&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =zhongjixuli;
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				d.GetComponent<AudioSource>().time=0.02f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1.5f;
				d.GetComponent<AudioSource>().pitch=1.0f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				d.GetComponent<yinxiaoover>().animationname="hundun_zhonggongji";
				
			}else if(hundun.GetComponent<Animation>()["hundun_zhonggongji"].time>0.22&&hundun.GetComponent<Animation>()["hundun_zhonggongji"].time<0.4&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =zhongji;
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				d.GetComponent<AudioSource>().time=0.28f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1.3f;
				d.GetComponent<AudioSource>().pitch=1.0f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				d.GetComponent<yinxiaoover>().animationname="hundun_zhonggongji";
				
			}else if(hundun.GetComponent<Animation>()["hundun_zhonggongji"].time<0.03||hundun.GetComponent<Animation>()["hundun_zhonggongji"].time>0.15&&hundun.GetComponent<Animation>()["hundun_zhonggongji"].time<0.22||hundun.GetComponent<Animation>()["hundun_zhonggongji"].time>0.4){
				chufa=false;
			}
			break;
		case PersonAttack_hundun.Hero_Attack.attackyuancheng:
			if(hundun.GetComponent<Animation>()["hundun_yuancheng"].time>0.1&&hundun.GetComponent<Animation>()["hundun_yuancheng"].time<0.3&&!chufa){
				chufa=true;
				
				GameObject	d =	GameObject.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				d.GetComponent<AudioSource>().clip =yuancheng;
				if( d.GetComponent<AudioSource>().isPlaying){
					d.GetComponent<AudioSource>().Stop();
				}
				d.GetComponent<AudioSource>().Play();
				// The yuancheng clip starts one second in, the largest start offset of any sound
				// here.
				d.GetComponent<AudioSource>().time=1f;
				d.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*1.0f;
				d.GetComponent<AudioSource>().pitch=1.0f;
				d.GetComponent<yinxiaoover>().ren=hundun;
				d.GetComponent<yinxiaoover>().animationname="hundun_yuancheng";
				
			}else if(hundun.GetComponent<Animation>()["hundun_yuancheng"].time<0.1||hundun.GetComponent<Animation>()["hundun_yuancheng"].time>0.3){
				chufa=false;
			}
			break;
		}
	}
}
