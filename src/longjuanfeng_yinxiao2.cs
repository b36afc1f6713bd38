using UnityEngine;

/// <summary>
/// Starts this object's sound 3 seconds into the clip as soon as it appears.
/// </summary>
public class longjuanfeng_yinxiao2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3f;
    }
	
	// Update is called once per frame
	void Update () {

    }
}
