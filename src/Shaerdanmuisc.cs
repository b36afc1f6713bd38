/*
 * Plays sounds for ren's actions by reading its ShaerdanAnimation and ShaerdanAttack states each
 * frame. An attack hit spawns a yinxiao clone with its own AudioSource, once per 0.1 to 0.3 s
 * window of the gongji01 or gongji02 clip, guarded by the chufa flag; the clone gets ren and the
 * clip name through yinxiaoover. The running states instead loop a clip on this object's own
 * AudioSource. The checks at the end stop that clip once ren's matching walk animation is no
 * longer playing.
 */
using UnityEngine;

public class Shaerdanmuisc : MonoBehaviour
{
	public GameObject yinxiao;
	public GameObject ren;
    /// <summary>
    /// One flag serves both attack cases; it is cleared whenever the current attack clip's time
    /// leaves the 0.1 to 0.3 s range.
    /// </summary>
    bool chufa;
	// Use this for initialization
	void Start () {
		
	}
	public AudioClip puji1;
	public AudioClip puji2;
	public AudioClip run;
	public AudioClip zuozhuan;
	public AudioClip youzhuan;
	// Update is called once per frame
	void Update () {
		// The switch handles only attack1 and attack2, so any other attack state plays nothing
		// here.
		if (ren.GetComponent<ShaerdanAnimation>().state == ShaerdanAnimation.Hero_State.attack) {
			switch (ren.GetComponent<ShaerdanAttack>().state) {
			case ShaerdanAttack.Hero_Attack.attack1:
				if(ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa){
					chufa = true;
					// Example: gongji01 at 0.15 s with chufa false spawns one clone that plays
					// puji1 from 0.6 s at the zhuangtai.yinxiao volume. Frames up to 0.3 s then
					// skip, and past 0.3 s chufa resets; puji2 below starts at 0.1 s instead.
					GameObject hh = Instantiate (yinxiao, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), gameObject.transform.rotation);	
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
					if (hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
					}
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.6f;				
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1f;
					hh.GetComponent<yinxiaoover> ().ren = ren;
					hh.GetComponent<yinxiaoover> ().animationname = "gongji01";
				}else if(ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f){
					chufa = false;
				}
				break;
			case ShaerdanAttack.Hero_Attack.attack2:
				if(ren.GetComponent<Animation>()["gongji02"].time > 0.1f &&  ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa){
					chufa = true;
					GameObject hh = Instantiate (yinxiao, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), gameObject.transform.rotation);	
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji2;
					if (hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Stop ();
					}
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().Play ();
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().time = 0.1f;				
					hh.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1f;
					hh.GetComponent<yinxiaoover> ().ren = ren;
					hh.GetComponent<yinxiaoover> ().animationname = "gongji02";
				}else if(ren.GetComponent<Animation>()["gongji02"].time < 0.1f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f){
					chufa = false;
				}
				break;
				}
		} else if (ren.GetComponent<ShaerdanAnimation>().state == ShaerdanAnimation.Hero_State.runqian) {
			// Seeks to 0.6 s only when playback starts, so a running sound is not restarted every
			// frame; once the time passes 8.38 s it is set back to 0, looping over that span.
			gameObject.GetComponent<AudioSource>().clip = run;		
			if(!gameObject.GetComponent<AudioSource>().isPlaying){
				gameObject.GetComponent <AudioSource>().Play();
				gameObject.GetComponent <AudioSource>().time =0.6f;
				}
			gameObject.GetComponent <AudioSource>().pitch = 1f;
			gameObject.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 0.85f;
			if(   gameObject.GetComponent <AudioSource>().time > 8.38f) gameObject.GetComponent <AudioSource>().time = 0;			
			
		}else if (ren.GetComponent<ShaerdanAnimation>().state == ShaerdanAnimation.Hero_State.runzuo) {
			// Follows the same looping pattern as runqian, with a start offset of 1 s here and 1.2
			// s for youzhuan.
			gameObject.GetComponent<AudioSource>().clip = zuozhuan;		
			if(!gameObject.GetComponent<AudioSource>().isPlaying){
				gameObject.GetComponent <AudioSource>().Play();
				gameObject.GetComponent <AudioSource>().time = 1f;
			}
			gameObject.GetComponent <AudioSource>().pitch = 1f;
			gameObject.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 0.85f;
			if(   gameObject.GetComponent <AudioSource>().time > 8.38f) gameObject.GetComponent <AudioSource>().time = 0;			

		}else if(ren.GetComponent<ShaerdanAnimation>().state == ShaerdanAnimation.Hero_State.runyou){
			gameObject.GetComponent<AudioSource>().clip = youzhuan;		
			if(!gameObject.GetComponent<AudioSource>().isPlaying){
				gameObject.GetComponent <AudioSource>().Play();
				gameObject.GetComponent <AudioSource>().time =1.2f;
			}
			gameObject.GetComponent <AudioSource>().pitch = 1f;
			gameObject.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 0.85f;
			if(   gameObject.GetComponent <AudioSource>().time > 8.38f) gameObject.GetComponent <AudioSource>().time = 0;			
		}
		// These checks run after the state branch on every frame, so a run sound lasts only while
		// its clip is assigned and ren's Animation is playing zouqian, zouzuo or zouyou
		// respectively.
		if (!ren.GetComponent<Animation>().IsPlaying ("zouqian")&& gameObject.GetComponent<AudioSource>().clip == run) {
			gameObject.GetComponent <AudioSource>().Stop();
		}
		if (!ren.GetComponent<Animation>().IsPlaying ("zouzuo")&& gameObject.GetComponent<AudioSource>().clip == zuozhuan) {
			gameObject.GetComponent <AudioSource>().Stop();
		}
		if (!ren.GetComponent<Animation>().IsPlaying ("zouyou")&& gameObject.GetComponent<AudioSource>().clip == youzhuan) {
			gameObject.GetComponent <AudioSource>().Stop();
		}
	}
}
