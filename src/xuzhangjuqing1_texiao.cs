/*
 * Plays sounds and shows the boss at set moments of a timeline. Each frame Update hides npc_dizi
 * and reads the time of the PlayableDirector on the timelineobj of the powu_juqing component on
 * this object. It then walks an else-if chain of time windows. Each window either starts one
 * AudioSource, if it is idle, at a fixed offset, or activates bosschuchang. The windows do not
 * overlap and all bounds are exclusive, so at most one window acts per frame and nothing happens
 * between windows.
 */
using UnityEngine;
using UnityEngine.Playables;

public class xuzhangjuqing1_texiao : MonoBehaviour {

	public GameObject npc_dizi;
	public GameObject bosschuchang;
	public GameObject dizichuanqi;
	public GameObject dizijiao;
	public GameObject yifushengyin;
	public GameObject xiaoguaijiao;
	public GameObject xiaoguaijiao1;
	public GameObject fj_run;
	public GameObject xiaoguaijiao2;
	public GameObject xiaoguaijiao21;
	public GameObject xiaoguaijiao3;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
		// Set on every frame, so it stays hidden even if it is reactivated while this runs.
		npc_dizi.SetActive (false);
		// Example: at timeline time 0.5 this first window matches and dizichuanqi starts 5.2 s
		// into its clip. At exactly 0.2 or 0.8 it does not match.
		if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 0.2f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 0.8f) {
			// The isPlaying check stops the clip from restarting on every frame of the window.
			if (dizichuanqi.GetComponent<AudioSource> ().isPlaying == false) {
				dizichuanqi.GetComponent<AudioSource> ().Play ();
				// Time is set after Play, so playback continues from this offset instead of the
				// clip start.
				dizichuanqi.GetComponent<AudioSource> ().time = 5.2f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 3f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 3.5f) {
			if (dizijiao.GetComponent<AudioSource> ().isPlaying == false) {
				dizijiao.GetComponent<AudioSource> ().Play ();
				dizijiao.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 6.08f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 6.35f) {
			if (yifushengyin.GetComponent<AudioSource> ().isPlaying == false) {
				yifushengyin.GetComponent<AudioSource> ().Play ();
				yifushengyin.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 9.08f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 9.35f) {
			// This window plays no sound; bosschuchang is set active on every frame from 9.08 to
			// 9.35.
			bosschuchang.SetActive (true);
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 10f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 10.35f) {
			if (xiaoguaijiao.GetComponent<AudioSource> ().isPlaying == false) {
				xiaoguaijiao.GetComponent<AudioSource> ().Play ();
				xiaoguaijiao.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 14f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 14.35f) {
			if (xiaoguaijiao1.GetComponent<AudioSource> ().isPlaying == false) {
				xiaoguaijiao1.GetComponent<AudioSource> ().Play ();
				xiaoguaijiao1.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 15.8f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 16.35f) {
			if (fj_run.GetComponent<AudioSource> ().isPlaying == false) {
				fj_run.GetComponent<AudioSource> ().Play ();
				// Of the cues from 3 s on, fj_run is the only one that skips ahead, by 4 s; the
				// others start at 0.
				fj_run.GetComponent<AudioSource> ().time = 4f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 18f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 18.35f) {
			if (xiaoguaijiao21.GetComponent<AudioSource> ().isPlaying == false) {
				xiaoguaijiao21.GetComponent<AudioSource> ().Play ();
				xiaoguaijiao21.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 20f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 20.35f) {
			if (xiaoguaijiao2.GetComponent<AudioSource> ().isPlaying == false) {
				xiaoguaijiao2.GetComponent<AudioSource> ().Play ();
				xiaoguaijiao2.GetComponent<AudioSource> ().time = 0f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 20.8f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 21.35f) {
			// The window opens at 20.8, after xiaoguaijiao2's window closes at 20.35, so the two
			// starts never share a frame.
			if (xiaoguaijiao3.GetComponent<AudioSource> ().isPlaying == false) {
				xiaoguaijiao3.GetComponent<AudioSource> ().Play ();
				xiaoguaijiao3.GetComponent<AudioSource> ().time = 0f;
			}
		} 


	}

}
