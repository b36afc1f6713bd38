/*
 * Times a cutscene's sounds and effects against the shaerdan clip on powu_juqing's ren, read every
 * frame. Audio cues start when the clip time enters short windows, and isPlaying checks prevent
 * restarts inside a window. Visual events in an else-if chain swap objects once each, guarded by
 * flags that are never reset, so a replayed clip replays the sounds but not the visual changes.
 */
using UnityEngine;

public class shadanchuchang_texiao : MonoBehaviour {
	public GameObject chuchang_muisc;

	public GameObject yifushengyin;
	public GameObject yifushengyin2;
	public GameObject yifushengyin3;
	public GameObject diaoxiang1;
	public GameObject diaoxiang1_posui;
	bool posui1_pd;
	public GameObject diaoxiang2;
	public GameObject diaoxiang2_posui;
	bool posui2_pd;
	public GameObject gebochentu1;
	bool gebochentu1_pd;
	public GameObject jiaochentu1;
	bool jiaochentu1_pd;
	public GameObject shentishengyin1;
	public GameObject shentishengyin2;
	public GameObject jiaoshengyin1;
	public GameObject jiaoshengyin2;
	public GameObject huikanshengyin1;


	void Start () {
	}
	
	void Update () {
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 5.5f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 5.7f) {
			
			if (!shentishengyin1.GetComponent<AudioSource>().isPlaying) {
				shentishengyin1.GetComponent<AudioSource>().Play ();
			}
		}
		// If shentishengyin1 is still before 8.7 s in its audio during 13–13.2, it jumps to 8.7 s.
		// From 14 its volume falls by 5 per second, so a full volume of 1 is gone after 0.2 s.
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 13f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 13.2f) {
			if(shentishengyin1.GetComponent<AudioSource>().time<8.7f){
				shentishengyin1.GetComponent<AudioSource>().time=8.7f;
				}
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 14) {
			shentishengyin1.GetComponent<AudioSource>().volume-=Time.deltaTime*5;
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 13.5f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 13.7f) {
			
			if (!shentishengyin2.GetComponent<AudioSource>().isPlaying) {
				shentishengyin2.GetComponent<AudioSource>().Play ();
			}
		}




		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 11.8f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 11.95f) {
			
			if (!huikanshengyin1.GetComponent<AudioSource>().isPlaying) {
				huikanshengyin1.GetComponent<AudioSource>().Play ();
				// time is set after Play so the clip starts 0.4 s in; the jiao cues below start
				// 4.4 s in the same way.
				huikanshengyin1.GetComponent<AudioSource>().time=0.4f;
			}
		}

		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 9.45f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 9.6f) {
			
			if (!jiaoshengyin1.GetComponent<AudioSource>().isPlaying) {
				jiaoshengyin1.GetComponent<AudioSource>().Play ();
				jiaoshengyin1.GetComponent<AudioSource>().time=4.4f;
			}
		}

		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 10.66f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 10.88f) {
			
			if (!jiaoshengyin2.GetComponent<AudioSource>().isPlaying) {
				jiaoshengyin2.GetComponent<AudioSource>().Play ();
				jiaoshengyin2.GetComponent<AudioSource>().time=4.4f;
			}
		}


		// These windows do not overlap, so the else-if order picks no winner; 10.66–10.86 also
		// sits inside the jiaoshengyin2 window, pairing that sound with jiaochentu1.
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 5.66f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 5.86f) {
			if(!gebochentu1_pd){
				gebochentu1_pd=true;
				gebochentu1.SetActive(true);
			}
		} else if(gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 10.66f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 10.86f){
			if(!jiaochentu1_pd){
				jiaochentu1_pd=true;
				jiaochentu1.SetActive(true);
			}
		} else if(gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 12.15f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 12.3f){
			// This hides diaoxiang1 and shows diaoxiang1_posui in the same frame, and the flag
			// keeps the swap from repeating.
			if(!posui1_pd){
				posui1_pd=true;
				diaoxiang1.SetActive(false);
				diaoxiang1_posui.SetActive(true);
			}
		} else if(gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time > 13f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["shaerdan"].time < 13.15f){
			if(!posui2_pd){
				posui2_pd=true;
				diaoxiang2.SetActive(false);
				diaoxiang2_posui.SetActive(true);
			}
		}
	}
}
