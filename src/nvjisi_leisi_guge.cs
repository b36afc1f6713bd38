/*
 * Drives head, arm, hand and knee helper components of a character from the state of
 * Person_muounan1.oldman, polling it in Update every frame. Running without walking eases the head
 * offset in, and an idle branch held for more than 0.8 s enables this object's Animation and keeps
 * it in step with the clip oldman plays. The ten listed attack states enable the knee helpers.
 * Unlike nvjisi_buliao, it switches no Cloth components and has no QTE handling.
 */
using UnityEngine;

public class nvjisi_leisi_guge : MonoBehaviour {

	public GameObject[] clothcc;

	public GameObject toujin;

	public GameObject xiuzi;
	
	public GameObject xiuzipengzhuang;
	public GameObject Bip01Head;

	public GameObject Bip01RUpperArm;
	public GameObject tuipengzhuang1;
	public GameObject tuipengzhuang2;
	public GameObject zuoxigai;
	public GameObject youxigai;
	public GameObject youdamuzhi;
	/// <summary>
	/// Its xiaotou scale shrinks to 0.01 in the idle branch when the weapon test passes and is
	/// restored to 0.86/0.9/0.8 outside that branch.
	/// </summary>
	public GameObject youshou;
	private float timeccc;
	/// <summary>
	/// Seconds spent continuously in the idle branch; it is zeroed whenever that branch is left.
	/// </summary>
	private float daijitime;
	private float timeqte;
	private float timeqte11;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		timeccc+=Time.deltaTime;
		
		// All behaviour needs Person_muounan1 with a non-null oldman; otherwise Update changes
		// nothing here.
		if(gameObject.GetComponent<Person_muounan1>()&&gameObject.GetComponent<Person_muounan1>().oldman){
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run){
				// When running but not walking, Posx eases toward 0.0188 by a fraction of about
				// deltaTime × 0.18 each frame; walking or any other state clears it to 0 and
				// disables the helper.
				if(!gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().zoulu){
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled=true;
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx=Mathf.Lerp(Bip01Head.GetComponent<xiaotou_transform_add>().Posx,0.0188f,Time.deltaTime*0.18f);
				}else{
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled=false;
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx=0;
				}
			}else{
				Bip01Head.GetComponent<xiaotou_transform_add>().enabled=false;
				Bip01Head.GetComponent<xiaotou_transform_add>().Posx=0;
			}
			
			// The idle branch is taken when oldman is idle, or when oldman plays either named clip
			// while this object's parent is named zhuangbei1new1_ui.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle)||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui")||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui")){
				daijitime+=Time.deltaTime;
				// Past 0.8 s, every frame crossfades over 0.2 s to the clip oldman plays and
				// copies its clip time, keeping both animations in step.
				if(daijitime>0.8f){
					gameObject.GetComponent<Animation>().enabled=true;
					if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi")){
						gameObject.GetComponent<Animation>().CrossFade("jian_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time=gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["jian_daijinvjisi"].time;
					}else if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi")){
						gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time=gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time;
					}
				}
				// This branch enables four rotate helpers, including those on youdamuzhi and
				// youshou; the else branch disables the same four.
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled=true;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled=true;
				youdamuzhi.GetComponent<xiaotou_rotate_add>().enabled=true;
				youshou.GetComponent<xiaotou_rotate_add>().enabled=true;
				// zhuwuqipd picks which weapon value is tested, after division by 100; a value of
				// 45000 gives 450, inside the range.
				if((//大于等于400且小于500即为藏品
					(zhuangtai.zhuwuqipd&&zhuangtai.zhuangbei_zhuwuqi/100>=400&&zhuangtai.zhuangbei_zhuwuqi/100<500)
					||
					(!zhuangtai.zhuwuqipd&&zhuangtai.zhuangbei_fuwuqi/100>=400&&zhuangtai.zhuangbei_fuwuqi/100<500))){
					if(gameObject.GetComponent<Person_muounan1>().oldman.name=="fj"||gameObject.GetComponent<Person_muounan1>().oldman.name=="zhuangbei1new1_ui"){
						// Only when ArrWeapon[4] is false does youshou shrink to 0.01; when it is
						// true, its scale keeps its current value.
						if(ralretix.WorkshopHelp.ArrWeapon[4]){
							
						}else{
							youshou.GetComponent<xiaotou>().Scalex=0.01f;
							youshou.GetComponent<xiaotou>().Scaley=0.01f;
							youshou.GetComponent<xiaotou>().Scalez=0.01f;
						}
						
					}
					
				}
				
				
			}else{
				// Leaving the idle branch resets the delay, stops this object's Animation and
				// restores youshou's scale, undoing the 0.01 shrink.
				daijitime=0;
				gameObject.GetComponent<Animation>().enabled=false;
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled=false;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled=false;
				youdamuzhi.GetComponent<xiaotou_rotate_add>().enabled=false;
				youshou.GetComponent<xiaotou_rotate_add>().enabled=false;
				youshou.GetComponent<xiaotou>().Scalex=0.86f;
				youshou.GetComponent<xiaotou>().Scaley=0.9f;
				youshou.GetComponent<xiaotou>().Scalez=0.8f;
			}
			
			
			
			// Any of these ten PersonAttack_nan1 states enables the rotate and transform helpers
			// on both knees; any other state, or no PersonAttack_nan1 on oldman, disables all
			// four.
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji1||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_over||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_over){
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled=true;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled=true;
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled=true;
				youxigai.GetComponent<xiaotou_transform_add>().enabled=true;
				
			}else{
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled=false;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled=false;
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled=false;
				youxigai.GetComponent<xiaotou_transform_add>().enabled=false;
				
			}
			
		}
		
	}

}
