using UnityEngine;

/// <summary>
/// Starts this object's sound 2.28 seconds into the clip as soon as it appears.
/// </summary>
public class longjuanfeng_yinxiao : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.28f;
    }
	
	// Update is called once per frame
	void Update () {

    }
}
