/*
 * Drives the visual effects of the hundun character's attacks. Each frame it reads the attack
 * state from fj's PersonAttack_hundun and the playback time of the matching clip on this object's
 * Animation. It first switches off the effects of every attack that is not current, then the
 * switch handles the current attack. Each case uses a time window on its clip to fire one burst
 * (dust prefab, camera shake, shoubing_shake, particles or a projectile), guarded by the chufa
 * latch. All cases reuse the cc field to orient what they spawn.
 */
using UnityEngine;

public class hundun_effect : MonoBehaviour {
	public GameObject  fj;
	/// <summary>
	/// All attack cases share this one latch. A case sets it when its burst fires and clears it
	/// only when the current clip time is outside that case's window, so each pass through a window
	/// fires once.
	/// </summary>
	private bool chufa;
	public GameObject gongji1;
	public GameObject gongji1chentu;
	public GameObject gongji2_1;
	public GameObject gongji2_2;
	public GameObject gongji2_3;
	public GameObject gongji2chentu;
	public GameObject gongji3_1;
	public GameObject gongji3_2;
	public GameObject gongji3_3;
	public GameObject gongji3chentu;
	public GameObject zhonggongji;
	public GameObject zhonggongji1_1;
	public GameObject zhonggongji1_2;
	public GameObject zhonggongji1_3;
	public GameObject zhonggongji1_4;
	public GameObject zhonggongji1_5;
	public GameObject zhonggongji1_6;
	
	public GameObject hundun_jianqi;
	/// <summary>
	/// Scratch rotation whose Euler angles are overwritten right before each Instantiate that uses
	/// it.
	/// </summary>
	Quaternion cc = new Quaternion ();
	
