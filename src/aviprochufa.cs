/*
 * Plays a full-screen cutscene movie when a played character enters this trigger, or straight from
 * Start when startgo is set, then hands control back or loads another scene. Setting chufapd
 * starts the run: Update then freezes every character and camera script each frame and raises
 * ui_colora, and OnGUI activates avi once that alpha passes 1. OnGUI also draws the black
 * overlays, the skip prompt, the jingyuan counter and the optional A/D QTE prompts. Escape,
 * joystick button 7, the mapped B button, or reaching one second before av_time sets escpd. OnGUI
 * then fades to black, and at full black either restores play, activates the follow-up objects and
 * destroys this object, or loads changjingname.
 */
using UnityEngine;

public class aviprochufa : MonoBehaviour
{
	/// <summary>
	/// When true, the skip prompt and the half-alpha jingyuan counter are not drawn.
	/// </summary>
	public bool jiewei  = false; 
	/// <summary>
	/// When false, ui_colora_end jumps to 2, which passes the handover check at once and stops the
	/// closing overlay from being drawn.
	/// </summary>
	public bool jieweihei  = true;  //结尾剧情特殊IS  是否在游戏结束开启hei产生

	/// <summary>
	/// Also blocks the Escape skip and hides the skip prompt.
	/// </summary>
	public bool jieweiqte;    //JQTE 玩法播放的剧情 捕捉按键
	
	public float yinliang=1f;   //音量大\
	/// <summary>
	/// When false, Update holds ui_colora at 0 so the movie starts with no black fade-in.
	/// </summary>
	public bool kaitouhei=true;
	/// <summary>
	/// Starts the cutscene from Start without a trigger, with ui_colora at 1.15 so the movie starts
	/// on the first OnGUI pass.
	/// </summary>
	public bool startgo;
	public GameObject avi;
	public GameObject nan1;  //男一主控脚本
	public GameObject nan2;  //男2主控脚本
	public GameObject nv1;  //女1主控脚本
	public GameObject nv2;  //女2主控脚本

	public GameObject target;

	public GUISkin skin;
	public Texture2D hei;
	public Texture2D esc;
	/// <summary>
	/// Seconds avi has been active; drives both QTE windows and the end-of-movie fade.
	/// </summary>
	float avtime=0f;
	/// <summary>
	/// escpd is set once avtime exceeds av_time - 1, e.g. 19 s into playback for an av_time of 20.
	/// </summary>
	public float av_time;

	/// <summary>
	/// Movie file name as it was before Start added a resolution suffix; OnTriggerEnter rebuilds
	/// from it.
	/// </summary>
	string oldlujing;
	int numpd;
	/// <summary>
	/// Once set, OnGUI runs the closing fade and the handover; nothing clears it again.
	/// </summary>
	bool escpd;
	/// <summary>
	/// Opening overlay alpha. From 0.0001 it rises 0.39 per second, so it passes 1 after about 2.6
	/// s and starts the movie, and passes 1.4 after about 3.6 s, when it drops to 0, clearing the
	/// overlay and allowing the skip prompt.
	/// </summary>
	float ui_colora=0.0001f;
	/// <summary>
	/// Closing overlay alpha; the non-zero start lets the fade condition pass, and reaching 1
	/// triggers the handover.
	/// </summary>
	float ui_colora_end=0.0001f;
	/// <summary>
	/// Camera far clip distance recorded before the movie and handed to the next cutscene object.
	/// </summary>
	float yuanjuli;

	 /// <summary>
	 /// Alpha of the success image; starting below zero keeps it invisible for the first part of
	 /// its fade-in.
	 /// </summary>
	 float touming=-0.2f;
	/// <summary>
	/// Scale of the success image, shrinking toward 1.
	/// </summary>
	float pingjiadaxiao=3f;

		public GameObject zhuxiangji;
	/// <summary>
	/// Cycles 0 to 2 to alternate the A and D prompts.
	/// </summary>
	float timemengan;

