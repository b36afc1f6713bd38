/*
 * Holds the camera at this object for timeover seconds as a scripted transition, then gives
 * control back to the player. Start applies the far clip distance handed over by the previous
 * cutscene. Until timeover, Update turns off all character and camera scripts each frame and pins
 * or eases the camera target here, and OnGUI fades in a black overlay over the last 2 seconds.
 * After timeover it re-enables the character that MouseLookcc's person refers to, activates the
 * follow-up objects and destroys juqingdistory and, unless qiechangjing is set, itself.
 */
using UnityEngine;

public class changjingguodu : MonoBehaviour
{
	
	public bool huachuan;
	
	public bool jiguanxjdonghuateshu;
	
	public GameObject zhuxiangji;
	
	public float xiangjijuliyuan;
	
	public float timeover;
	float timecc;
	
	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	public GameObject target;
	public GameObject juqingshuajuqing;
	public GameObject shuadici;
	
	public GameObject juqingdistory;
	
	public bool qiechangjing;
	
	/// <summary>
	/// Rises 0.59 per second from 2 s before timeover, reaching about 1.18 when the transition
	/// ends.
	/// </summary>
	float ui_colora_end=0.0001f;
	
	public Texture2D hei;
	
	public bool guodurouhe;
	
	public GameObject mubiao;
	
	public bool qtepd;   //  QTE 过场 判定 否则就到死亡的时候切到
	
	
	
	void Start()
	{
		if(zhuxiangji==null)
		{
			zhuxiangji=Camera.main.gameObject;
		}
		// Zero leaves the camera's far clip unchanged.
		if(xiangjijuliyuan!=0)
		{
			zhuxiangji.GetComponent<Camera>().farClipPlane=xiangjijuliyuan;	   //*   摄像机 复位
		}
	}
	void Update () 
	{
		maincc.juqingpd=0;
		timecc+=Time.deltaTime;
		if(timecc>timeover)
		{
			target.GetComponent<MouseLookcc>().enabled=true;   //摄像机的脚本
			target.GetComponent<MouseLookcc1>().enabled=true;  //摄像机的左右 脚本
			target.transform.position=target.GetComponent<MouseLookcc>().person.transform.position+new Vector3(0,1.9f,-0.07f);
			
			
			if(nan1!=null)
				if(target.GetComponent<MouseLookcc>().person==nan1)
					nan1.GetComponent<caozuo_nan1>().enabled=true;
			
			if(nan2!=null)
				if(target.GetComponent<MouseLookcc>().person==nan2)
					nan2.GetComponent<caozuo_nan2>().enabled=true;
			
			if(nv1!=null)
				if(target.GetComponent<MouseLookcc>().person==nv1)
					nv1.GetComponent<caozuo_nv1>().enabled=true;
			
			if(nv2!=null)
				if(target.GetComponent<MouseLookcc>().person==nv2)
					nv2.GetComponent<caozuo_nv2>().enabled=true;
			
			
			if(!jiguanxjdonghuateshu)
			{maincc.gamenum=1;}
			
			
			if(juqingshuajuqing!=null)
			{
				juqingshuajuqing.SetActive(true);
			}
			if(shuadici!=null)
			{
				shuadici.SetActive(true);
			}
			
			
			if(juqingdistory!=null)
			{
				Destroy(juqingdistory);
			}
			
			
			// When kept, this branch repeats every later frame and the overlay stays at its final
			// alpha.
			if(qiechangjing==false)
			{
				Destroy(gameObject);
			}
			
			
		}
		else
		{
			if(nan1!=null)
			{nan1.GetComponent<caozuo_nan1>().enabled=false;}
			if(nan2!=null)
			{nan2.GetComponent<caozuo_nan2>().enabled=false;}
			if(nv1!=null)
			{nv1.GetComponent<caozuo_nv1>().enabled=false;}
			if(nv2!=null)
			{nv2.GetComponent<caozuo_nv2>().enabled=false;}
			
			target.GetComponent<MouseLookcc>().enabled=false;
			target.GetComponent<MouseLookcc1>().enabled=false;
			
			if(!guodurouhe)
			{
				target.transform.position=gameObject.transform.position;
				target.transform.eulerAngles=gameObject.transform.eulerAngles;
			}
			else
			{
				// Eases toward this object and turns the yaw by 180 degrees from the
				// target-to-shizi direction, so the heading points at mubiao's x and z taken at
				// this object's height; mubiao must be set.
				target.transform.position=Vector3.Lerp(target.transform.position,gameObject.transform.position,Time.deltaTime*1f);
				Vector3 shizi=new Vector3(mubiao.transform.position.x,transform.position.y,mubiao.transform.position.z);
				Quaternion pinYinTemp=new Quaternion();
				pinYinTemp=Quaternion.LookRotation(target.transform.position-shizi);
				pinYinTemp.eulerAngles=pinYinTemp.eulerAngles+new Vector3(0,180f,0f);
				target.transform.rotation=Quaternion.Slerp(target.transform.rotation,pinYinTemp,Time.deltaTime*1f);
			}
			
			
			
			// qtepd chooses gamenum 2 instead of 4; huachuan or jiguanxjdonghuateshu leave gamenum
			// unchanged.
			if(huachuan==false&&jiguanxjdonghuateshu==false)
			{
				if(qtepd==false)
					maincc.gamenum=4;
				else
				{maincc.gamenum=2;}
			}
			
			
			if(timecc>timeover-2f)
			{
				ui_colora_end+=Time.deltaTime*0.59f;
			}
			
		}
	}
	
	void OnGUI()
	{
		GUI.color=new Color(1,1,1,ui_colora_end);
		GUI.DrawTexture(new Rect(0, 0,Screen.width*2,Screen.height), 
		                hei);
	}
		                
}
