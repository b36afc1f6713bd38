/*
 * Plays the yinxiao1 hit sound on the object's AudioSource and keeps timepd as a meter: each
 * shoujiyinxiao call lowers it by 0.2, and Update raises it back toward 1 at 0.5 per second.
 */
using UnityEngine;

public class fangyu_muisc : MonoBehaviour {
	public AudioClip yinxiao1;
	public float timepd = 1;
	void Start () {
	
	}
	void Update () {
		if(timepd<1)
		{
			timepd+=Time.deltaTime*0.5f;
		}
		else
		{
			timepd=1;
		}
		if (!gameObject.GetComponent<AudioSource>().isPlaying)
		{
			timepd=1;
		}
	}
	public void shoujiyinxiao()
	{
		// A sound that is already playing restarts only after 0.2 s have passed, so rapid calls
		// don't cut it off on every frame.
		if(!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().clip=yinxiao1;
				gameObject.GetComponent<AudioSource>().Play();
			}
		else if(gameObject.GetComponent<AudioSource>().time>0.2f) 
			{
				gameObject.GetComponent<AudioSource>().clip=yinxiao1;
				gameObject.GetComponent<AudioSource>().time=0;
				gameObject.GetComponent<AudioSource>().Play();
			}
		gameObject.GetComponent<AudioSource>().pitch = 0.9f;
        gameObject.GetComponent<AudioSource>().volume=zhuangtai.yinxiao*0.9f;
		if(timepd>0)
		{
		timepd-=0.2f;
		}
		else
		{
		timepd=0;
		}
	}
}
