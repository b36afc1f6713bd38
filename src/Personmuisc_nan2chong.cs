/*
 * Plays charge sounds for the character in ren, checked each frame against its
 * PersonAnimation_nan2 state and its Animation component. While the state is chongfeng, this
 * object's AudioSource keeps playing the chongfeng clip, restarting it whenever it stops. Once per
 * charge, gated by chongfengpd, a copy of yinxiao is spawned to play chongfengstart. When the
 * "chongfeng" animation stops after having played, the charge clip stops and a yinxiao copy plays
 * chongfengend.
 */
using UnityEngine;

public class Personmuisc_nan2chong : MonoBehaviour
{
    public GameObject yinxiao;
    public GameObject ren;
    //用来判断武器音效是否已经被触发过
    private bool chufa;
    public AudioClip chongfeng;//冲锋
    public AudioClip chongfengstart;//冲锋开始
    public AudioClip chongfengend;//冲锋结束
    /// <summary>
    /// 0 means no start sound has been spawned for the current charge; 1 means one has, so an end
    /// sound is still owed.
    /// </summary>
    private int chongfengpd;
    /// <summary>
    /// Seconds the "chongfeng" animation has been playing; above zero marks that a charge ran, so
    /// the stop branch fires once per charge rather than every idle frame.
    /// </summary>
    private float timecc;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
        {


            this.gameObject.GetComponent<AudioSource>().clip = chongfeng;
            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Play();
                // Set after Play, so each restart begins 0.02 seconds into the clip.
                this.gameObject.GetComponent<AudioSource>().time = 0.02f;
            }
            this.gameObject.GetComponent<AudioSource>().pitch = 1;//设定播放速度
            this.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;//设定音量
            //生成冲锋开始音效
            if (chongfengpd == 0)
            {
                chongfengpd = 1;
                //生成音效播放完删除组件
                GameObject gameob = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chongfengstart;
                if (gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                gameob.GetComponent<yinxiaoover>().ren = ren;
                gameob.GetComponent<yinxiaoover>().animationname = "chongfeng1";
            }
        }
        else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
        {
            // A hit cuts the charge sound at once but leaves chongfengpd set, so the end sound
            // still plays when the animation stops.
            this.gameObject.GetComponent<AudioSource>().Stop();
            chufa = false;
        }
        // Example: the animation plays 0.5 s and timecc reaches 0.5; the first frame it stops,
        // timecc resets to 0 and the sounds are handled, and later idle frames skip.
        if (!ren.GetComponent<Animation>().IsPlaying("chongfeng"))
        {
            if (timecc > 0)
            {
                timecc = 0;
                // Checking the clip keeps this from stopping any other clip set on this source.
                if (this.gameObject.GetComponent<AudioSource>().clip == chongfeng)
                {
                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
                if (chongfengpd == 1)//生成冲锋结束音效
                {
                    //生成音效播放完删除组件
                    GameObject gameob = GameObject.Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chongfengend;
                    if (gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                    {
                        gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                    }
                    gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                    gameob.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
                    gameob.GetComponent<yinxiaoover>().ren = ren;
                    gameob.GetComponent<yinxiaoover>().animationname = "chongfeng";
                    chongfengpd = 0;
                }
            }
        }else timecc += Time.deltaTime;
    }
}
