/*
 * Fades one assigned material to transparent once xiaoshitime seconds have passed, taking about
 * one second. It turns wuqi on after 0.2 seconds, and huanyuan restores full alpha and restarts
 * the timer so the sequence can replay.
 */
using UnityEngine;

public class bingxiaoshi : MonoBehaviour {

	public Material bing;
	public GameObject wuqi;
	private float time;
	public float xiaoshitime;//从什么时候开始没
	
	private float bingnum =1;
	// Use this for initialization
	void Start () {
		try{
		bing.color = new Color(bing.color.r,bing.color.g,bing.color.b,1);
		}
		catch{}
		bingnum = 1;
	}
	
	// Update is called once per frame
	void Update () {
		time +=Time.deltaTime;
		
		if(time >xiaoshitime)
		{
			if(bingnum > 0)
				bingnum -=Time.deltaTime;
			else
				bingnum = 0;
			
			bing.color = new Color(bing.color.r,bing.color.g,bing.color.b,bingnum);
		}
		
		if(wuqi!=null && time >0.2f)
			wuqi.SetActive(true);
	}
	
	public void huanyuan()
	{
		bing.color = new Color(bing.color.r,bing.color.g,bing.color.b,1);
		bingnum = 1;
		time = 0;
	}
}
