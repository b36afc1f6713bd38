/*
 * Wobbles the object about world Y: Shake stores a step count and a multiplier, and FixedUpdate,
 * idle while zhuangtai.ui is true, runs one step whenever timecc, grown by 42×fixedDeltaTime per
 * tick, passes 1.
 */
using UnityEngine;

public partial class Obj_shake : MonoBehaviour {



	float shakenum;

	int num=0;
	float timecc;
	float multiple=2;
	int num1=1;
	Vector3 oldrot, oldPos;
	void Start () {

	}
	 void FixedUpdate(){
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
			}
						num = 0;
				}
	}
	public void Shake(float num,float bs){
		shakenum = num;
		multiple = bs;

	}
	void Shake_Update(){

		// Parity sets the direction: Shake(4,2) turns +14°, −14°, +14°, −14°, ending where it
		// began.
		if(shakenum%2==0){
			gameObject.transform.eulerAngles+=new Vector3(0*multiple,7*multiple,0);
		}else{
		gameObject.transform.eulerAngles-=new Vector3(0*multiple,7*multiple,0);
		}
		shakenum--;

	}
}
