/*
 * Keeps an intro cutscene in step with its sounds and effects by reading clip times each frame.
 * The camera's xiangji clip drives forward jumps of four animations, and the nvjisi clip on
 * powu_juqing's ren triggers the sound cues. Past 25.88 s on that clip, three eye renderers
 * darken. Every lookup goes through GetComponent, so the referenced objects must carry the named
 * Animation clips, AudioSources and SkinnedMeshRenderers.
 */
using UnityEngine;

public class nvjisichuchang_texiao : MonoBehaviour {
	public GameObject zhujuepifu;
	public GameObject meimeipifu;
	public GameObject chuchang_muisc;
	public GameObject xiaosheng1;
	public GameObject xiaosheng2;
	public GameObject xiaosheng3;
	public GameObject yifushengyin1;
	public GameObject yifushengyin2;
	public GameObject xj;
	public GameObject nvjisi;
	public GameObject fj;
	public GameObject yanjing;
	public GameObject yanjing1;
	public GameObject yanjing2;
	void Start () {
	}
	
	void Update () {
		// Jumps apply only while nvjisi has more than 1.58 s left; on a 20 s clip, for example,
		// they stop after 18.42 s.
		if (nvjisi.GetComponent<Animation> () ["nvjisi"].time < nvjisi.GetComponent<Animation> () ["nvjisi"].length - 1.58f) {

			
			// When the camera lands inside one of four short windows, the camera, nvjisi, fj and
			// meimeipifu clips are all set to the window's upper edge, skipping that stretch in
			// sync. For example, a camera time of 4.98 becomes 5.05 for all four. Because that
			// edge is excluded from the window, the jump fires once per pass.
			if (xj.GetComponent<Animation> () ["xiangji"].time > 4.95f && xj.GetComponent<Animation> () ["xiangji"].time < 5.05f) {
				xj.GetComponent<Animation> () ["xiangji"].time = 5.05f;

				
				nvjisi.GetComponent<Animation> () ["nvjisi"].time = 5.05f;
				fj.GetComponent<Animation> () ["fangjin"].time = 5.05f;
				meimeipifu.GetComponent<Animation> () ["fangjin"].time = 5.05f;
				
			} else if (xj.GetComponent<Animation> () ["xiangji"].time > 8.66f && xj.GetComponent<Animation> () ["xiangji"].time < 8.76f) {
				xj.GetComponent<Animation> () ["xiangji"].time = 8.76f;
				
				
				nvjisi.GetComponent<Animation> () ["nvjisi"].time = 8.76f;
				fj.GetComponent<Animation> () ["fangjin"].time = 8.76f;
				meimeipifu.GetComponent<Animation> () ["fangjin"].time = 8.76f;
				
			} else if (xj.GetComponent<Animation> () ["xiangji"].time > 10.63f && xj.GetComponent<Animation> () ["xiangji"].time < 10.76f) {
				xj.GetComponent<Animation> () ["xiangji"].time = 10.76f;
				
				
				nvjisi.GetComponent<Animation> () ["nvjisi"].time = 10.76f;
				fj.GetComponent<Animation> () ["fangjin"].time = 10.76f;
				meimeipifu.GetComponent<Animation> () ["fangjin"].time = 10.76f;
				
			} else if (xj.GetComponent<Animation> () ["xiangji"].time > 13.15f && xj.GetComponent<Animation> () ["xiangji"].time < 13.25f) {
				xj.GetComponent<Animation> () ["xiangji"].time = 13.25f;
				
				nvjisi.GetComponent<Animation> () ["nvjisi"].time = 13.25f;
				fj.GetComponent<Animation> () ["fangjin"].time = 13.25f;
				meimeipifu.GetComponent<Animation> () ["fangjin"].time = 13.25f;
			}
		}
	
		// Each cue fires only on a frame whose clip time falls in its window, and the isPlaying
		// check keeps later frames in the same window from restarting the sound.
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 1.88f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 2.15f) {
			
			if (!xiaosheng1.GetComponent<AudioSource>().isPlaying) {
				xiaosheng1.GetComponent<AudioSource>().Play ();
			}
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 9.08f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 9.35f) {
			
			if (!xiaosheng2.GetComponent<AudioSource>().isPlaying) {
				xiaosheng2.GetComponent<AudioSource>().Play ();
			}
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 10.7f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 10.9f) {
			if (!yifushengyin1.GetComponent<AudioSource>().isPlaying) {
				yifushengyin1.GetComponent<AudioSource>().Play ();
				
			}
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 18.58f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 18.75f) {
			
			if (!yifushengyin2.GetComponent<AudioSource>().isPlaying) {
				yifushengyin2.GetComponent<AudioSource>().Play ();
			}
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 23.58f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 23.85f) {
			if (!xiaosheng3.GetComponent<AudioSource>().isPlaying) {
				xiaosheng3.GetComponent<AudioSource>().Play ();
			}
			
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 24.08f && gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time < 24.35f) {
			if (!chuchang_muisc.GetComponent<AudioSource>().isPlaying) {
				chuchang_muisc.GetComponent<AudioSource>().Play ();
			}
			
		}
		if (gameObject.GetComponent<powu_juqing> ().ren.GetComponent<Animation> () ["nvjisi"].time > 25.88f) {
			// Lerp with factor deltaTime×0.288 closes that share of the gap to opaque black each
			// frame, about 0.48% at 60 fps, so the eyes darken gradually. Reading .material gives
			// each renderer its own material instance.
			yanjing.GetComponent<SkinnedMeshRenderer>().material.color = Color.Lerp (yanjing.GetComponent<SkinnedMeshRenderer>().material.color, new Color (0,0,0, 1), Time.deltaTime * 0.288f);
			yanjing2.GetComponent<SkinnedMeshRenderer>().material.color = Color.Lerp (yanjing2.GetComponent<SkinnedMeshRenderer>().material.color, new Color (0,0,0, 1), Time.deltaTime * 0.288f);
			yanjing1.GetComponent<SkinnedMeshRenderer>().material.color = Color.Lerp (yanjing1.GetComponent<SkinnedMeshRenderer>().material.color, new Color (0,0,0, 1), Time.deltaTime * 0.288f);
		}
	}
}