	void Start () {
		
	}
	void Update () {
		// These blocks run every frame before the switch, so leaving an attack state shuts its
		// effects off even while that clip's time is still inside its window.
		if(fj.GetComponent<PersonAttack_hundun>().state!=PersonAttack_hundun.Hero_Attack.attack1){
			if(gongji1.activeSelf){
				gongji1.SetActive(false);
			}
		}
		if(fj.GetComponent<PersonAttack_hundun>().state!=PersonAttack_hundun.Hero_Attack.attack2){
			if(gongji2_1.GetComponent<ParticleSystem>().isPlaying){
				gongji2_1.GetComponent<ParticleSystem>().Stop();
			}
			// Legacy ParticleEmitter components are turned off through emit rather than stopped,
			// and this is written every frame without checking the current value.
			gongji2_2.GetComponent<ParticleEmitter>().emit=false;
			gongji2_3.GetComponent<ParticleEmitter>().emit=false;
		}
		if(fj.GetComponent<PersonAttack_hundun>().state!=PersonAttack_hundun.Hero_Attack.attack3){
			if(gongji3_1.GetComponent<ParticleSystem>().isPlaying){
				gongji3_1.GetComponent<ParticleSystem>().Stop();
			}
			gongji3_2.GetComponent<ParticleEmitter>().emit=false;
			gongji3_3.GetComponent<ParticleEmitter>().emit=false;
		}
		if(fj.GetComponent<PersonAttack_hundun>().state!=PersonAttack_hundun.Hero_Attack.attackzhong1){
			if(zhonggongji1_1.GetComponent<ParticleSystem>().isPlaying){
				zhonggongji1_1.GetComponent<ParticleSystem>().Stop();
			}
			zhonggongji1_2.GetComponent<ParticleEmitter>().emit=false;
			zhonggongji1_3.GetComponent<ParticleEmitter>().emit=false;
			zhonggongji1_4.GetComponent<ParticleEmitter>().emit=false;
			zhonggongji1_5.GetComponent<ParticleEmitter>().emit=false;
			zhonggongji1_6.GetComponent<ParticleEmitter>().emit=false;
		}
		
		
		
		switch(fj.GetComponent<PersonAttack_hundun>().state){
		case PersonAttack_hundun.Hero_Attack.attack1:
			// AnimationState.time is in seconds, so gongji1 is active only between 0.25 s and 0.45
			// s of hundun_gongji1. At exactly 0.25 or 0.45 neither branch runs and gongji1 keeps
			// its previous state.
			if(gameObject.GetComponent<Animation>()["hundun_gongji1"].time>0.25&&gameObject.GetComponent<Animation>()["hundun_gongji1"].time<0.45){
				gongji1.SetActive(true);
			}else if(gameObject.GetComponent<Animation>()["hundun_gongji1"].time<0.25||gameObject.GetComponent<Animation>()["hundun_gongji1"].time>0.45){
				gongji1.SetActive(false);
			}
			// This 0.15–0.4 s window is separate from the visibility window above, so at time 0.2
			// the burst fires while gongji1 is still inactive.
			if(gameObject.GetComponent<Animation>()["hundun_gongji1"].time>0.15&&gameObject.GetComponent<Animation>()["hundun_gongji1"].time<0.4&&  !chufa){
				chufa=true;	
				
				Vector3 a =  transform.rotation.eulerAngles;
				// Adding 270 on X tilts the spawn relative to this object's facing; a rotation of
				// (0, 90, 0) gives cc = (270, 90, 0).
				a+= new Vector3(270, 0, 0);
				cc.eulerAngles=a;
				
				// Spawns one unit ahead along forward at this object's height, while the later
				// melee cases lift the spawn by 0.8.
				Instantiate(gongji1chentu, transform.position+new Vector3(0,0f,0)+transform.forward*1, cc);
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.0f,2.0f);
				shoubing_shake.Shake(gameObject,1.8f,0.7f);
			}else if(gameObject.GetComponent<Animation>()["hundun_gongji1"].time<0.15||gameObject.GetComponent<Animation>()["hundun_gongji1"].time>0.4){
				chufa=false;
			}
			
			break;
			
		case PersonAttack_hundun.Hero_Attack.attack2:
			if(gameObject.GetComponent<Animation>()["hundun_gongji2"].time>0.45&&gameObject.GetComponent<Animation>()["hundun_gongji2"].time<0.65&&!chufa){
				chufa=true;	
				Vector3 a =  transform.rotation.eulerAngles;
				a+= new Vector3(270, 0, 0);
				cc.eulerAngles=a;
				
				Instantiate(gongji2chentu, transform.position+new Vector3(0,0.8f,0)+transform.forward*1, cc);
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,2.5f,2.0f);
				shoubing_shake.Shake(gameObject,1.8f,0.7f);
				
				// This branch runs once per window because of the latch, and the isPlaying check
				// keeps a running system from being restarted.
				if(!gongji2_1.GetComponent<ParticleSystem>().isPlaying){
					gongji2_1.GetComponent<ParticleSystem>().Play();
					gongji2_2.GetComponent<ParticleEmitter>().emit=true;
					gongji2_3.GetComponent<ParticleEmitter>().emit=true;
				}
				
			}else if(gameObject.GetComponent<Animation>()["hundun_gongji2"].time<0.45||gameObject.GetComponent<Animation>()["hundun_gongji2"].time>0.65){
				chufa=false;
				if(gongji2_1.GetComponent<ParticleSystem>().isPlaying){
					gongji2_1.GetComponent<ParticleSystem>().Stop();
				}
				gongji2_2.GetComponent<ParticleEmitter>().emit=false;
				gongji2_3.GetComponent<ParticleEmitter>().emit=false;
			}
			
			break;
			
