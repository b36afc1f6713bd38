/*
 * Plays a hit sound once per attack swing of the object held in ren. Each frame, while ren's
 * NanyurenAnimation reports an attack, it reads the current clip time of the swing that
 * NanyurenAttack selects. The first frame inside that clip's time window spawns a copy of the
 * yinxiao prefab at this object's pose and sets up the copy's AudioSource. The copy's yinxiaoover
 * component receives ren and the clip name, and the chufa flag latches the spawn so each pass
 * through a window gives one sound.
 */
using UnityEngine;

public class Nanyurenmuisc : MonoBehaviour {

	public GameObject yinxiao;
	public GameObject ren;
	/// <summary>
	/// Latch shared by both swings: it is set on the frame a sound spawns and cleared once the clip
	/// time is seen outside its window. It only changes while ren is attacking, so a latch still
	/// set when an attack ends stays set until a later attack frame falls outside a window.
	/// </summary>
	bool chufa;
	// Use this for initialization
	void Start () {
		
	}
    public AudioClip puji1;
    public AudioClip puji2;
	// Update is called once per frame
	void Update () {
		if (ren.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<NanyurenAttack>().state)
            {
                case NanyurenAttack.Hero_Attack.attack1:
                    // The gongji01 window is strictly between 1.1 and 1.4 s of clip time. At
                    // exactly 1.1 or 1.4, neither branch runs and the latch keeps its value.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 1.1f && ren.GetComponent<Animation>()["gongji01"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        GameObject yinxiaoo = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Playback starts 0.2 s into the clip. The second swing below sets no
                        // start time or pitch.
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        // Volume is read from zhuangtai.yinxiao at each spawn, so a change there
                        // only affects sounds spawned later.
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;
                        yinxiaoo.GetComponent<yinxiaoover>().ren = ren;
                        yinxiaoo.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if(ren.GetComponent<Animation>()["gongji01"].time < 1.1f || ren.GetComponent<Animation>()["gongji01"].time > 1.4f)
                    {
                        chufa = false;
                    }
                    break;
                case NanyurenAttack.Hero_Attack.attack2:
                    // The second swing uses a window of 0.2 to 0.4 s of gongji02 with the same
                    // latch. For example, a frame at 0.25 spawns a sound, frames at 0.3 and 0.35
                    // are blocked, and a frame at 0.5 clears the latch.
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.2f && ren.GetComponent<Animation>()["gongji02"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        GameObject yinxiaoo = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                            yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        yinxiaoo.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1f;
                        yinxiaoo.GetComponent<yinxiaoover>().ren = ren;
                        yinxiaoo.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.4f || ren.GetComponent<Animation>()["gongji02"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
	}


}