	/// <summary>
	/// Share of the QTE timer bar still drawn; Update lowers it 0.2 per second, so it empties over
	/// the 5 s window from 6 to 11 s.
	/// </summary>
	float tu_timejian=1f;

	string shuju2="ww";

	public Texture2D jingyuan;
	public Texture2D jingyuandi;
	float jingyuantime=0f;
	public Texture2D tu_timedi;
	public Texture2D tu_time;
	public Texture2D chenggong;
	public Texture2D w,s,a,d;

	float timeesc=0f;


	/// <summary>
	/// Stays true only if the QTE succeeds.
	/// </summary>
	public bool qteanjian=true;

	int ana=0;//从新播放GIF的 A键
	int and=0;//从新播放GIF的 D键
	/// <summary>
	/// Last counter value seen, so a change can start the pulse.
	/// </summary>
	int jingyuanold=0;


	/// <summary>
	/// Counter icon scale: set to 1.1 on each change, then eased back to 1.
	/// </summary>
	float jingyuandaxiao=1f;
	/// <summary>
	/// Seconds since chufapd was set; after 3 s the movie is forced on.
	/// </summary>
	float bugtime=0f;

// 添加过场 捕捉结束添加第二个脚本

	bool chufapd;

	// 剧情过场 播放完毕后 处罚的剧情过场 
	//需要后 剧情过场 父节点 使用绝对父节点来 判定 抽出来。
	public GameObject juqingshuaguai;
	/// <summary>
	/// Activated at handover after receiving yuanjuli; when set, it also speeds the closing fade
	/// from 0.19 to 0.5 per second (about 2 s instead of about 5.3 s).
	/// </summary>
	public GameObject juqingshuajuqing;
	public GameObject juqingshuaobject;
	/// <summary>
	/// Deactivated at handover, not destroyed.
	/// </summary>
	public GameObject destoryobject;


	/// <summary>
	/// When true, the handover loads changjingname instead of restoring play.
	/// </summary>
	public bool qiechangjing;

    public string changjingname=string.Empty;

