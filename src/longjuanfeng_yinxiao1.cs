using UnityEngine;

/// <summary>
/// Starts this object's sound 5 seconds into the clip as soon as it appears.
/// </summary>
public class longjuanfeng_yinxiao1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time =5;
    }
	
	// Update is called once per frame
	void Update () {

    }
}
