/*
 * Fades in a full-screen black texture while a 4-second timer runs, then pauses the game and opens
 * the tanchukuang_mimifangqi popup with changjingname. OnGUI draws the texture on top with alpha
 * touming, which Update raises by 0.5 per second. The screen is fully black after 2 s, and the
 * popup opens after 3 s, when under 1 s remains.
 */
using UnityEngine;

public class mimiguanqia_shibai : MonoBehaviour 
{
	public GameObject fangqi;
	public string changjingname;
	public GameObject tck;
	private Texture2D hei;
	private float touming;
	private float timedaojishi = 4;
	void Start () 
	{
		hei = Resources.Load("ui/hei")as Texture2D;
	}
	void OnGUI()
	{
		GUI.depth = -99;
		GUI.color = new Color(1, 1, 1,touming);
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),hei);
	}
	
	void Update () 
	{
		touming += Time.deltaTime*0.5f;
		if(timedaojishi > 0)
		{
			timedaojishi -= Time.deltaTime;
		}
		else
		{
			timedaojishi =0;
		}
		
		if(timedaojishi < 1)
		{
			Time.timeScale = 0;
			fangqi.SetActive(true);
			fangqi.GetComponent<tanchukuang_mimifangqi>().jixutiaozhan = changjingname;
			fangqi.GetComponent<tanchukuang_mimifangqi>().num = 1;
			fangqi.GetComponent<tanchukuang_mimifangqi>().tanchukuang_open();
			
			timedaojishi = 6;
		}
	}
}
