/*
 * Lets the player spend one item to play a minigame when standing next to this object. Start, and
 * later a right-trigger press in Update, open a yes/no box and raise zhuangtai.ui and QTEpd. The
 * box callback stores the chosen button in nnn, and DelayCall passes it to huidiao 0.1 s later.
 * huidiao either consumes the item and launches the game from caiguanziobj, or lowers the flags.
 * Update does nothing while ui is raised, so the prompt can only reopen once huidiao or the game's
 * result callback lowers them.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.UI;
using ralretix;

public class caiguanzi : MonoBehaviour
{
	public GameObject caiguanziobj;
	private GameObject target;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject diaoluowu_pos;
	public bool yumipd;
	private float juli;
	private float timejiange;
	private int nnn;
	int wupinid=10003;
	string wupinname="化魂契残页";
	void Start ()
	{
		if (target == null) {
			target = GameObject.Find ("fj");
		}

		// Splits the player into fj_obj and fl_obj based on which alternate model it holds, so
		// Update can follow the one that matches the current weapon mode.
		if(target.GetComponent<PersonAttack_nan1>().fangli_model)
		{fj_obj=target;fl_obj=target.GetComponent<PersonAttack_nan1>().fangli_model;}
		else if(target.GetComponent<PersonAttack_nan1>().fangjin_model)
		{fl_obj=target;fj_obj=target.GetComponent<PersonAttack_nan1>().fangjin_model;}

		if(LocalizationManager.CurrentLanguageCode=="zh-CN")
		{MsgBoxMgr.ShowMsg_1or2Btn("你敢挑战一下我的手速吗？", false,
			             (n) => 
			             {
				nnn=n;
				Invoke("DelayCall",0.1f);
			});
		}else{
			MsgBoxMgr.ShowMsg_1or2Btn("Do you dare to challenge my hand speed?", false,
			             (n) => 
			             {
				nnn=n;Invoke("DelayCall",0.1f);
			});}

		// QTEpd is raised only outside network games.
		zhuangtai.ui = true;if(!NetMgr.isNetGame){zhuangtai.QTEpd=true;}




		// yumipd switches both the consumed item id and the name shown in the messages.
		if(yumipd){wupinid=10010;wupinname="玉米";}
	}

	private void huidiao(int num)
	{
		if(num==1)
		{
			// At least one item is needed, and it is taken before the game opens.
			if(Item.GetItemCount(wupinid)>0)
			{
				Item.ChangeItemCount(wupinid,-1,true,false);
				
				UI_GameBase _dialog = Object.Instantiate(caiguanziobj).GetComponentInChildren<UI_GameBase>();

				_dialog.gameObject.SetActive(true);


				_dialog.StartGame((win, score) =>
				                  {
					print("win:" + win + "score:" + score);
					
					// The flags are lowered only when the game reports its result, so Update stays
					// idle for the whole game.
					zhuangtai.ui = false;zhuangtai.QTEpd=false;
					
					if (win)
					{
						//目标达成
						if (score >= 5)
						{
							Achievement.IncreaseCurrent(10008, 1);
						}

						// Resetting timejiange starts a cooldown: it grows at 0.5 per second, so
						// about 2 s pass before the trigger is checked again.
						timejiange=0;
					}
				},"消耗"+wupinname+"*1\n按A开始游戏", null);
			}else{MsgBoxMgr.ShowMsg_0Btn("缺少"+wupinname, null);zhuangtai.ui = false;zhuangtai.QTEpd=false;}
			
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
		timejiange+=Time.deltaTime*0.5f;
		
		// Checks run only at a time scale of exactly 1.
		if(Time.timeScale==1&&timejiange>1)
		{
			// Squared distances are compared with squared radii. Within 1.6 units (2.56) the
			// interact hint is shown. From there up to 6.6 units (43.56) it is hidden. Beyond 6.6
			// units it is left as it was.
			juli=Vector3.SqrMagnitude(target.transform.position-gameObject.transform.position);
			
			if(juli<1.6f*1.6f)
			{
				xuetiao_zhujue.jiaohuui=true;
				// A missing joystick mapping instance counts as not pressed.
				if((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false))
				{
					if(LocalizationManager.CurrentLanguageCode=="zh-CN")
					{MsgBoxMgr.ShowMsg_1or2Btn("你敢挑战一下我的手速吗？", false,
					                           (n) => 
					 {
						nnn=n;
						Invoke("DelayCall",0.1f);
						});
					}else{
						MsgBoxMgr.ShowMsg_1or2Btn("Do you dare to challenge my hand speed?", false,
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
	
	
	
	
	private void  xq(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
	private void  xr(int n)
	{
		nnn=n;
		Invoke("DelayCall",0.1f);
	}
}
