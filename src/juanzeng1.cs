/*
 * Asks the player to donate protective equipment to an NPC when standing near this object. Start,
 * and a right-trigger press in Update, open a yes/no box and raise zhuangtai.ui and QTEpd. The
 * button choice is stored in nnn, and DelayCall hands it to huidiao after 0.1 s. A successful
 * donation removes the equipment, advances an achievement, activates ren_over and destroys this
 * object. Otherwise the flags are lowered, with a localized message if the equipment is missing.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;
using ralretix;

public class juanzeng1 : MonoBehaviour
{
	public GameObject ren_over;
	private GameObject target;
	private GameObject fj_obj;
	private GameObject fl_obj;
	private float juli;
	private float timejiange;
	private int nnn;
	
	
	void Start ()
	{
		if (target == null) {
			target = GameObject.Find ("fj");
		}

		// fj_obj and fl_obj come from whichever alternate model the player holds, so Update can
		// switch target when fjwuqi changes.
		if(target.GetComponent<PersonAttack_nan1>().fangli_model)
		{fj_obj=target;fl_obj=target.GetComponent<PersonAttack_nan1>().fangli_model;}
		else if(target.GetComponent<PersonAttack_nan1>().fangjin_model)
		{fl_obj=target;fj_obj=target.GetComponent<PersonAttack_nan1>().fangjin_model;}

		if(LocalizationManager.CurrentLanguageCode=="zh-CN")
		{MsgBoxMgr.ShowMsg_1or2Btn("是否捐赠防护服？", false,
			             (n) => 
			             {
				nnn=n;
				Invoke("DelayCall",0.1f);
			});
		}else{
			MsgBoxMgr.ShowMsg_1or2Btn("Do you donate protective clothing?", false,
			             (n) => 
			             {
				nnn=n;Invoke("DelayCall",0.1f);
			});}

		zhuangtai.ui = true;
		zhuangtai.QTEpd=true;
		
	}
	
	private void  huidiao(int num)
	{
		if(num==1)
		{
			// The presence check and the removal call use the ids written here.
			if( Equipment.HasEquip(60202))
			{
				Equipment.RemoveEquipInBag (6020202) ;
				
				
				timejiange=0;
				// The flags are lowered before Destroy, since nothing on this object will clear
				// them afterwards.
				zhuangtai.ui = false;zhuangtai.QTEpd=false;
				// Achievement 40002 goes up by one per donation.
				Achievement.IncreaseCurrent(40002, 1);
				ren_over.SetActive(true);
				Destroy(gameObject);
				
			}else{
				if(LocalizationManager.CurrentLanguageCode=="zh-CN")
				{MsgBoxMgr.ShowMsg_0Btn("缺少防护服", null);}else{
					MsgBoxMgr.ShowMsg_0Btn("Lack of protective clothing", null);}
				zhuangtai.ui = false;zhuangtai.QTEpd=false;}
			
		}
		else if(num==2)
		{zhuangtai.ui = false;zhuangtai.QTEpd=false;}
	}
	
	void Update()
	{
		if(zhuangtai.ui)
		{return;}
		
		if(zhuangtai.fjwuqi==4)
		{if(target!=fl_obj){target=fl_obj;}}
		else
		{if(target!=fj_obj){target=fj_obj;}}
		// timejiange grows at half speed, so after a reset the prompt waits about 2 s.
		timejiange+=Time.deltaTime*0.5f;
		
		if(Time.timeScale==1&&timejiange>1)
		{
			// Within 1.6 units (2.56 squared) the hint shows and the right trigger reopens the
			// prompt. Any farther distance hides the hint.
			juli=Vector3.SqrMagnitude(target.transform.position-gameObject.transform.position);
			
			if(juli<1.6f*1.6f)
			{
				xuetiao_zhujue.jiaohuui=true;
				
				if((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false))
				{
					if(LocalizationManager.CurrentLanguageCode=="zh-CN")
					{MsgBoxMgr.ShowMsg_1or2Btn("是否捐赠防护服？", false,
					                           (n) => 
					 {
						nnn=n;
						Invoke("DelayCall",0.1f);
						});
					}else{
						MsgBoxMgr.ShowMsg_1or2Btn("Do you donate protective clothing?", false,
						                           (n) => 
						 {
							nnn=n;
							Invoke("DelayCall",0.1f);
							});}


					zhuangtai.ui = true;
					zhuangtai.QTEpd=true;
					
				}
			}
			else
			{
				xuetiao_zhujue.jiaohuui=false;
			}
		}
	}
	
	private void  DelayCall()
	{
		huidiao(nnn);
	}
	
	
	
	
	private void  yf(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
	private void  yg(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
}
