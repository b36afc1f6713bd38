/*
 * Wobbles the object about world Y in the same counted steps as Obj_shake, but from LateUpdate, so
 * timecc grows by 42×fixedDeltaTime per rendered frame; when the count runs out, the local
 * rotation captured as shaking began is restored once.
 */
using UnityEngine;

public partial class Obj_shake1 : MonoBehaviour {



	float shakenum;

	int num=0;
	float timecc;
	float multiple=2;
	int num1=1;
	Vector3 oldrot, oldPos;
	void Start () {

	}
	void LateUpdate(){
		if (zhuangtai.ui == true)
			return;
		
		if (shakenum > 0) {
			if (num == 0) {
				oldPos = transform.localPosition;
				oldrot = transform.localEulerAngles;
				num = 1;
			}
			timecc+=Time.fixedDeltaTime*42;
			if(timecc>1){
				timecc=0;
				Shake_Update ();
			}
			num1 = 0;
			
			
		} else {
			
			if(num1==0){
				num1=1;
				transform.localEulerAngles = oldrot;
			}
			num = 0;
		}
	}
	public void Shake(float num,float bs){
		shakenum = num;
		multiple = bs;
		
	}
	void Shake_Update(){
		
		if(shakenum%2==0){
			gameObject.transform.eulerAngles+=new Vector3(0*multiple,7*multiple,0);
		}else{
			gameObject.transform.eulerAngles-=new Vector3(0*multiple,7*multiple,0);
		}
		shakenum--;
		
	}
}