	void Start()
	{    
		// Read before the suffix code below changes _filename.
		oldlujing=avi.GetComponent<FullScreenMovie>()._filename;

	
		jingyuan=Resources.Load("ui/jingyuan") as Texture2D;
		jingyuandi=Resources.Load("ui/jingyuandi") as Texture2D;




  if(startgo)
		{
			chufapd=true;gameObject.GetComponent<BoxCollider>().enabled=false;
			ui_colora=1.15f; 

			// A value written by a previous cutscene's handover before this object was activated
			// is kept; only zero reads the camera.
			if(yuanjuli==0f)
			{
				yuanjuli=zhuxiangji. GetComponent<Camera>().farClipPlane;
			}
		}

		avi.GetComponent<FullScreenMovie>()._useNativeFormat=true;
		avi.GetComponent<FullScreenMovie>()._forceUpdate=true;

		//通关的时候如果 是分辨率大的 大小就用大的
		if(Application.loadedLevelName=="sence_finish1_1"||Application.loadedLevelName=="sence_finish1_2"||Application.loadedLevelName=="sence_finish1_3"||Application.loadedLevelName=="sence_finish2_1"||Application.loadedLevelName=="sence_finish2_2"||Application.loadedLevelName=="sence_finish2_3"||Application.loadedLevelName=="sence_finish3_1"||Application.loadedLevelName=="sence_finish3_3"||Application.loadedLevelName=="sence_finish4_1"||Application.loadedLevelName=="sence_finish4_1_fj"||Application.loadedLevelName=="sence_finish4_1_lhfj"||Application.loadedLevelName=="sence_finish6_1"||Application.loadedLevelName=="sence_finish6_1_qy")
		{
		    // In the listed finish scenes, the last four characters are replaced by a suffix, e.g.
		    // cut.wmv becomes cut_1080.wmv on a 1920-wide screen with shipingood set; narrower
		    // screens, sence_finish3_1 and shipingood false get _720.wmv.
		    if(Screen.width>=1888)//说明大 
            {
              if(zhuangtai.shipingood&&Application.loadedLevelName!="sence_finish3_1")
                {
                    avi.GetComponent<FullScreenMovie>()._filename=avi.GetComponent<FullScreenMovie>()._filename.Substring(0,avi.GetComponent<FullScreenMovie>()._filename.Length-4)+"_1080.wmv";
                }
                else
                {
                    avi.GetComponent<FullScreenMovie>()._filename=avi.GetComponent<FullScreenMovie>()._filename.Substring(0,avi.GetComponent<FullScreenMovie>()._filename.Length-4)+"_720.wmv";
                }
            }
            else//说明小 也就是720
            {
                avi.GetComponent<FullScreenMovie>()._filename=avi.GetComponent<FullScreenMovie>()._filename.Substring(0,avi.GetComponent<FullScreenMovie>()._filename.Length-4)+"_720.wmv";
            }

		}
	}
	void OnGUI()
	{
		GUI.skin=skin;
	// Layout scale from a 1920-wide design, e.g. about 0.667 at 1280 pixels.
	float dati=Screen.width/ 1920f*1f;
		if(jieweiqte)
		{
		    // Input window: the timer bar shrinks while Update counts A and D presses over the
		    // same 6 to 11 s span.
		    if(avtime>6f&&avtime<11f)
            {
                 GUI.depth=-9999;
                GUI.DrawTexture(new Rect( Screen.width/2-tu_timedi.width*1.5f/2*dati-10*dati,32*dati,tu_timedi.width*dati*1.5f,   
            tu_timedi.height*dati*1.15f),tu_timedi);
          GUI.DrawTexture(new Rect( Screen.width/2-tu_time.width*1.5f*tu_timejian/2*dati-10*dati,30*dati,tu_time.width*dati*1.5f*tu_timejian,   
            tu_time.height*dati*1.15f),tu_time);

            // At 5 per second: below 1 the A prompt shows left of centre, 1 to 2 the D prompt
            // shows right of centre, then it resets; both use w's size.
            timemengan+= Time.deltaTime*5f;
           if(timemengan<1f)
           {
               GUI.DrawTexture(new Rect( Screen.width/2-w.width*0.16f/2-70*dati,70*dati,w.width*dati*0.16f,   
            w.height*dati*0.16f),a);

           }
           else if(timemengan>2f)
           {
                timemengan=0f;
           }
           else
           {
               GUI.DrawTexture(new Rect( Screen.width/2-w.width*0.16f/2+70*dati,70*dati,w.width*dati*0.16f,   
            w.height*dati*0.16f),d);
           }
            }
            else if(avtime>11f&&avtime<13f)
            {


                 GUI.depth=-9999;

                   // Judged from 11 to 13 s: success needs at least 9 presses each of A and D, and
                   // any W or S press already cleared qteanjian.
                   if(ana>8&&and>8)
          {

          }
          else
          {
             qteanjian=false;

          }

                        if(qteanjian)
                        {
                        GUI.color=new Color(1,1,1,touming);
                         touming+=zhuangtai.time_ui*1.7f;

                         if(pingjiadaxiao>1f)
                         {
                             pingjiadaxiao-=zhuangtai.time_ui*4.7f;
                         }
                         else
                         {
                             pingjiadaxiao=1f;
                         }

                         GUI.DrawTexture(new Rect( Screen.width/2-chenggong.width/2+30*dati,100*dati,chenggong.width*dati*pingjiadaxiao,   
                        chenggong.height*dati*pingjiadaxiao),chenggong);
                        }
             




            }

		}


	if(chufapd)
	{
		GUI.depth=100;
		Rect rect ;
		Color	color_thisfont=Color.white;
		Color	color_outside=Color.black;

		rect=new Rect( Screen.width/2-10 , 40, 800, 200);




		// The activeSelf check starts the movie once, so volume, juqingpd and yuanjuli are not
		// reset on later passes.
		if(ui_colora>1f&&ui_colora<3.2f)
		{
			if(!avi.activeSelf)
			{
		        maincc.juqingpd=1;
				avi.SetActive(true);
				yinliang=1f;
				avi.GetComponent<FullScreenMovie>().yinliang=yinliang;

				// With startgo, Start already read the far clip value or kept one passed in.
				if(!startgo)
				{
					yuanjuli=zhuxiangji. GetComponent<Camera>().farClipPlane;
				}

					    maincc.juqingpd=1;
			}
		}

		if(ui_colora==0f)
		{
			rect=new Rect(  Screen.width/2, 40, 800, 200);

 //如果 不是 过的关就显示 跳过
			if((!jieweiqte)&&(!jiewei)&&timeesc>5f&&timeesc<12f)
			{
            	MakeStroke( rect, "跳过剧情", color_thisfont, color_outside, 2 );

      

				// Without a controller the Esc image is drawn, with one a B label.
				if(zhuangtai.shoubing==false)
				{

			      GUI.DrawTexture(new Rect(Screen.width/2-70*dati-esc.width*0.05f, 25,esc.width*0.1f,   
			      esc.height*0.1f), esc );
				}
				else
				{

					GUI.Label(new Rect(Screen.width/2-70*dati-esc.width*0.05f, 25,esc.width*0.1f,   esc.height*0.1f), "按B" );

				}



				GUI.DrawTexture(new Rect(Screen.width -jingyuandi.width*dati,50*dati,   jingyuandi.width*0.8f*dati,jingyuandi.height*0.8f*dati), jingyuandi );
				GUI.DrawTexture(new Rect(Screen.width -jingyuan.width*dati,50*dati,   jingyuan.width*0.8f*jingyuandaxiao *dati,jingyuan.height*0.8f* jingyuandaxiao*dati), jingyuan );
				GUI.Label(new Rect(Screen.width -jingyuan.width*dati+138f*dati,102*dati,   jingyuan.width*0.8f*dati,jingyuan.height*0.8f*dati),zhuangtai.jingyuan.ToString()  );
			}

		}

		// After 12 s the counter stays on screen at half alpha.
		if(timeesc>12&&jiewei==false)
		{
			GUI.color=new Color(1,1,1,0.5f);
			GUI.DrawTexture(new Rect(Screen.width -jingyuandi.width*dati,50*dati,   jingyuandi.width*0.8f*dati,jingyuandi.height*0.8f*dati), jingyuandi );
				GUI.DrawTexture(new Rect(Screen.width -jingyuan.width*dati,50*dati,   jingyuan.width*0.8f*jingyuandaxiao *dati,jingyuan.height*0.8f* jingyuandaxiao*dati), jingyuan );
				GUI.Label(new Rect(Screen.width -jingyuan.width*dati+138f*dati,102*dati,   jingyuan.width*0.8f*dati,jingyuan.height*0.8f*dati),zhuangtai.jingyuan.ToString()  );
				
				GUI.color=new Color(1,1,1,1);
		}

		 jingyuantime+=Time.deltaTime;
		
		if(jingyuantime>3f)
		{
			zhuangtai.jingyuan+=1;
			jingyuantime=0f;
		}
       

		GUI.color=new Color(1,1,1,ui_colora);
	GUI.DrawTexture(new Rect(0, 0,Screen.width*2,Screen.height), 
             hei);

	if(escpd)
	{

		if((ui_colora_end<1f)&&(ui_colora_end!=0f))
		{
			if(juqingshuajuqing==null)
			{ui_colora_end+=Time.deltaTime*0.19f;}
			else
			{
				ui_colora_end+=Time.deltaTime*0.5f;
			}
		  // Skips the fade entirely.
		  if(!jieweihei)
		  {
		     ui_colora_end=2f;

		  }
		  }
		  if(ui_colora_end>=1f)
		  {
		   			      if(qiechangjing==false)
			      {
				      if(juqingshuajuqing!=null)
				      {
					       // Passes the far clip value so the next cutscene can restore the
					       // camera.
					       if(juqingshuajuqing.GetComponent<aviprochufa>())
					      juqingshuajuqing.GetComponent<aviprochufa>().yuanjuli=yuanjuli;   //传送 剧情远距离

					       if(juqingshuajuqing.GetComponent<changjingguodu>())
					      juqingshuajuqing.GetComponent<changjingguodu>().xiangjijuliyuan=yuanjuli;   //传送 剧情远距离

					   juqingshuajuqing.SetActive(true);   // 生成剧情的通过过场
				      }

					   // nan1 and nan2 are used here without null checks, so they must be
					   // assigned; nv1 and nv2 may be empty. Only the character that MouseLookcc's
					   // person refers to gets its control back.
					   target.GetComponent<MouseLookcc>().enabled=true;
					   target.GetComponent<MouseLookcc1>().enabled=true;
					   // Places the camera target 1.9 up and 0.07 back from the controlled
					   // character.
					   target.transform.position=target.GetComponent<MouseLookcc>().person.transform.position+new Vector3(0,1.9f,-0.07f);

					   if(target.GetComponent<MouseLookcc>().person==nan1)
						   nan1.GetComponent<caozuo_nan1>().enabled=true;
					 else if(target.GetComponent<MouseLookcc>().person==nan2)
						   nan2.GetComponent<caozuo_nan2>().enabled=true;
					 if(nv1!=null)
					 if(target.GetComponent<MouseLookcc>().person==nv1)
						   nv1.GetComponent<caozuo_nv1>().enabled=true;
					 if(nv2!=null)
					 if(target.GetComponent<MouseLookcc>().person==nv2)
						   nv2.GetComponent<caozuo_nv2>().enabled=true;
						   maincc.gamenum=1;

						   maincc.juqingpd=0;

					   	if(juqingshuaguai!=null)
						{
							juqingshuaguai.SetActive(true);
						}

						if(juqingshuaobject!=null)
						{
							juqingshuaobject.SetActive(true);
						}

						if(destoryobject!=null)
						{
							destoryobject.SetActive(false);
						}

						Resources.UnloadUnusedAssets();

					   Destroy(gameObject);
			}
			else //这里需要切换场景 跳出切换场景
			{
				Application.LoadLevel(changjingname);
			}
	
		  }
		
		GUI.color=new Color(1,1,1,ui_colora_end);
		// 2 marks the skipped fade, so no closing overlay is drawn then.
		if(ui_colora_end!=2f)
		GUI.DrawTexture(new Rect(0, 0,Screen.width*2,Screen.height), 
             hei);
	}
	}
	}

