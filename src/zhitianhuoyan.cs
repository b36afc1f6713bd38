/*
 * Draws an animated flame at the top right while maincc.gamenum is 2, using one of three texture
 * sequences chosen by the lianjicc.pingfen band: above 40 to 50, above 50 to 60, or above 60 to
 * 80. FixedUpdate steps the current band's frame. OnGUI draws only if huoyanpd was set since its
 * last call, then clears it.
 */
using UnityEngine;

public class zhitianhuoyan : MonoBehaviour {
	public Texture[] loadtupian;
	Texture loadtupiancc;
	public Texture[] loadtupian_ss;
	Texture loadtupiancc_ss;
	public Texture[] loadtupian_sss;
	Texture loadtupiancc_sss;
	float time=0;
	int num = 0;

	float ljdaxiao = 0.6f;
	public static bool huoyanpd = false;
	public float speed=1;


	void Start(){
		loadtupiancc = loadtupian [0];
	}

	void OnGUI() {
		if (maincc.gamenum == 2 && huoyanpd) {
			GUI.depth = 100;
			if (zhuangtai.ui) {
				// Returning here skips the clear below, so huoyanpd stays set while zhuangtai.ui
				// is on.
				return;
			}
			// The layout is scaled from a 1920-wide screen, e.g. 1280 gives about 0.667. Alpha
			// grows with the score inside each band, e.g. pingfen 45 gives 0.5 + 0.2 = 0.7.
			float ss = Screen.width * 1.0f / 1920.0f * 1f;
			if (lianjicc.pingfen > 40 && lianjicc.pingfen <= 50) {
				float cs = (lianjicc.pingfen - 40) * 0.1f;
				GUI.color = new Color (1f, 1f, 1f, cs + 0.2f);
				GUI.DrawTexture (new Rect (Screen.width - 540 * ss, -130 * ss, loadtupian [0].width * 1.4f * ss, loadtupian [0].height * 1.4f * ss), loadtupiancc);
				
			} else if (lianjicc.pingfen > 50 && lianjicc.pingfen <= 60) {
				float cs = (lianjicc.pingfen - 50) * 0.1f;
				GUI.color = new Color (1f, 1f, 1f, cs + 0.2f);
				GUI.DrawTexture (new Rect (Screen.width - 540 * ss, -130 * ss, loadtupian [0].width * 1.4f * ss, loadtupian [0].height * 1.4f * ss), loadtupiancc_ss);
			} else if (lianjicc.pingfen > 60 && lianjicc.pingfen <= 80) {
				float cs = (lianjicc.pingfen - 60) * 0.05f;
				GUI.color = new Color (1f, 1f, 1f, cs + 0.2f);
				GUI.DrawTexture (new Rect (Screen.width - 500 * ss, -85 * ss, loadtupian [0].width * 1.25f * ss, loadtupian [0].height * 1.25f * ss), loadtupiancc_sss);
			}
		}
		huoyanpd = false;
	}

	void FixedUpdate () {
		if (maincc.gamenum == 2) {
			if (lianjicc.pingfen > 40 && lianjicc.pingfen <= 50) {
				if (time < 1) {
					// In FixedUpdate deltaTime is the fixed step. At 0.02 and speed 1, the timer
					// gains 0.4 per step and reaches 1.2 after three steps, so the frame advances
					// on every fourth step.
					time += Time.deltaTime * 20 * speed;
				} else {
					time = 0f;
					// num is shared by all three sequences. After a band change, a num at or past
					// the new sequence's last index wraps to 0.
					if (num < loadtupian.Length - 1) {
						num++;
					} else {
						num = 0;
					}
					loadtupiancc = loadtupian [num];
				}
			} else if (lianjicc.pingfen > 50 && lianjicc.pingfen <= 60) {
				if (time < 1) {
					time += Time.deltaTime * 20 * speed;
				} else {
					time = 0f;
					if (num < loadtupian_ss.Length - 1) {
						num++;
					} else {
						num = 0;
					}
					loadtupiancc_ss = loadtupian_ss [num];
				}
			} else if (lianjicc.pingfen > 60 && lianjicc.pingfen <= 80) {
				if (time < 1) {
					time += Time.deltaTime * 20 * speed;
				} else {
					time = 0f;
					if (num < loadtupian_sss.Length - 1) {
						num++;
					} else {
						num = 0;
					}
					loadtupiancc_sss = loadtupian_sss [num];
				}
			}
		}
	}
}
