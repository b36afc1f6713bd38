using UnityEngine;

/// <summary>
/// Rewinds the AudioSource to 0 once playback passes timecc seconds, looping just the first part of
/// the clip.
/// </summary>
public class yinxiao_loop : MonoBehaviour {

    public float timecc=1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<AudioSource>().time>timecc)
        {
            gameObject.GetComponent<AudioSource>().time=0;
        }
	}
}
