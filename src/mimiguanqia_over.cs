/*
 * Shows a success message with a 20-second countdown through the tanchukuang popup, then loads the
 * scene named in changjingname. Start opens the popup once. Every Update keeps shengcheng_baoxiang
 * active and destory_object inactive, rewrites the countdown text, and loads the scene once the
 * timer drops below one second.
 */
using UnityEngine;

public class mimiguanqia_over : MonoBehaviour 
{
	public string changjingname;
	public GameObject tck;
	public GameObject shengcheng_baoxiang;
	public GameObject destory_object;
	public bool menpairenwupd;
	public int renwu = 1;
	private float timedaojishi = 20;
	void Start () 
	{
		tck.GetComponent<tanchukuang>().open = true;
		tck.GetComponent<tanchukuang>().gongzi_open();
	}
	
	void Update () 
	{
		if(shengcheng_baoxiang)
		{
			shengcheng_baoxiang.SetActive(true);
		}
		if(destory_object)
		{
			destory_object.SetActive(false);
		}
		


		if(timedaojishi > 0)
		{
			timedaojishi -= Time.deltaTime;
		}
		else
		{
			timedaojishi = 0;
		}
		if(tck.GetComponent<tanchukuang>().wenzi.Length != 0)
		{
			tck.GetComponent<tanchukuang>().wenzi = "挑战成功！即将离开该场景"+((int)timedaojishi).ToString()+"秒";
		}
		else
		{
			tck.GetComponent<tanchukuang>().wenzi = "挑战成功！即将离开该场景"+((int)timedaojishi).ToString()+"秒";
		}
		
		if(timedaojishi < 1)
		{
			if(Application.loadedLevelName == "sence_mimi_5")
			{
				Application.LoadLevel(changjingname);
			}
			else
			{
				Application.LoadLevel(changjingname);
			}
		}
	}
}
