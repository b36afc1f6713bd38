/*
 * Loops the renderer's main texture through tex, moving to the next entry each time the timer
 * wraps.
 */
using UnityEngine;

public class ArrayTexture : MonoBehaviour {
	public Texture[] tex;
	public float speed = 1;
	private float time;
	private int num;
	void Start () {
		
	}
	void Update () {
		// At speed 1 the timer wraps about every 0.05 s.
		if(time < 1)
			time += Time.deltaTime*20*speed;
		else
		{
			time = 0;
			if(num < tex.Length - 1)
				num++;
			else
				num = 0;
			gameObject.GetComponent<Renderer>().material.mainTexture = tex[num];
		}
		
	}
}
