/*
 * Plays a sound for the first attack of the character in ren. It reads ren's ShouweiAnimation and
 * ShouweiAttack state. Once per pass of the gongji01 clip, inside the 0.1–0.4 s window, it spawns
 * the yinxiao prefab here, gives it the puji1 clip at the global zhuangtai.yinxiao volume, and
 * passes ren and the clip name on to that object's yinxiaoover. chufa holds the latch between
 * frames.
 */
using UnityEngine;

public class Shouweimuisc : MonoBehaviour {

	public GameObject yinxiao;
	public GameObject ren;
	/// <summary>
	/// This is set when a sound is spawned and cleared only when the clip time leaves the window,
	/// so one pass spawns one sound.
	/// </summary>
	private bool chufa;

	public AudioClip puji1,puji2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (ren.GetComponent<ShouweiAnimation> ().state == ShouweiAnimation.Hero_State.attack) {
			switch(ren.GetComponent<ShouweiAttack>().state){
			case ShouweiAttack.Hero_Attack.attack1:
				if (ren.GetComponent<Animation> () ["gongji01"].time > 0.1f && ren.GetComponent<Animation> () ["gongji01"].time < 0.4f && !chufa) {
					chufa = true;
					GameObject yinxiao1;
					// Each trigger creates a new instance, so the sounds of back-to-back attacks
					// can overlap.
					yinxiao1 = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yinxiao1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
					if (yinxiao1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						yinxiao1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
					}
					yinxiao1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
					// The volume comes from the shared zhuangtai.yinxiao setting at spawn time. It
					// is applied right after Play starts.
					yinxiao1.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao*1.0f;
					yinxiao1.GetComponent<yinxiaoover>().ren = ren;
					yinxiao1.GetComponent<yinxiaoover>().animationname = "gongji01";
				} else if (ren.GetComponent<Animation> () ["gongji01"].time < 0.1f || ren.GetComponent<Animation> () ["gongji01"].time > 0.4f) {
					chufa = false;
				}
				break;
			case ShouweiAttack.Hero_Attack.attack2:
				break;
			}
		} else {
		}
	}
}