		case PersonAttack_hundun.Hero_Attack.attack3:
			if(gameObject.GetComponent<Animation>()["hundun_gongji3"].time>0.3&&gameObject.GetComponent<Animation>()["hundun_gongji3"].time<0.5&&!chufa){
				chufa=true;	
				
				Vector3 a =  transform.rotation.eulerAngles;
				a+= new Vector3(270, 0, 0);
				cc.eulerAngles=a;
				
				Instantiate(gongji3chentu, transform.position+new Vector3(0,0.8f,0)+transform.forward*1, cc);
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,3.0f,3.0f);
				shoubing_shake.Shake(gameObject,2.1f,0.8f);
				if(!gongji3_1.GetComponent<ParticleSystem>().isPlaying){
					gongji3_1.GetComponent<ParticleSystem>().Play();
					gongji3_2.GetComponent<ParticleEmitter>().emit=true;
					gongji3_3.GetComponent<ParticleEmitter>().emit=true;
				}
			}else if(gameObject.GetComponent<Animation>()["hundun_gongji3"].time<0.3||gameObject.GetComponent<Animation>()["hundun_gongji3"].time>0.5){
				chufa=false;
				if(gongji3_1.GetComponent<ParticleSystem>().isPlaying){
					gongji3_1.GetComponent<ParticleSystem>().Stop();
				}
				gongji3_2.GetComponent<ParticleEmitter>().emit=false;
				gongji3_3.GetComponent<ParticleEmitter>().emit=false;
			}
			break;
			
		case PersonAttack_hundun.Hero_Attack.attackzhong1:
			if(gameObject.GetComponent<Animation>()["hundun_zhonggongji"].time>0.35&&gameObject.GetComponent<Animation>()["hundun_zhonggongji"].time<0.55&&!chufa){
				chufa=true;	
				Vector3 a =  transform.rotation.eulerAngles;
				a+= new Vector3(270, 0, 0);
				cc.eulerAngles=a;

				Instantiate(gongji2chentu, transform.position+new Vector3(0,0.8f,0)+transform.forward*1, cc);
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,4.2f,8.5f);
				shoubing_shake.Shake(gameObject,2.2f,0.9f);
				if(!zhonggongji1_1.GetComponent<ParticleSystem>().isPlaying){
					zhonggongji1_1.GetComponent<ParticleSystem>().Play();
					zhonggongji1_2.GetComponent<ParticleEmitter>().emit=true;
					zhonggongji1_3.GetComponent<ParticleEmitter>().emit=true;
					zhonggongji1_4.GetComponent<ParticleEmitter>().emit=true;
					zhonggongji1_5.GetComponent<ParticleEmitter>().emit=true;
					zhonggongji1_6.GetComponent<ParticleEmitter>().emit=true;
				}
				
			}else if(gameObject.GetComponent<Animation>()["hundun_zhonggongji"].time<0.35||gameObject.GetComponent<Animation>()["hundun_zhonggongji"].time>0.55){
				chufa=false;
				if(zhonggongji1_1.GetComponent<ParticleSystem>().isPlaying){
					zhonggongji1_1.GetComponent<ParticleSystem>().Stop();
				}
				zhonggongji1_2.GetComponent<ParticleEmitter>().emit=false;
				zhonggongji1_3.GetComponent<ParticleEmitter>().emit=false;
				zhonggongji1_4.GetComponent<ParticleEmitter>().emit=false;
				zhonggongji1_5.GetComponent<ParticleEmitter>().emit=false;
				zhonggongji1_6.GetComponent<ParticleEmitter>().emit=false;
			}
			
			break;
		case PersonAttack_hundun.Hero_Attack.attackyuancheng:
			if(gameObject.GetComponent<Animation>()["hundun_yuancheng"].time>0.55&&gameObject.GetComponent<Animation>()["hundun_yuancheng"].time<0.75&&!chufa){
				chufa=true;	
				Vector3 a =  transform.rotation.eulerAngles;
				// A zero offset leaves cc equal to this object's rotation, so the projectile keeps
				// the character's facing without the 270 tilt.
				a+= new Vector3(0, 0, 0);
				cc.eulerAngles=a;
				
				GameObject l=	 Instantiate(hundun_jianqi, transform.position+new Vector3(0,0.5f,0)+transform.forward*1, cc);
				// Follows the guai reference on the spawned object's HouziQuantou and writes this
				// object into the guai field of the HouziQuantou it points to. The chain needs
				// that reference set on the spawned object.
				l.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai=this.gameObject;
				
				
				Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,3.2f,8.5f);
				shoubing_shake.Shake(gameObject,1.8f,0.7f);
			}else if(gameObject.GetComponent<Animation>()["hundun_yuancheng"].time<0.55||gameObject.GetComponent<Animation>()["hundun_yuancheng"].time>0.75){
				chufa=false;
		
			}
			
			break;
		}
	}
}
