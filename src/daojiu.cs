/*
 * Offers an equipment upgrade for one item when the player stands near this object. Start, and a
 * right-trigger press in Update, open a yes/no box and raise zhuangtai.ui and QTEpd. The chosen
 * button goes through nnn and DelayCall to huidiao after 0.1 s. On confirmation, with upgradable
 * gear and the item in stock, the scene light is turned off and the camera far clip is cut to 1
 * while the equipment selection UI is open. Its close callback restores them, along with the
 * physics step and gravity, and lowers the flags. Declining lowers the flags, and a lack of gear
 * or item also shows a message.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;
using ralretix;

public class daojiu : MonoBehaviour
{
	public GameObject zhuolaoshuobj;
	private GameObject target;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject lightcj;
	public GameObject cameralcc;
	private float far;
	private float juli;
	private float timejiange;
	private int nnn;
	void Start ()
	{
		if (target == null) {
			target = GameObject.Find ("fj");
		}

		if(target.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj=target;fl_obj=target.GetComponent<PersonAttack_nan1>().fangli_model;}
		else if(target.GetComponent<PersonAttack_nan1>().fangjin_model)
		{fl_obj=target;fj_obj=target.GetComponent<PersonAttack_nan1>().fangjin_model;}

		if(LocalizationManager.CurrentLanguageCode=="zh-CN")
		{MsgBoxMgr.ShowMsg_1or2Btn("是否花费1个生铁块开始游戏？", false,
			             (n) => 
			             {
				nnn=n;
				Invoke("DelayCall",0.1f);
			});
		}else{
			MsgBoxMgr.ShowMsg_1or2Btn("Whether it costs 1 iron ore to start the game?", false,
			             (n) => 
			             {
				nnn=n;Invoke("DelayCall",0.1f);
			});}

		zhuangtai.ui = true;if(!NetMgr.isNetGame){zhuangtai.QTEpd=true;}
		// The far clip is cached once here so the selection UI's close callback can restore it
		// after huidiao shrinks it.
		far=cameralcc.GetComponent<Camera>().farClipPlane;
	}
	
	private void  huidiao(int num)
	{
		if(num==1)
		{
			// Equipment is checked first, so a player without upgradable gear gets that message
			// even when the item is missing too.
			if(UI_EquipSelect.GetEquipCount() >0)
			{
				if (Item.GetItemCount(10006) >0)
				{
					Item.ChangeItemCount(10006, -1);
					
					lightcj.GetComponent<Light>().enabled=false;
					
					// Gravity is set to (0, -29.81, 0) both before the UI opens and after it
					// closes.
					Physics.gravity=new Vector3(0,-29.81f,0);
					
					// A far clip of 1 renders only geometry within one unit of the camera while
					// the selection UI is shown.
					cameralcc.GetComponent<Camera>().farClipPlane=1;
					GameMgr.Instance.equipSelect.Open( () =>
					                                  {
						// Restarts the cooldown, about 2 s at 0.5 per second, before the trigger
						// can reopen the prompt.
						timejiange=0;
						
						
						
						// Physics returns to a 0.02 s fixed step, which is 50 steps per second.
						Time.fixedDeltaTime =  0.02f;
						
						cameralcc.GetComponent<Camera>().farClipPlane=far;
						
						zhuangtai.ui = false;
						
						zhuangtai.QTEpd=false;
						
						lightcj.GetComponent<Light>().enabled=true;
						
						Physics.gravity=new Vector3(0,-29.81f,0);
					});
				}
				else{
					MsgBoxMgr.ShowMsg_0Btn("缺少生铁块", null);
					zhuangtai.ui = false;zhuangtai.QTEpd=false;}
			}
			else{
				MsgBoxMgr.ShowMsg_0Btn("没有可以升级的装备", null);
				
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
		// timejiange must exceed 1 before interaction is checked, so a reset delays it by about 2
		// s.
		timejiange+=Time.deltaTime*0.5f;
		
		if(Time.timeScale==1&&timejiange>1)
		{
			// Within 1.6 units (2.56 squared) the hint shows and the trigger is read. Up to 6.6
			// units (43.56) the hint hides. Farther away it is left unchanged.
			juli=Vector3.SqrMagnitude(target.transform.position-gameObject.transform.position);
			
			if(juli<1.6f*1.6f)
			{
				xuetiao_zhujue.jiaohuui=true;
				if((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false))
				{
					if(LocalizationManager.CurrentLanguageCode=="zh-CN")
					{MsgBoxMgr.ShowMsg_1or2Btn("是否花费1个生铁块开始游戏？", false,
					                           (n) => 
					 {
						nnn=n;
						Invoke("DelayCall",0.1f);
						});
					}else{
						MsgBoxMgr.ShowMsg_1or2Btn("Whether it costs 1 iron ore to start the game?", false,
						                           (n) => 
						 {
							nnn=n;
							Invoke("DelayCall",0.1f);
							});}

					zhuangtai.ui = true;if(!NetMgr.isNetGame){zhuangtai.QTEpd=true;}
				}
			}
			else if(juli<43.56f)
			{
				xuetiao_zhujue.jiaohuui=false;
			}
		}
	}
	
	private void  DelayCall()
	{
		huidiao(nnn);
	}
	
	
	
	/// <summary>
	/// Repeats the selection UI close callback's restore steps.
	/// </summary>
	private void  xv()
	{
		timejiange=0;
		
		
		
		Time.fixedDeltaTime =  0.02f;
		
		cameralcc.GetComponent<Camera>().farClipPlane=far;
		
		zhuangtai.ui = false;
		
		zhuangtai.QTEpd=false;
		
		lightcj.GetComponent<Light>().enabled=true;
		
		Physics.gravity=new Vector3(0,-29.81f,0);
	}
	private void  xw(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
	private void  xx(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
}
