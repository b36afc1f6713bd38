/*
 * Plays attack sound effects for a character in step with its attack animations. Each frame,
 * Update reads the attack state from the FenggongziAnimation and FenggongziAttack components on
 * ren and checks whether the matching clip's time is inside a fixed window. If it is, one yinxiao
 * prefab is spawned, and its AudioSource gets the matching puji clip and the global
 * zhuangtai.yinxiao volume. The chufa flag makes each pass through a window fire once; it is
 * re-armed only when the clip time leaves that window.
 */
using UnityEngine;

public class Fenggongzimuisc : MonoBehaviour {

    /// <summary>
    /// Prefab spawned for each sound; it must carry an AudioSource and a yinxiaoover component,
    /// since both are fetched without null checks.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// Character whose Animation, FenggongziAnimation and FenggongziAttack components drive the
    /// timing; its reference is handed to each spawned sound.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// One latch shared by all five attacks: it is set after a sound fires and cleared only by the
    /// case for the current attack, when that attack's clip time is outside its window.
    /// </summary>
    bool chufa;

    /// <summary>
    /// puji1 to puji5 pair with attack1 to attack5 and with the clips "gongji01" to "gongji05".
    /// </summary>
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji4;
    public AudioClip puji5;

    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing happens, and chufa is left as it is, unless the character is in the attack
		// state.
		if(ren.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<FenggongziAttack>().state)
            {
                case FenggongziAttack.Hero_Attack.attack1:
                    // The first attack uses a window of 0.1 to 0.4 s; the others use 0.1 to 0.3 s,
                    // except attack4.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        // The sound object takes this object's position and rotation, not the
                        // character's.
                        GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Volume is the global setting times one, and it is set just after Play.
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        // The animation name tells yinxiaoover which of ren's clips this sound
                        // belongs to.
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case FenggongziAttack.Hero_Attack.attack2:
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.1f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
                    else if (ren.GetComponent<Animation>()["gongji02"].time > 0.3f || ren.GetComponent<Animation>()["gongji02"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case FenggongziAttack.Hero_Attack.attack3:
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.1f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time > 0.3f || ren.GetComponent<Animation>()["gongji03"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case FenggongziAttack.Hero_Attack.attack4:
                    // attack4's window sits late in its clip, at 2.1 to 2.3 s, so its sound comes
                    // about two seconds into "gongji04".
                    if (ren.GetComponent<Animation>()["gongji04"].time > 2.1f && ren.GetComponent<Animation>()["gongji04"].time < 2.3f && !chufa)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "gongji04";
                    }
                    else if (ren.GetComponent<Animation>()["gongji04"].time > 2.3f || ren.GetComponent<Animation>()["gongji04"].time < 2.1f)
                    {
                        chufa = false;
                    }
                    break;
                case FenggongziAttack.Hero_Attack.attack5:
                    if (ren.GetComponent<Animation>()["gongji05"].time > 0.1f && ren.GetComponent<Animation>()["gongji05"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                        {
                            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
                        go.GetComponent<yinxiaoover>().ren = ren;
                        go.GetComponent<yinxiaoover>().animationname = "gongji05";
                    }
                    else if (ren.GetComponent<Animation>()["gongji05"].time > 0.3f || ren.GetComponent<Animation>()["gongji05"].time < 0.1f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
	}
}
