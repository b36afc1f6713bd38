/*
 * Drives a cutscene's sounds and effects from a timeline clock. Start destroys destory_guai if one
 * is assigned. Each frame Update reads the PlayableDirector time from the timelineobj of the
 * powu_juqing component and hides juqing_npc for most of the playback. It then runs an else-if
 * chain of exclusive time windows that start sounds, music and a boss entrance. Separately, it
 * fades juqing2qieru2 between 5.8 and 11.8.
 */
using UnityEngine;
using UnityEngine.Playables;

public class xuzhangjuqing2_texiao : MonoBehaviour {

	public GameObject juqing_npc;
	public GameObject juqing2qieru;
	public GameObject juqing2qieru2;
	public GameObject bosschuchang;
	public GameObject fj_run;
	public GameObject nvjisi;
	public GameObject fj_run2;
	public GameObject bossjiao1;
	public GameObject bossjiao2;
	public GameObject zaditexiao;
	public GameObject xjzhendong;
	public GameObject destory_guai;
	public GameObject zhuxiangji;

	// Use this for initialization
	void Start () {
		if (destory_guai) {
			Destroy (destory_guai);
		}
		
	}

	// Update is called once per frame
	void Update () {
		// juqing_npc is shown at time 0 and again once time reaches duration - 0.4 - fps.ccyanchi.
		// For example, duration 20 and ccyanchi 0.1 keep it hidden only while 0 < time < 19.5.
		if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 0 && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().duration - 0.4f-fps.ccyanchi) {
			juqing_npc.SetActive (false);
		} else {
			juqing_npc.SetActive (true);
		}

		if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 0.2f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 0.8f) {
			if (fj_run.GetComponent<AudioSource> ().isPlaying == false) {
				fj_run.GetComponent<AudioSource> ().Play ();
				fj_run.GetComponent<AudioSource> ().time = 4.5f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 2.68f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 3.5f) {
			juqing2qieru.SetActive (true);
			// Volume follows zhuangtai.yinyue and is reapplied on every frame of the window; for
			// example, 1.0 gives 0.9.
			juqing2qieru.GetComponent<AudioSource> ().volume = zhuangtai.yinyue*0.9f;
			// The seek only moves forward to 4 s, so playback already past 4 s is not pulled back.
			if (juqing2qieru.GetComponent<AudioSource> ().time < 4) {
				juqing2qieru.GetComponent<AudioSource> ().time = 4;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 11.1f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 11.8f) {
			if (nvjisi.GetComponent<AudioSource> ().isPlaying == false) {
				nvjisi.GetComponent<AudioSource> ().Play ();
				nvjisi.GetComponent<AudioSource> ().time = 1.2f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 14.1f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 14.8f) {
			if (fj_run2.GetComponent<AudioSource> ().isPlaying == false) {
				fj_run2.GetComponent<AudioSource> ().Play ();
				fj_run2.GetComponent<AudioSource> ().time = 2.8f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 15.5f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 15.9f) {
			if (bossjiao1.GetComponent<AudioSource> ().isPlaying == false) {
				bossjiao1.GetComponent<AudioSource> ().Play ();
				bossjiao1.GetComponent<AudioSource> ().time = 2.2f;
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 16.1f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 16.5f) {
			// An active zaditexiao marks the entrance as done, so this burst runs only on the
			// first frame of the window.
			if (zaditexiao.activeSelf == false) {
				zaditexiao.SetActive (true);
				// Shakes via xjzhendong's juqing_shake with 8 and 0.5f. bosschuchang's audio then
				// gets the same 0.9 scaling and a minimum position of 1.6 s.
				xjzhendong.GetComponent<juqing_shake> ().Shake (8, 0.5f);
				bosschuchang.SetActive (true);
				bosschuchang.GetComponent<AudioSource> ().volume = zhuangtai.yinyue*0.9f;
				if (bosschuchang.GetComponent<AudioSource> ().time < 1.6f) {
					bosschuchang.GetComponent<AudioSource> ().time = 1.6f;
				}
			}
		} else if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 17.5f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 18.5f) {
			if (bossjiao2.GetComponent<AudioSource> ().isPlaying == false) {
				bossjiao2.GetComponent<AudioSource> ().Play ();
				bossjiao2.GetComponent<AudioSource> ().time = 0.2f;
			}
		}

		// This sits outside the chain, so it runs alongside whichever window is active, including
		// nvjisi's window from 11.1 to 11.8.
		if (gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time > 5.8f && gameObject.GetComponent<powu_juqing> ().timelineobj.GetComponent<PlayableDirector> ().time < 11.8f) {
				juqing2qieru2.SetActive (true);
			if (juqing2qieru2.GetComponent<AudioSource> ().time > 1.4f) {
				// Past 1.4 s, volume moves deltaTime*6 of the way to 0 each frame. At 60 fps that
				// is 0.1, so 1.0 becomes 0.9 and then 0.81.
				juqing2qieru2.GetComponent<AudioSource> ().volume = Mathf.Lerp (juqing2qieru2.GetComponent<AudioSource> ().volume, 0, Time.deltaTime * 6);
			}
		}
	}

}
