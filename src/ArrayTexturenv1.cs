/*
 * Cycles the renderer's main texture through tex, stepping once each time `time` reaches 1, which
 * is about 20 steps per second at speed 1.
 */
using UnityEngine;

public class ArrayTexturenv1 : MonoBehaviour {

	public Texture[] tex;
	public float speed=1;
	private float time;
	private int num;
	void Start () {
		
	}
	
	void Update () {
		if (time < 1) {
			time += Time.deltaTime*20*speed;
		}
		else {
			time = 0;
			if (num < tex.Length-1) {
				num = num + 1;
			}
			else {
				num = 0;
			}

			this.gameObject.GetComponent<Renderer> ().material.mainTexture = tex [num];
		}
	}
}