	void Update()
	{
	if(chufapd)
	{
		bugtime+=Time.deltaTime;

		// Fallback so the movie starts within about 3 s even if the OnGUI alpha check has not
		// started it.
		if(bugtime>3f)
		{
            if(avi)
            {
                if(!avi.activeSelf)
                    avi.SetActive(true);
            }

		}
	}

		if(jingyuanold!=zhuangtai.jingyuan)
		{
			jingyuandaxiao=1.1f;
          jingyuanold=zhuangtai.jingyuan;
		}
		else
		{
		    // Eases the pulse back, e.g. from 1.1 toward 1 within a fraction of a second.
		    jingyuandaxiao=Mathf.Lerp( jingyuandaxiao,1f, Time.deltaTime*8f);
		}

		if(jieweiqte)
		{

		    if(avtime>6f&&avtime<11f)
            {
               // Clamps the bar fraction at 0 once the timer runs out.
               if(tu_timejian<0f)
               {
                   tu_timejian=0f;
               }
               else
               {
                   tu_timejian-=Time.deltaTime*0.2f;
               }

               // Pressing W or S during the window fails the QTE.
               if(Input.GetKeyDown(KeyCode.W)||Input.GetKeyDown(KeyCode.S))
               {
                   qteanjian=false;
               }



          
          if(Input.GetKeyDown(KeyCode.A))
          {

              ana++;
          }

          if(Input.GetKeyDown(KeyCode.D))
          {
              and++;
          }

            }

		}




		if(avi.activeSelf)
		{
		avtime+=Time.deltaTime;
		if(avtime>av_time-1f)
		{
			escpd=true;
		}

		
		}

		// Repeated every frame so character movement and camera look stay off for the whole
		// cutscene.
		if(chufapd)
		{
		nan1.GetComponent<caozuo_nan1>().enabled=false;
		nan1.GetComponent<PersonAnimation_nan1>().movez=0f;
		// Zeroes pitch and roll, keeping only yaw.
		nan1.transform.localEulerAngles=new Vector3(0f,nan1.transform.localEulerAngles.y,0f);

		nan2.GetComponent<caozuo_nan2>().enabled=false;
		nan2.GetComponent<PersonAnimation_nan2>().movez=0f;
		nan2.transform.localEulerAngles=new Vector3(0f,nan2.transform.localEulerAngles.y,0f);

		if(nv1!=null)
		{
		nv1.GetComponent<caozuo_nv1>().enabled=false;
		nv1.GetComponent<PersonAnimation_nv1>().movez=0f;
		nv1.transform.localEulerAngles=new Vector3(0f,nv1.transform.localEulerAngles.y,0f);
		}

	     if(nv2!=null)
		{
		nv2.GetComponent<caozuo_nv2>().enabled=false;
		nv2.GetComponent<PersonAnimation_nv2>().movez=0f;
		nv2.transform.localEulerAngles=new Vector3(0f,nv2.transform.localEulerAngles.y,0f);
		}


		target.GetComponent<MouseLookcc>().enabled=false;
		target.GetComponent<MouseLookcc1>().enabled=false;
		maincc.gamenum=4;
			
			// Once ui_colora passes 1.4 it becomes 0 and then stays 0, since the else branch keeps
			// it there.
			if(ui_colora<1.4f&&ui_colora!=0f)
				ui_colora+=Time.deltaTime*0.39f;
			else
				ui_colora=0f;


			// gamenum was just set to 4, and both branches zero ui_colora, so the movie starts
			// this frame.
			if(!kaitouhei)
			{
				if(maincc.gamenum==4)
				{
					ui_colora=0f;
				}
				else
				{
					ui_colora=0f;
				}
				if(!avi.activeSelf&& ui_colora==0f)
				{
				        maincc.juqingpd=1;

						avi.SetActive(true);
						yinliang=1f;
						avi.GetComponent<FullScreenMovie>().yinliang=yinliang;
						if(!startgo)
						{
							yuanjuli=zhuxiangji. GetComponent<Camera>().farClipPlane;
						}
				}


			}


		}

		if(avi.activeSelf)
		{
			timeesc+=Time.deltaTime;
		}
		// Any of the three inputs requests the skip.
		if(Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.JoystickButton7)||(ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.B_WasPressed:false)   )
		{
			if(avi.activeSelf)
			{
				// Not before 5 s of playback and never in a QTE cutscene.
				if(timeesc>5f&&(!jieweiqte))
				{
			     escpd=true;
				}

			}
		}



	}



	void OnTriggerEnter(Collider other)
	{
		// Only these four names count, and only while gamenum is not 2.
		if(other.gameObject.name=="fj"||other.gameObject.name=="lh"||other.gameObject.name=="qy"||other.gameObject.name=="welnetro")
		{


		if(maincc.gamenum!=2)
		{
		// 替换 shipingood

		if(Application.loadedLevelName=="sence_finish1_1"||Application.loadedLevelName=="sence_finish1_2"||Application.loadedLevelName=="sence_finish1_3"||Application.loadedLevelName=="sence_finish2_1"||Application.loadedLevelName=="sence_finish2_2"||Application.loadedLevelName=="sence_finish2_3"||Application.loadedLevelName=="sence_finish3_1"||Application.loadedLevelName=="sence_finish3_3"||Application.loadedLevelName=="sence_finish4_1"||Application.loadedLevelName=="sence_finish4_1_fj"||Application.loadedLevelName=="sence_finish4_1_lhfj"||Application.loadedLevelName=="sence_finish6_1"||Application.loadedLevelName=="sence_finish6_1_qy")
		{
		    if(Screen.width>=1888)//说明大 
            {
              if(zhuangtai.shipingood&&Application.loadedLevelName!="sence_finish3_1")
                {
                    // Rebuilds from the scene path, not _filename, so the suffix is never appended
                    // twice. As in Start, sence_finish3_1 keeps the 720 file.
                    avi.GetComponent<FullScreenMovie>()._filename=oldlujing.Substring(0,oldlujing.Length-4)+"_1080.wmv";
                }
                else
                {
                    avi.GetComponent<FullScreenMovie>()._filename=oldlujing.Substring(0,oldlujing.Length-4)+"_720.wmv";
                }
            }
            else//说明小 也就是720
            {
                avi.GetComponent<FullScreenMovie>()._filename=oldlujing.Substring(0,oldlujing.Length-4)+"_720.wmv";
            }

		}


		// Each name triggers only while its own control script is enabled, so only the character
		// being played starts the cutscene; disabling the collider stops it firing again.
		if(other.gameObject.name=="fj")
		{if(other.gameObject.GetComponent<caozuo_nan1>().enabled==true)
			{
				chufapd=true;gameObject.GetComponent<BoxCollider>().enabled=false;
			}
		}
		else if(other.gameObject.name=="lh")
		{
			if(other.gameObject.GetComponent<caozuo_nan2>().enabled==true)
			{
				chufapd=true;gameObject.GetComponent<BoxCollider>().enabled=false;
			}
		}
		else if(other.gameObject.name=="qy")
		{
			// In sence_finish3_3, qy starts the cutscene even with caozuo_nv2 disabled.
			if(other.gameObject.GetComponent<caozuo_nv2>().enabled==true)
			{
				chufapd=true;gameObject.GetComponent<BoxCollider>().enabled=false;
			}
			else if(Application.loadedLevelName=="sence_finish3_3")
			{	chufapd=true;
				gameObject.GetComponent<BoxCollider>().enabled=false;
			}
		}
		else if(other.gameObject.name=="welnetro")
		{
			if(other.gameObject.GetComponent<caozuo_nv1>().enabled==true)
			{chufapd=true;
				gameObject.GetComponent<BoxCollider>().enabled=false;
			}
		}


		}
	}
	}





/// <summary>
/// Draws txt four times in outlineColor, shifted outlineWidth up, down, left and right, then once
/// in txtColor at the original spot; with width 2 that is y-2, y+2, x-2, x+2, then the centre.
/// GUI.color is left at txtColor.
/// </summary>
void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth )// 边框字的实现
{
	
	position.y -= outlineWidth;
	GUI.color = outlineColor;
	GUI.Label(position, txt);

	position.y += ( outlineWidth * 2);
	GUI.Label(position, txt);

	position.y -= outlineWidth;
	position.x -= outlineWidth;
	GUI.Label(position, txt);
	position.x += ( outlineWidth * 2);
	GUI.Label(position, txt);

	position.x -= outlineWidth;
	GUI.color = txtColor;
	GUI.Label(position, txt);
}
}
