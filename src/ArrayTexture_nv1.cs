/*
 * Flips the renderer's main texture through tex like a flipbook, one index per tick. Without fan
 * it steps forward from num to the last entry; with fan it steps backward from the last entry to
 * zero, then holds the end frame.
 */
using UnityEngine;

public class ArrayTexture_nv1 : MonoBehaviour {
    public Texture[] tex;
    float time;
    public int num;
    public bool fan;
    public float speed = 1;
	// Use this for initialization
	void Start () {
        if (fan) num = tex.Length - 1;
        GetComponent<Renderer>().material.mainTexture = tex[num];
	}
	
	// Update is called once per frame
	void Update () {
        if (time < 1f)
        {
           // With speed 1, a tick takes at least 1/20 s, plus the frame on which time resets.
           time += Time.deltaTime*20*speed;
        }
        else
        {
            time = 0;
            if (!fan)
            {
                if (num < tex.Length - 1)
                {
                    num += 1;
                }
                GetComponent<Renderer>().material.mainTexture = tex[num];
            }
            else
            {
                if (num > 0)
                {
                    num -= 1;
                }
                GetComponent<Renderer>().material.mainTexture = tex[num];
            }
        }
		
	}
}
