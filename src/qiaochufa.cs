/*
 * Plays a staged break-up once an object named fj enters this trigger. OnTriggerEnter sets chufapd
 * and disables the BoxCollider so the sequence starts only once. Update then advances timecc and,
 * at staggered thresholds, shows each broken piece once, shakes the main camera through
 * CameraShake and spawns chentu1 dust under some targets. It also hides qiao1 and qiao2, drops and
 * rolls four pieces, and finally destroys them.
 */
using UnityEngine;

public partial class qiaochufa : MonoBehaviour {




	public GameObject qiao1;
	public GameObject qiao2;
	public GameObject qiaobroke;
	public GameObject broke1;
	public GameObject target1;
	public GameObject broke2;
	public GameObject target2;
	public GameObject broke3;
	public GameObject target3;
	public GameObject broke4;
	public GameObject target4;
	public GameObject broke5;
	public GameObject target5;
	public GameObject broke6;
	public GameObject target6;
	public GameObject broke7;
	public GameObject target7;
	public GameObject chentu1;
	Quaternion cc;
	void Start () {

		// Pieces start hidden; each threshold below tests activeSelf, which is what makes each one
		// appear only once.
		broke1.SetActive (false);
		broke2.SetActive (false);
		broke3.SetActive (false);
		broke4.SetActive (false);
		broke5.SetActive (false);
		broke6.SetActive (false);
		broke7.SetActive (false);
	}
	/// <summary>
	/// Starting at 0.8 and rising 0.3/s, a threshold t is reached (t−0.8)/0.3 s after the trigger:
	/// 1.1 after 1 s, 1.7 after 3 s and 3 after about 7.3 s.
	/// </summary>
	float timecc=0.8f;
	bool chufa;
	bool chufapd;
	void Update () {


		if (chufapd) {

			timecc+=Time.deltaTime*0.3f;
		if(timecc>1){
				if(timecc>1.1f){
					if(broke1){
						if(!broke1.activeSelf){
							broke1.SetActive(true);
							Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.3f,4);
							Vector3 play_re = this.transform.rotation.eulerAngles;
							// cc copies this object's rotation, so the dust is oriented like the
							// object.
							cc.eulerAngles = play_re;

						Instantiate (chentu1, target1.transform.position+new Vector3(0,-1.1f,0)+transform.forward*0, cc);
						}
					}
				}
				if(timecc>1.2f){
					if(broke2){
						if(!broke2.activeSelf){
							broke2.SetActive(true);
							Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.8f,4);
							Vector3 play_re = this.transform.rotation.eulerAngles;
							cc.eulerAngles = play_re;
							
							Instantiate (chentu1, target2.transform.position+new Vector3(0,-1.2f,0)+transform.forward*0, cc);
						}
					}
				}
				if(timecc>1.25){
					if(broke3){
						if(!broke3.activeSelf){
							broke3.SetActive(true);
							Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.9f,5);
							qiao1.SetActive(false);
						}
					}
				}
				if(timecc>1.4f){
					if(broke4){
						if(!broke4.activeSelf){
							broke4.SetActive(true);
							Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,5);
							Vector3 play_re = this.transform.rotation.eulerAngles;
							cc.eulerAngles = play_re;
							
							Instantiate (chentu1, target4.transform.position+new Vector3(0,-1.3f,0)+transform.forward*0, cc);
						}
					}
				}

				if(timecc>1.46f){
					if(!broke5.activeSelf){
						broke5.SetActive(true);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.3f,6);
					}
				}
				if(timecc>1.56f){
					if(!broke6.activeSelf){
						broke6.SetActive(true);
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.3f,6);
						Vector3 play_re = this.transform.rotation.eulerAngles;
						cc.eulerAngles = play_re;
						
						Instantiate (chentu1, target6.transform.position+new Vector3(0,-1.4f,0)+transform.forward*0, cc);
					}
				}
				// broke7 has no once-only check, so it and qiao2 are set again on every frame past
				// 1.7.
				if(timecc>1.7f){

					broke7.SetActive(true);
					qiao2.SetActive(false);
				}

			// Destroy runs only past 3, and the falling code sits in the else branch, so destroyed
			// pieces are never moved; the existence checks stop repeat Destroy calls.
			if(timecc>3){

				if(broke1){

					Destroy(broke1);
				}
				if(broke2){
					
					Destroy(broke2);
				}
				if(broke3){
					
					Destroy(broke3);
				}
				if(broke4){
					
					Destroy(broke4);
				}
			}else{

				// Falling starts at staggered times, with broke3 at 1.5, broke2 and broke4 at 1.8
				// and broke1 at 2.1, each with its own speed and roll rate.
				if(timecc>1.5f){
					broke3.transform.position-=new Vector3(0,Time.deltaTime*2.9f,0);
					broke3.transform.localEulerAngles+=new Vector3(0,0,Time.deltaTime*5);
				}
				if(timecc>1.8f){
					broke2.transform.position-=new Vector3(0,Time.deltaTime*3.9f,0);
					broke2.transform.localEulerAngles+=new Vector3(0,0,Time.deltaTime*18);

					broke4.transform.position-=new Vector3(0,Time.deltaTime*2.5f,0);
					broke4.transform.localEulerAngles+=new Vector3(0,0,Time.deltaTime*18);
				}
				if(timecc>2.1f){
					broke1.transform.position-=new Vector3(0,Time.deltaTime*4.6f,0);
					broke1.transform.localEulerAngles+=new Vector3(0,0,Time.deltaTime*15);
				}
				
			}

				}
			
		}
	}
	void OnTriggerEnter(Collider other){

		if (other.gameObject.name == "fj") {

			chufapd=true;
			gameObject.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
