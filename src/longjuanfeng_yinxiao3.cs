using UnityEngine;

/// <summary>
/// Starts this object's sound 0.4 seconds into the clip as soon as it appears.
/// </summary>
public class longjuanfeng_yinxiao3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.4f;
    }
	
	// Update is called once per frame
	void Update () {

    }
}
