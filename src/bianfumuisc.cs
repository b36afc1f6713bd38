/*
 * Plays attack sounds for the character ren by watching its attack state and the playback time of
 * the gongji01 clip. When the time enters a window for the current attack, it spawns one yinxiao
 * object and configures its AudioSource and yinxiaoover for that attack.
 */
using UnityEngine;

public class bianfumuisc : MonoBehaviour {//人物音效，
	public GameObject yinxiao;
	public GameObject ren;
	/// <summary>
	/// Latch that allows one sound per pass through a timing window. It is cleared only when the
	/// clip time is outside the window.
	/// </summary>
	private bool chufa;

	public AudioClip puji1;
	public AudioClip puji2;
	public AudioClip niaoren;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (ren.GetComponent<BianfuAnimation> ().state == BianfuAnimation.Hero_State.attack) {
			if (ren.GetComponent<BianfuAttack> ().state == BianfuAttack.Hero_Attack.attack1) {
				// attack1 window: strictly between 0.16 and 0.36. At exactly either edge, neither
				// branch runs, and chufa keeps its value.
				if (ren.GetComponent<Animation> () ["gongji01"].time > 0.16f && ren.GetComponent<Animation> () ["gongji01"].time < 0.36f && chufa == false) {
					chufa = true;
					GameObject chuangjian = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);

					// Volume and pitch are set after Play on the new source.
					chuangjian.GetComponent<AudioSource> ().clip = puji1;
					if (chuangjian.GetComponent<AudioSource> ().isPlaying) {
						chuangjian.GetComponent<AudioSource> ().Stop ();
					}
					chuangjian.GetComponent<AudioSource> ().Play ();

					chuangjian.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.0f;
					chuangjian.GetComponent<AudioSource> ().pitch = 0.8f;
					chuangjian.GetComponent<yinxiaoover> ().ren = ren;
					chuangjian.GetComponent<yinxiaoover> ().animationname = "gongji01";



				} else if (ren.GetComponent<Animation> () ["gongji01"].time > 0.36f || ren.GetComponent<Animation> () ["gongji01"].time < 0.16f) {
					chufa = false;
				}
			}else if (ren.GetComponent<BianfuAttack> ().state == BianfuAttack.Hero_Attack.attack2) {
				// attack2 also reads the gongji01 clip time, but with a 0.1 to 0.3 window. It
				// plays the niaoren clip at 1.5 times the global volume and sets minDistance to 8.
				if (ren.GetComponent<Animation> () ["gongji01"].time > 0.1f && ren.GetComponent<Animation> () ["gongji01"].time < 0.3f && chufa == false) {
					chufa = true;
					GameObject chuangjian = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);

					chuangjian.GetComponent<AudioSource> ().clip = niaoren;
					if (chuangjian.GetComponent<AudioSource> ().isPlaying) {
						chuangjian.GetComponent<AudioSource> ().Stop ();
					}
					chuangjian.GetComponent<AudioSource> ().Play ();

					chuangjian.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.5f;
					chuangjian.GetComponent<AudioSource> ().pitch = 0.9f;
					chuangjian.GetComponent<AudioSource> ().minDistance = 8;
					chuangjian.GetComponent<yinxiaoover> ().ren = ren;
					chuangjian.GetComponent<yinxiaoover> ().animationname = "gongji01";



				} else if (ren.GetComponent<Animation> () ["gongji01"].time > 0.3f || ren.GetComponent<Animation> () ["gongji01"].time < 0.1f) {
					chufa = false;
				}
			}
		}
	}

}
