/*
 * Opens a door with a key. When the active player model is within 0.66 units of targetkaimen and
 * the right trigger is pressed, one key is taken from both the state counter and item 10008, and
 * this object then swings about its local z axis.
 */
using UnityEngine;

public class kaimen_yilong : MonoBehaviour {
public GameObject fj;
GameObject fj_obj;
GameObject fl_obj;
public GameObject targetkaimen;
				private bool kaimenpd;
				private float kaimentime;

void Start () {
if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
fj_obj = fj;
fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
fl_obj = fj;
fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
}
		}
	
					void Update () {

if (zhuangtai.fjwuqi == 4) {
if (fj != fl_obj){
fj = fl_obj;
}
}
else
if (fj != fj_obj){
fj = fj_obj;
}

float juli=Vector3.SqrMagnitude(fj.transform.position-targetkaimen.transform.position);

		if(!kaimenpd)
		if(juli<0.66f*0.66f){
				xuetiao_zhujue.jiaohuui=true;
				if (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed : false) {
		if(zhuangtai.ziyuan_yilongmenyaoshi<=0){
		ralretix.MsgBoxMgr.ShowMsg_0Btn("需要艺龙工作室门钥匙");
		}else{
		kaimenpd=true;
		zhuangtai.ziyuan_yilongmenyaoshi--;
		ralretix.Item.ChangeItemCount(10008,-1);
				xuetiao_zhujue.jiaohuui=false;
			}
				}
		}else if(juli<30f*30f&&juli>=25f*25f){
				xuetiao_zhujue.jiaohuui=false;
		}

		if(kaimenpd){
		kaimentime+=Time.deltaTime;
		// At 80 degrees per second for 1.5 s the door turns about 120 degrees, then stays still.
		if(kaimentime<1.5f)
		this.gameObject.transform.localEulerAngles-=new Vector3(0,0,Time.deltaTime*80);
		}
	}
}
