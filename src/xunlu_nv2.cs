/*
 * Drives a companion (ren) that follows target with a NavMeshAgent and makes scripted jumps.
 * xunlu_zhuangtai holds the state: 1 follows, 2 flies toward a landing point, 3 lands. In state 1
 * the companion idles within 5.5 units and chases beyond 6.7, and in between it keeps doing what
 * num last recorded. A trigger named xunlu_tiaoyue starts state 2 and supplies the landing object.
 * State 3 returns to 1 near the end of the landing clip. Nothing runs unless maincc.gamenum is 1.
 */
using UnityEngine;
using UnityEngine. AI;
public class xunlu_nv2 : MonoBehaviour {

	//寻路目标;
	public GameObject target;
	//寻路人物;
	public GameObject ren;
	//判定是否在跟随距离内;
	private int num;
	//寻路落地点;
	private GameObject luodi;
	//寻路的当前状态(如飞跳或寻主角)
	public int xunlu_zhuangtai=1;
	void Start () {
	}
	private int qitiaopd;
	void Update () {
		if (maincc.gamenum == 1) {
			if (xunlu_zhuangtai == 1) {
				if (ren.GetComponent<NavMeshAgent> ().isOnOffMeshLink == true) {
					// On an off-mesh link the companion skips flight and goes straight to landing,
					// and landing moves toward luodi, so luodi must already be set by an earlier
					// trigger.
					xunlu_zhuangtai = 3;
					//落地状态;
				} else if (ren.GetComponent<NavMeshAgent> ().isOnOffMeshLink == false) {
					//定义距离;
					float distance = Vector3.Distance (ren.transform.position, target.transform.position);
					//判定当跟随距离小于规定范围，设定不移动;
					if (distance < 5.5f) {
						ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
						ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
						ren.GetComponent<NavMeshAgent> ().enabled = false;
						//定义为再次可以移动;
						num = 0;
					}
					//大于6.7;
					else if (distance > 6.7f) {
						//判断主角是否在地面上，是否距离小于15m(防止在天上追跑到地面却远付追);
						if (target.GetComponent<MouseLookcc> ().person.GetComponent<CharacterController> ().isGrounded == false && distance < 15) {
							// While the followed character is in the air and less than 15 units
							// away, the companion stops and idles instead of chasing.
							ren.GetComponent<NavMeshAgent> ().enabled = false;
							ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
							ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);	
							return;
						}
						//当寻路的距离大于15时才会触发的跑步加速(澄心剑);
						if (distance > 15) {
							// Example: at distance 20 the agent runs at speed 18, and at 10 it
							// runs at 6.3.
							ren.GetComponent<NavMeshAgent> ().speed = 18;
						} else {
							//正常;
							ren.GetComponent<NavMeshAgent> ().speed = 6.3f;
						}
						//判定可以跟随目标;	
						ren.GetComponent<NavMeshAgent> ().enabled = true;
						//跟随;
						ren.GetComponent<NavMeshAgent> ().SetDestination (target.transform.position);
						//使得跟随时为跑步状态;
						if (ren.GetComponent<NavMeshAgent> ().remainingDistance > 0) {					
							// A remaining path distance of zero shows the idle clip instead of
							// run.
							ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.die;
							ren.GetComponent<Animation> () ["run"].speed = 1;
							ren.GetComponent<Animation> ().CrossFade ("run", 0.2f);
						} else {
							ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
							ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
						}
						//判定由距离小于6.7，变为跟随状态;
						num = 1;
					}
					//在人物当次跟随的时候锁状态;
					//这一步是防止当再次执行跟随的时候进入判定，导致怪物不跟随;
					//定义当状态为1，触发跟踪;
					else if (num == 1) {
						// With num 1, chasing goes on while the distance is between 5.5 and 6.7,
						// so the companion does not stop as soon as it comes back under 6.7.
						ren.GetComponent<NavMeshAgent> ().enabled = true;
						ren.GetComponent<NavMeshAgent> ().SetDestination (target.transform.position);
						//如果是跑步，则为跑步状态;
						if (ren.GetComponent<NavMeshAgent> ().remainingDistance > 0) {
							ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.die;
							ren.GetComponent<Animation> () ["run"].speed = 1;
							ren.GetComponent<Animation> ().CrossFade ("run",0.2f);
						} else {
							ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
							ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
						}
					} else if(num==0) {
						// With num 0, the companion stays idle in the same band until the distance
						// goes above 6.7, so the two thresholds form a dead zone.
						ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
						ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
						ren.GetComponent<NavMeshAgent> ().enabled = false;
					}
				}
			} 
			else if (xunlu_zhuangtai == 2) {
				// The agent stays off during flight, so the direct position changes below are not
				// driven by navigation.
				ren.GetComponent<NavMeshAgent> ().enabled = false;
				{
					// Horizontal movement starts only once the jumpqitiao clip time is positive.
					// The y coordinate is kept here and changed separately below.
					if (ren.GetComponent<Animation> () ["jumpqitiao"].time > 0f) {
					//飞跳的lerp移动;
					ren.transform.position = new Vector3 (Vector3.Lerp ((ren.transform.position), luodi.transform.position, Time.deltaTime * 3).x, ren.transform.position.y, Vector3.Lerp ((ren.transform.position), luodi.transform.position, Time.deltaTime * 3).z);
					}
					ren.GetComponent<Animation> ().CrossFade ("jumpqitiao",0.2f);
					//当距离落地点较近时直接飞跳至落地点，防止没落地进另一个落地状态;
					if (Vector3.Distance (ren.gameObject.transform.position, luodi.transform.position) < 2) {
						// Rewinding jumpluodi to 0 lets the end-of-clip check in state 3 time this
						// landing rather than an earlier one.
						ren.GetComponent <Animation> ()["jumpluodi"].time = 0;
						xunlu_zhuangtai = 3;
					}
					//飞跳先上后下的实现方式;
					if (ren.GetComponent<Animation> () ["jumpqitiao"].time < 0.56f && ren.GetComponent<Animation> () ["jumpqitiao"].time > 0) {
						// For the first 0.56 seconds of the clip the companion rises 6 units per
						// second; at any other clip time it falls 7 units per second.
						ren.gameObject.transform.position += new Vector3 (0, Time.deltaTime * 6, 0);
					} else {
						ren.gameObject.transform.position -= new Vector3 (0, Time.deltaTime * 7, 0);
					}

				// Flight also ends 0.1 seconds plus fps.ccyanchi before the clip ends, even if the
				// landing point is still 2 or more units away.
				if (ren.GetComponent<Animation> () ["jumpqitiao"].time> (ren.GetComponent<Animation> () ["jumpqitiao"].length-0.1f-fps.ccyanchi)) {
					ren.GetComponent<Animation> () ["jumpluodi"].time = 0;
					xunlu_zhuangtai = 3;
				}

				}
		
			}

			//落地状态;
			if (xunlu_zhuangtai == 3) {
			//落地的lerp移动;
			ren.transform.position = Vector3.Lerp (ren.transform.position, luodi.transform.position, Time.deltaTime * 10);
				// The Lerp above moves 10*deltaTime of the remaining distance each frame, about a
				// sixth at 60 frames per second, so the move slows as it closes in.
				ren.GetComponent<Animation> ().CrossFade ("jumpluodi",0.2f);
			ren.GetComponent <Animation> () ["jumpluodi"].speed = 0.6f;
				// Landing ends 0.15 seconds plus fps.ccyanchi before the clip's end; the agent is
				// then turned back on and following resumes.
				if (ren.GetComponent<Animation> () ["jumpluodi"].time > (ren.GetComponent<Animation> () ["jumpluodi"].length - 0.15f-fps.ccyanchi)) {
					ren.GetComponent<PersonAnimation_nv2> ().state = PersonAnimation_nv2.Hero_State.idle;
					ren.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
					xunlu_zhuangtai = 1;
					ren.GetComponent<NavMeshAgent> ().enabled = true;
				}
			}
	}
	}
	/// <summary>
	/// The jump clip starts 0.15 seconds in, so its time is already positive and horizontal
	/// movement begins on the next frame. The landing object comes from the trigger's xunlu_tiao
	/// component.
	/// </summary>
	void OnTriggerEnter(Collider other){
		//人物碰触到跳跃脚本，触发飞跳;
		if (other.gameObject.name == "xunlu_tiaoyue") {
			xunlu_zhuangtai = 2;
			ren.GetComponent<Animation> () ["jumpqitiao"].time = 0.15f;
			luodi=other.gameObject.GetComponent<xunlu_tiao>().luodi_target;
			qitiaopd = 1;
			//反向所在朝向，使飞跳朝向正确;
			ren.transform.LookAt (luodi.transform);
			// LookAt can tilt the body toward a higher or lower landing point, so only the y angle
			// is kept to leave the companion upright while it faces that point.
			ren.transform.eulerAngles = new Vector3(0, ren.transform.eulerAngles.y, 0);
		}
	}
}
