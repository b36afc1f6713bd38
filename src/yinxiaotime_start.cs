/*
 * Applies the inspector start offset and volume to the attached AudioSource once, in Start.
 */
using UnityEngine;

public class yinxiaotime_start : MonoBehaviour {
    public float timestart;
    public float volume = 1;

	void Start () {
        gameObject.GetComponent<AudioSource>().time = timestart;
        gameObject.GetComponent<AudioSource>().volume = volume;
	}
}
