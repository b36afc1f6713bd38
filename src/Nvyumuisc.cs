/*
 * Plays a one-shot sound for each of the two attack clips of the character in ren. Each frame it
 * reads that character's Hero_State and attack kind, and while the matching clip's time is inside
 * the 0.1–0.4 s window it spawns a copy of the yinxiao prefab at this object's position and
 * rotation. The copy gets its clip, a volume scaled by zhuangtai.yinxiao, and the character and
 * clip name on its yinxiaoover. The chufa latch limits this to one spawn per pass through the
 * window.
 */
using UnityEngine;

public class Nvyumuisc : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    /// <summary>
    /// Latch shared by both attack cases: set when a sound is spawned, cleared only once the clip
    /// time is outside the window, so a held swing spawns one sound.
    /// </summary>
    bool chufa;
    public AudioClip puji1;
    public AudioClip puji2;
    void Start()
    {

    }

    void Update()
    {
        if (ren.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.attack)
        {
            switch (ren.GetComponent<NvyurenAttack>().state)
            {
                case NvyurenAttack.Hero_Attack.attack1:
                    // Example: at clip time 0.25 the first frame spawns and later frames in the
                    // window see chufa already true and skip; when the clip restarts below 0.1 the
                    // latch clears for the next swing.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.4f)
                    {
                        if (!chufa)
                        {
                            chufa = true;
                            GameObject yx = Instantiate(this.yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                            if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                                yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            // Volume is applied after Play, taken straight from zhuangtai.yinxiao.
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = (zhuangtai.yinxiao * 1F);
                            yx.GetComponent<yinxiaoover>().ren = ren;
                            yx.GetComponent<yinxiaoover>().animationname = "gongji01";
                        }
                    }
                    else
                    {
                        // The bounds are strict, so at exactly 0.1 or 0.4 s neither branch changes
                        // chufa and the latch stays set.
                        if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.4f)
                            chufa = false;
                    }
                    break;
                case NvyurenAttack.Hero_Attack.attack2:
                    if (ren.GetComponent<Animation>()["gongji02"].time > 0.1f && ren.GetComponent<Animation>()["gongji02"].time < 0.4f)
                    {
                        if (!chufa)
                        {
                            chufa = true;
                            GameObject yx = Instantiate(this.yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                            if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                                yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = (zhuangtai.yinxiao * 1F);
                            yx.GetComponent<yinxiaoover>().ren = ren;
                            yx.GetComponent<yinxiaoover>().animationname = "gongji02";
                        }
                    }
                        
                    else
                    {
                        // Same reset rule as attack1, for the gongji02 clip and its own window.
                        if (ren.GetComponent<Animation>()["gongji02"].time > 0.4f || ren.GetComponent<Animation>()["gongji02"].time < 0.1f)
                            chufa = false;
                    }
                    break;
            }
        }
    }
}
