/*
 * Holds the hero's state list and two per-frame steering helpers that turn the character on the
 * horizontal plane relative to the target transform. Both helpers act only while the caozuo_nan1
 * component on the same object is enabled. Each builds a base facing that points from target to
 * this object, adds a yaw offset picked from keyboard or JoyStickMapping input, and eases the
 * rotation toward it with Slerp. xiahua_zhuan also passes the facing through qingxieshenti and
 * records in zhuanshen_ok whether the turn is close to done.
 */
using UnityEngine;
using ralretix;

public partial class PersonAnimation_nan1 : MonoBehaviour{
	public enum Hero_State { idle,xiuxiandaiji,run,runguodu,runguodu1,chongfeng,
                             jumpqitiao,jump2ci,jump2ci2,jumpdaiji,jumpluodi,
							 attack,hit,die,
							 xiapiluodi,xuanyun,dingshen, beijishu, jump
	}

	/// <summary>
	/// Static, so one value is shared by every instance of the class.
	/// </summary>
	public static float lefttrigertime=0;
	public void zhuan_zoulu(){
		if(this.gameObject.GetComponent<caozuo_nan1>().enabled){
			
			// Uses this object's own y so the vector given to LookRotation is horizontal and only
			// yaw changes.
			Vector3 target_pos=new Vector3(target.position.x,transform.position.y,target.position.z);
			Quaternion target_rotaion=new Quaternion();

			// Diagonals are checked first so that W+A is not caught by the plain W branch below;
			// joystick diagonals need only the signs of both axes.
			if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) || (JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.y >0 && JoyStickMapping.Instance.LeftJoy_XY.x<0)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles - new Vector3 (0, 45, 0);
			} else if ((Input.GetKey (KeyCode.W) && Input.GetKey (KeyCode.D)) ||(JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.y >0 && JoyStickMapping.Instance.LeftJoy_XY.x>0)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3 (0, 45, 0);
			} else if ((Input.GetKey (KeyCode.S) && Input.GetKey (KeyCode.A)) ||(JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.y <0 && JoyStickMapping.Instance.LeftJoy_XY.x<0)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles - new Vector3 (0, 135, 0);
			} else if ((Input.GetKey (KeyCode.S) && Input.GetKey (KeyCode.D)) ||(JoyStickMapping.Instance !=null &&  JoyStickMapping.Instance.LeftJoy_XY.y <0 && JoyStickMapping.Instance.LeftJoy_XY.x>0)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3 (0, 135, 0);
			} else if (Input.GetKey (KeyCode.W) || (JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.y ==1)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
			} else if (Input.GetKey (KeyCode.S) || (JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.y ==-1)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3 (0, 180, 0);
			} else if (Input.GetKey (KeyCode.A) ||(JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.x ==-1)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles - new Vector3 (0, 90, 0);
			} else if (Input.GetKey (KeyCode.D) ||(JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.x ==1)) {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3 (0, 90, 0);
			}
			// The blend factor scales with frame time: at 60 fps 18/60 = 0.3, so each frame covers
			// 30% of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, target_rotaion, Time.deltaTime * 18f);
		}
	}
	public void xiahua_zhuan(){
		if(this.gameObject.GetComponent<caozuo_nan1>().enabled){
			Vector3 target_pos=new Vector3(target.position.x,transform.position.y,target.position.z);
			Quaternion target_rotaion=new Quaternion();
			// Keys give a fixed 20 degree lean either way, while the joystick lean is handled only
			// in the else branch.
			if(Input.GetKey(KeyCode.A)){
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion=qingxieshenti(target_rotaion,target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles - new Vector3 (0, 20, 0);

			}else if(Input.GetKey(KeyCode.D)){
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion=qingxieshenti(target_rotaion,target_pos);
				target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3 (0, 20, 0);
			}else {
				target_rotaion = Quaternion.LookRotation (transform.position - target_pos);
				target_rotaion=qingxieshenti(target_rotaion,target_pos);
				// Joystick lean applies only while angularVelocity is non-zero and the stick is
				// pushed past 0.5 on x.
				if(angularVelocity!=Vector3.zero){
					if(JoyStickMapping.Instance !=null && JoyStickMapping.Instance.LeftJoy_XY.x<-0.5f){
						target_rotaion.eulerAngles = target_rotaion.eulerAngles - new Vector3(0, 20, 0);
					}else if(JoyStickMapping.Instance !=null &&JoyStickMapping.Instance.LeftJoy_XY.x>0.5f){
						target_rotaion.eulerAngles = target_rotaion.eulerAngles + new Vector3(0, 20, 0);
					}
				}
			}
			// Slower than the walking turn: at 60 fps 5/60 is about 0.083 of the remaining angle
			// per frame.
			transform.rotation = Quaternion.Slerp(transform.rotation, target_rotaion, Time.deltaTime * 5f);
			// A yaw gap under 30 degrees counts as turned; the extra tests cover the 0/360 wrap,
			// e.g. target 350 and current 10 are 340 apart numerically but still pass.
			if (Mathf.Abs(target_rotaion.eulerAngles.y - transform.rotation.eulerAngles.y) < 30||(target_rotaion.eulerAngles.y >330 && transform.rotation.eulerAngles.y <30||(transform.rotation.eulerAngles.y >330 && target_rotaion.eulerAngles.y <30))) {
				zhuanshen_ok=true;
			} else {
				zhuanshen_ok=false;
			}
		}

	}

}
