/*
 * Fades every object in bing to transparent through its renderer material, starting xiaoshitime
 * seconds after updates begin. huanyuan puts every alpha back to 1 and restarts the timer.
 */
using UnityEngine;

public class bingxiaoshi1 : MonoBehaviour {

	public GameObject[] bing;
	private float time;
	public float xiaoshitime;//从什么时候开始没
	
	private float bingnum =1;
	// Use this for initialization
	void Start () {
		for(int i=0 ; i<bing.Length;i++)
		{
			// Only alpha changes here, because the current red, green and blue are read back, so
			// each object keeps its tint.
			bing[i].GetComponent<Renderer>().material.color = new Color(bing[i].GetComponent<Renderer>().material.color.r,bing[i].GetComponent<Renderer>().material.color.g,bing[i].GetComponent<Renderer>().material.color.b,1);
		}
		bingnum = 1;
	}
	
	// Update is called once per frame
	void Update () {
		time +=Time.deltaTime;
		
		if(time >xiaoshitime)
		{

			// Alpha falls by two units per second, so it reaches 0 half a second after
			// xiaoshitime. It is not clamped and keeps going below 0 after that.
			bingnum -=Time.deltaTime*2;
			
			for(int i=0 ; i<bing.Length;i++)
			{
				bing[i].GetComponent<Renderer>().material.color = new Color(bing[i].GetComponent<Renderer>().material.color.r,bing[i].GetComponent<Renderer>().material.color.g,bing[i].GetComponent<Renderer>().material.color.b,bingnum);
			}
		}
		
	}
	
	public void huanyuan()
	{
		for(int i=0 ; i<bing.Length;i++)
		{
			bing[i].GetComponent<Renderer>().material.color = new Color(bing[i].GetComponent<Renderer>().material.color.r,bing[i].GetComponent<Renderer>().material.color.g,bing[i].GetComponent<Renderer>().material.color.b,1);
		}
		bingnum = 1;
		time = 0;
	}
}
