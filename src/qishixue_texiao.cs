/*
 * Fires one-shot effects keyed to the playback time of fj's "up" clip: sounds, blood instances,
 * camera and controller shake, and visibility toggles. Each Update tests four windows in order
 * (0.15–0.3, 1–1.15, 1.6–1.7 and 3.1–3.2 s). chufa latches once a window fires and clears only
 * when time falls in a gap between windows, which re-arms the next window. Each sound is a new
 * instance of the yinxiao prefab, which needs AudioSource and yinxiaoover components and is given
 * fj and "up". Blood and xuetouying depend on zhuangtai.red, and every volume is scaled by
 * zhuangtai.yinxiao.
 */
using UnityEngine;

public class qishixue_texiao : MonoBehaviour
{

    public GameObject fj;

    public GameObject jian;
    public GameObject jianqiao;
    //血
    public GameObject xue1;
    public GameObject xue1target;

    public GameObject xue2;  
    public GameObject xue2target;

    public GameObject xue3;
    public GameObject xue3target;


    public GameObject shiti1;
    public GameObject shiti2;
    public GameObject shiti3;
    public GameObject shiti4;
    public GameObject shiti5;
    public GameObject shititarget;

    //jingyuan
    public GameObject jingyuan;

    /// <summary>
    /// Latch that stops a window firing again on later frames inside the same window.
    /// </summary>
    bool chufa = false;

    public GameObject shixue;
    public GameObject xj;

    //yinxiao
    public GameObject yinxiao;
    public AudioClip yinxiao1;
    public AudioClip shoudao;
    public AudioClip fangun;
    public AudioClip bossjiao;

    public GameObject xuetouying;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Reused rotation for blood instances; its Euler setter wraps the summed angles.
    /// </summary>
    Quaternion cc = new Quaternion();
    // Update is called once per frame
    void Update()
    {
        // Window bounds are exclusive, so an effect fires only if some frame's time lands strictly
        // inside its 0.15 s or 0.1 s range.
        if (fj.GetComponent<Animation>()["up"].time > 0.15f && fj.GetComponent<Animation>()["up"].time < 0.3f&&chufa == false)
        {
            chufa = true;

            // The sound object spawns at this object's position and rotation.
            GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = fangun;
            if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Set after Play, so playback jumps to this offset; here that is the start of the
            // clip.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0;
            // Volume is the zhuangtai.yinxiao scale times a per-sound factor, here 1.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            // Each sound gets its own minDistance, which sets how far it stays at full volume.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
            // yinxiaoover receives the clip owner and clip name.
            go.GetComponent<yinxiaoover>().ren = fj;
            go.GetComponent<yinxiaoover>().animationname = "up";
        }
        else if (fj.GetComponent<Animation>()["up"].time > 1 && fj.GetComponent<Animation>()["up"].time < 1.15f && chufa == false)
        {
            chufa = true;
            GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shoudao;
            if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Playback of this clip starts 10.8 s in, skipping its opening.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 10.8f;
            // Factor 1.5, so this sound is louder than the others at the same zhuangtai.yinxiao.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9;
            go.GetComponent<yinxiaoover>().ren = fj;
            go.GetComponent<yinxiaoover>().animationname = "up";
        }
        else if (fj.GetComponent<Animation>()["up"].time > 1.6f && fj.GetComponent<Animation>()["up"].time < 1.7f && chufa == false)
        {
            chufa = true;
            // Blood rotation is this object's Euler angles plus (0, 236, 313): a yaw of 30 gives
            // 266, and z wraps past 360.
            Vector3 temp = this.transform.rotation.eulerAngles;
            temp += new Vector3(0, 236, 313);
            cc.eulerAngles = temp;
            if (zhuangtai.red)
            {
                // Only xue1 and xue2 are spawned here, each at its target's position.
                Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0, 0), cc);
            }

            temp = this.transform.rotation.eulerAngles;
            temp += new Vector3(0, 180, 0);
            cc.eulerAngles = temp;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0, 0),cc);
            }


            temp = this.transform.rotation.eulerAngles;
            temp += new Vector3(0, 250, 0);
            cc.eulerAngles = temp;

            // Camera.main must carry a CameraShake component, or this line throws.
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);

            GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;
            if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
            go.GetComponent<yinxiaoover>().ren = fj;
            go.GetComponent<yinxiaoover>().animationname = "up";
            //震动
            shoubing_shake.Shake(this.gameObject, 1.6f, 0.9f, true);

            //噜噜噜噜
            GameObject go5 = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bossjiao;
            if (go5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                go5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // The bossjiao sound starts 1.85 s into its clip, with factor 1 and minDistance 5.
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.85f;
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            go5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5;
            go5.GetComponent<yinxiaoover>().ren = fj;
            go5.GetComponent<yinxiaoover>().animationname = "up";


        }
        else if (fj.GetComponent<Animation>()["up"].time > 3.1f && fj.GetComponent<Animation>()["up"].time < 3.2f && chufa == false)
        {
            chufa = true;
            Vector3 temp = this.transform.rotation.eulerAngles;
            // Yaw offset is 266 here, not 236, and the xue1 prefab is spawned at xue3target.
            temp += new Vector3(0, 266, 313);
            cc.eulerAngles = temp;
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue3target.transform.position + new Vector3(0, 0, 0), cc);
            }


            temp = this.transform.rotation.eulerAngles;
            temp += new Vector3(0, 250, 0);
            cc.eulerAngles = temp;

            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);

            GameObject go = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;
            if (go.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                go.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // This repeat of yinxiao1 plays quieter (0.75), higher (pitch 1.2) and with
            // minDistance 3.
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.75f;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.2f;
            go.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3;
            go.GetComponent<yinxiaoover>().ren = fj;
            go.GetComponent<yinxiaoover>().animationname = "up";


            //震动
            shoubing_shake.Shake(this.gameObject, 1.6f, 0.9f, true);

        }

        else if (fj.GetComponent<Animation>()["up"].time > 0.3f && fj.GetComponent<Animation>()["up"].time < 1f || (fj.GetComponent<Animation>()["up"].time > 1.15f && fj.GetComponent<Animation>()["up"].time < 1.6f || fj.GetComponent<Animation>()["up"].time > 1.7f && fj.GetComponent<Animation>()["up"].time < 3.1f || fj.GetComponent<Animation>()["up"].time > 3.2f || fj.GetComponent<Animation>()["up"].time < 0.15f))
        {
            chufa = false;
        }


        // jianqiao shows before 1 s and jian from 1 s on, so exactly one is active each frame.
        if (fj.GetComponent<Animation>()["up"].time < 1f)
        {
            jian.SetActive(false);
            jianqiao.SetActive(true);
        }
        else
        {
            jian.SetActive(true);
            jianqiao.SetActive(false);
        }

        // Hidden before 1.6 s; after that it is shown only when zhuangtai.red is set, and is
        // otherwise left as it was.
        if(fj.GetComponent<Animation>()["up"].time < 1.6f)
        {
            xuetouying.SetActive(false);
        }
        else if (zhuangtai.red)
        {
            xuetouying.SetActive(true);
        }


        if (fj.GetComponent<Animation>()["up"].time > fj.GetComponent<Animation>()["up"].length - 0.1f - fps.ccyanchi)
        {

        }

    }
}
