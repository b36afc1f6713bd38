/*
 * Lets the player hand an NPC three of item 10014 when standing near this object. Start, and a
 * right-trigger press in Update, open a yes/no box and raise zhuangtai.ui and QTEpd
 * unconditionally. The chosen button is stored in nnn, and DelayCall forwards it to huidiao 0.1 s
 * later. On success the items are removed, ren_over is activated and this object is destroyed, so
 * the prompt cannot come back.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;
using ralretix;
public class juanzeng : MonoBehaviour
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
		
		// Picks fj_obj and fl_obj from the player's alternate model, so Update can follow the one
		// matching fjwuqi.
		if(target.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj=target;fl_obj=target.GetComponent<PersonAttack_nan1>().fangli_model;}
		else if(target.GetComponent<PersonAttack_nan1>().fangjin_model)
		{fl_obj=target;fj_obj=target.GetComponent<PersonAttack_nan1>().fangjin_model;}
		
		if(LocalizationManager.CurrentLanguageCode=="zh-CN")
		{MsgBoxMgr.ShowMsg_1or2Btn("给他三壶酒吗？", false,
			             (n) => 
			             {
				nnn=n;
				Invoke("DelayCall",0.1f);
			});
		}else{
			MsgBoxMgr.ShowMsg_1or2Btn("Give him three bottles of wine?", false,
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
			// At least three are required, so exactly three is enough. With fewer, a localized
			// message is shown and the flags are lowered without taking anything.
			if( ralretix.Item.GetItemCount(10014)>=3)
			{
				ralretix.Item.ChangeItemCount(10014,-3);
				
				
				timejiange=0;
				// The flags are cleared before Destroy, because this component never runs again to
				// clear them.
				zhuangtai.ui = false;zhuangtai.QTEpd=false;
				ren_over.SetActive(true);
				Destroy(gameObject);
				
			}else{
				if(LocalizationManager.CurrentLanguageCode=="zh-CN")
				{MsgBoxMgr.ShowMsg_0Btn("缺少酒", null);}else{
					MsgBoxMgr.ShowMsg_0Btn("Lack of wine", null);}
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
		// At 0.5 per second, timejiange needs about 2 s to pass 1, which gives the prompt its
		// cooldown.
		timejiange+=Time.deltaTime*0.5f;
		
		if(Time.timeScale==1&&timejiange>1)
		{
			// Squared distance: below 2.56 (1.6 units) the hint shows and the trigger is read.
			juli=Vector3.SqrMagnitude(target.transform.position-gameObject.transform.position);
			
			if(juli<1.6f*1.6f)
			{
				xuetiao_zhujue.jiaohuui=true;
				
				if((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false))
				{
					if(LocalizationManager.CurrentLanguageCode=="zh-CN")
					{MsgBoxMgr.ShowMsg_1or2Btn("给他三壶酒吗？", false,
					                           (n) => 
					 {
						nnn=n;
						Invoke("DelayCall",0.1f);
						});
					}else{
						MsgBoxMgr.ShowMsg_1or2Btn("Give him three bottles of wine?", false,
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
				// Unlike caiguanzi, any distance of 1.6 units or more hides the hint.
				xuetiao_zhujue.jiaohuui=false;
			}
		}
	}
	
	private void  DelayCall()
	{
		huidiao(nnn);
	}
	
	
	
	
	private void  yb(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
	private void  yc(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
}
