/*
 * Keeps a sound object on ren and ends it. Once ren stops playing animationname, the latched pd
 * starts a volume fade, and the object is destroyed at zero volume. It is also destroyed when ren
 * is gone or the clip is within 0.1 s of its end. For fj, some sounds have their playback time
 * moved to skip or loop sections.
 */
using UnityEngine;

public class yinxiaoover : MonoBehaviour
{

    public GameObject ren;
    public string animationname;
    int pd;
    bool pdui;
    float timezanting;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        if (ren == null) { Destroy(this.gameObject); return; }
        if (animationname != null && ren.GetComponent<Animation>() != null && ren != null)
        {

            // pd is never reset, so the fade continues even if the animation starts again.
            if (ren.GetComponent<Animation>().IsPlaying(animationname) == false) pd = 1;
        }
        if (pd == 1)
        {
            // Named animations other than chongfeng fade at 1 per second, so full volume is gone
            // in 1 s; chongfeng and an empty name take 10 s.
            if (animationname != "chongfeng"  ) { if (animationname != string.Empty) { GetComponent<AudioSource>().volume -= Time.deltaTime * 1f; } else { GetComponent<AudioSource>().volume -= Time.deltaTime * 0.1f; } }
            else { GetComponent<AudioSource>().volume -= Time.deltaTime * 0.1f; }
            if (GetComponent<AudioSource>().volume <= 0) { Destroy(this.gameObject); }
        }

        if (ren.name == "fj" && animationname == "dazhao" && pd==0)
        {
            // Skips 2.52 to 3.4 s and 5.9 to 7.1 s of the dazhao sound, lowering pitch to 0.9
            // after the second skip.
            if (GetComponent<AudioSource>().time > 2.52f && GetComponent<AudioSource>().time < 3.4f) { GetComponent<AudioSource>().time = 3.4f; };
            if (GetComponent<AudioSource>().time > 5.9f && GetComponent<AudioSource>().time < 7.1f)
            { GetComponent<AudioSource>().time = 7.1f; GetComponent<AudioSource>().pitch = 0.9f; };
        }

        // Loops fj's zhouyindiehai1 sound between 3.1 and 3.6 s while the skill plays, except for
        // the welnetro_dazhao clip.
        if (ren.name == "fj" && animationname == "zhouyindiehai1" && pd == 0 && GetComponent<AudioSource>().clip.name != "welnetro_dazhao"
            && GetComponent<AudioSource>().time > 3.6f) { GetComponent<AudioSource>().time = 3.1f;}

        
        if (ren) { gameObject.transform.position = ren.transform.position; }

        if (GetComponent<AudioSource>().clip && GetComponent<AudioSource>().time > GetComponent<AudioSource>().clip.length - 0.1f) Destroy(this.gameObject);
    }
}
