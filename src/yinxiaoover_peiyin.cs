/*
 * Ties a voice or effect sound to ren and follows ren's position. It fades out once ren stops
 * playing animationname and is destroyed at zero volume or when ren is missing. The lh jump sound
 * and fj's dazhao3 have special cases.
 */
using UnityEngine;

public class yinxiaoover_peiyin : MonoBehaviour {

    public GameObject ren;
    public string animationname;
    int pd;
    public bool zhandoupeiyin;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (ren == null) { Destroy(this.gameObject); return; }
        if (ren.GetComponent<Animation>().IsPlaying(animationname) == false) pd = 1;
        if (pd == 1)
        {

            // From full volume, ordinary sounds vanish in 0.4 s, chongfeng in 10 s and
            // zhandoupeiyin voices in 5 s.
            if (!zhandoupeiyin)
            {
                if (animationname != "chongfeng")
                {
                    GetComponent<AudioSource>().volume -= Time.deltaTime * 2.5f;
                }
                else
                {
                    GetComponent<AudioSource>().volume -= Time.deltaTime * 0.1f;
                }
            }
            else//战斗配音
            { GetComponent<AudioSource>().volume -= Time.deltaTime * 0.2f; }
            if (GetComponent<AudioSource>().volume <= 0) { Destroy(this.gameObject); }
        }

        // The huangfu_tiaoyue clip on lh ends without a fade as soon as jumpqitiao is not playing.
        if (ren.name == "lh" && ren.GetComponent<Animation>().IsPlaying("jumpqitiao") == false
            && GetComponent<AudioSource>().clip.name == "huangfu_tiaoyue") { Destroy(this.gameObject); }
        if (ren.name == "fj" && animationname == "dazhao3" && pd == 0)
        {
            // For fj's dazhao3 before the fade, playback between 3.2 and 6 s destroys the sound;
            // outside 1.6 to 6.1 s, volume is held at zhuangtai.yinxiao.
            if (GetComponent<AudioSource>().time > 1.6f && GetComponent<AudioSource>().time < 6.1f)
            {
                if (GetComponent<AudioSource>().time > 3.2f && GetComponent<AudioSource>().time < 6f)
                {
                    Destroy(this.gameObject);
                }
            }
            else
            {
                GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
            }
        }

            gameObject.transform.position = ren.transform.position;
    }
}
