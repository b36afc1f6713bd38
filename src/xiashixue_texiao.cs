/*
 * Drives timed sounds, blood effects, shakes and visibility from the playback time of fj's "down"
 * animation state, checked every frame. The time axis has seven narrow windows, and the first
 * frame inside each window fires that window's effects. The chufa flag blocks repeats until a
 * frame lands in a gap between windows. Independently of the windows, the same time decides
 * whether jian or jianqiao is shown and whether xuetouying and penxue appear. Near the clip's end,
 * the "down" states of fj, shixue and xj are rewound together so that the sequence loops.
 */
using UnityEngine;

public class xiashixue_texiao : MonoBehaviour {
	/// <summary>
	/// Every check in Update reads this object's Animation "down" state, so it needs an Animation
	/// component with that state.
	/// </summary>
	public GameObject fj;
	public GameObject jian;
	public GameObject jianqiao;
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
    public GameObject jingyuan;
    /// <summary>
    /// Becomes true once a window's effects have fired, and only the gap branch clears it, so each
    /// window fires once per pass.
    /// </summary>
    bool chufa;
    public GameObject shixue;
    public GameObject xj;
    /// <summary>
    /// Prefab cloned for every one-shot sound; it needs an AudioSource and a yinxiaoover component,
    /// or the GetComponent chains below throw.
    /// </summary>
    public GameObject yinxiao;
    public AudioClip yinxiao1;
    public AudioClip shoudao;
    public AudioClip fangun;
    public AudioClip bossjiao;
    /// <summary>
    /// Scratch rotation shared by all windows; each use sets its eulerAngles from this transform's
    /// rotation plus a fixed offset before spawning.
    /// </summary>
    Quaternion cc;
    public GameObject xuetouying;
    public GameObject penxue;
    public AudioClip yishan;
    public AudioClip cila;
    public GameObject yishantexiao;
    public GameObject yishantarget;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Window 0.06–0.2 s spawns two identically configured fangun sounds; the !chufa test stops
        // later frames in the same window from firing again.
        if (fj.GetComponent<Animation>()["down"].time > 0.06f && fj.GetComponent<Animation>()["down"].time < 0.2f && !chufa) {
            chufa = true;

            // Every sound follows one pattern: clone yinxiao at this object, set the clip, restart
            // it, seek with time, scale the volume and set minDistance.
            GameObject go5 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go5.GetComponent<AudioSource>().clip = fangun;
            if (go5.GetComponent<AudioSource>().isPlaying) {
                go5.GetComponent<AudioSource>().Stop();
            }
            go5.GetComponent<AudioSource>().Play();
            // Setting time after Play seeks into the clip, so playback starts 0.05 s in rather
            // than at the beginning.
            go5.GetComponent<AudioSource>().time = 0.05f;
            // Volume is the global zhuangtai.yinxiao times a per-sound factor; for example 0.9 ×
            // 1.2 = 1.08, which AudioSource caps at 1.
            go5.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
            go5.GetComponent<AudioSource>().pitch = 1;
            go5.GetComponent<AudioSource>().minDistance = 6;

            go5.GetComponent<yinxiaoover>().ren = fj;
            go5.GetComponent<yinxiaoover>().animationname = "down";

            GameObject go6 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go6.GetComponent<AudioSource>().clip = fangun;
            if (go6.GetComponent<AudioSource>().isPlaying) {
                go6.GetComponent<AudioSource>().Stop();
            }
            go6.GetComponent<AudioSource>().Play();
            go6.GetComponent<AudioSource>().time = 0.05f;
            go6.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
            go6.GetComponent<AudioSource>().pitch = 1;
            go6.GetComponent<AudioSource>().minDistance = 6;

            go6.GetComponent<yinxiaoover>().ren = fj;
            go6.GetComponent<yinxiaoover>().animationname = "down";
        }
        else if(fj.GetComponent<Animation>()["down"].time > 0.95f && fj.GetComponent<Animation>()["down"].time < 1.1f && !chufa) {
            chufa = true;

            // The blood rotation is this object's euler angles plus (0, 10, 333); for example a
            // yaw of 30 gives a yaw of 40 with z raised by 333.
            Vector3 eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 10, 333);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0, 0), cc);
            }

            eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 90f, 0);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                // Both blood effects in this window share xue1target's position and differ only in
                // rotation.
                Instantiate(xue2, xue1target.transform.position + new Vector3(0, 0, 0), cc);
            }

            eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 110, 0);
            cc.eulerAngles = eulers;

            // Camera.main must carry a CameraShake component; otherwise GetComponent returns null
            // and this call throws.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);

            GameObject go1 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go1.GetComponent<AudioSource>().clip = yinxiao1;
            if (go1.GetComponent<AudioSource>().isPlaying) {
                go1.GetComponent<AudioSource>().Stop();
            }
            go1.GetComponent<AudioSource>().Play();
            go1.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
            go1.GetComponent<AudioSource>().pitch = 1;
            go1.GetComponent<AudioSource>().minDistance = 12;

            go1.GetComponent<yinxiaoover>().ren = fj;
            go1.GetComponent<yinxiaoover>().animationname = "down";

            shoubing_shake.Shake(gameObject, 1.6f, 0.9f, true);

            GameObject go2 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go2.GetComponent<AudioSource>().clip = bossjiao;
            if (go2.GetComponent<AudioSource>().isPlaying) {
                go2.GetComponent<AudioSource>().Stop();
            }
            go2.GetComponent<AudioSource>().Play();
            // bossjiao starts 1.85 s into its clip, and its 1.6 volume factor is the largest in
            // this window.
            go2.GetComponent<AudioSource>().time = 1.85f;
            go2.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.6f;
            go2.GetComponent<AudioSource>().pitch = 1;
            go2.GetComponent<AudioSource>().minDistance = 8;

            go2.GetComponent<yinxiaoover>().ren = fj;
            go2.GetComponent<yinxiaoover>().animationname = "down";
        }
        else if(fj.GetComponent<Animation>()["down"].time > 1.4f && fj.GetComponent<Animation>()["down"].time < 1.55f && !chufa) {
            chufa = true;
            Vector3 eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 0, 348);
            cc.eulerAngles = eulers;

            eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 80, 0);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0, 0), cc);
            }

            GameObject go3 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go3.GetComponent<AudioSource>().clip = yinxiao1;
            if (go3.GetComponent<AudioSource>().isPlaying) {
                go3.GetComponent<AudioSource>().Stop();
            }
            go3.GetComponent<AudioSource>().Play();
            go3.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
            go3.GetComponent<AudioSource>().pitch = 1.1f;
            go3.GetComponent<AudioSource>().minDistance = 8;

            go3.GetComponent<yinxiaoover>().ren = fj;
            go3.GetComponent<yinxiaoover>().animationname = "down";

        }
        else if(fj.GetComponent<Animation>()["down"].time > 1.8f && fj.GetComponent<Animation>()["down"].time < 1.95f && !chufa) {
            chufa = true;
            Vector3 eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 0, 348);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue1, xue2target.transform.position + new Vector3(0, 0, 0), cc);
            }

            eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 80, 0);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0, 0), cc);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);

            GameObject go4 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go4.GetComponent<AudioSource>().clip = yinxiao1;
            if (go4.GetComponent<AudioSource>().isPlaying) {
                go4.GetComponent<AudioSource>().Stop();
            }
            go4.GetComponent<AudioSource>().Play();
            go4.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.96f;
            go4.GetComponent<AudioSource>().pitch = 1.25f;
            go4.GetComponent<AudioSource>().minDistance = 8;

            go4.GetComponent<yinxiaoover>().ren = fj;
            go4.GetComponent<yinxiaoover>().animationname = "down";

            shoubing_shake.Shake(gameObject, 1.6f, 0.9f, true);
        }
        else if(fj.GetComponent<Animation>()["down"].time > 3.15f && fj.GetComponent<Animation>()["down"].time < 3.3f && !chufa) {
            chufa = true;

            Vector3 eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 10, 333);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue1, xue3target.transform.position + new Vector3(0, 0, 0), cc);
            }
            eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 90, 0);
            cc.eulerAngles = eulers;
            if (zhuangtai.red) {
                Instantiate(xue2, xue3target.transform.position + new Vector3(0, 0, 0), cc);
            }
            

            GameObject go1 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go1.GetComponent<AudioSource>().clip = yinxiao1;
            if (go1.GetComponent<AudioSource>().isPlaying) {
                go1.GetComponent<AudioSource>().Stop();
            }
            go1.GetComponent<AudioSource>().Play();
            go1.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
            go1.GetComponent<AudioSource>().pitch = 1;
            go1.GetComponent<AudioSource>().minDistance = 15;

            go1.GetComponent<yinxiaoover>().ren = fj;
            go1.GetComponent<yinxiaoover>().animationname = "down";
        }
        else if(fj.GetComponent<Animation>()["down"].time > 3.58f && fj.GetComponent<Animation>()["down"].time < 3.7f && !chufa) {
            chufa = true;

            Vector3 eulers = transform.rotation.eulerAngles;
            eulers += new Vector3(0, 0, -8);
            cc.eulerAngles = eulers;

            Instantiate(yishantexiao, yishantarget.transform.position + new Vector3(0, 0, 0), cc);

            GameObject go1 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go1.GetComponent<AudioSource>().clip = yishan;
            if (go1.GetComponent<AudioSource>().isPlaying) {
                go1.GetComponent<AudioSource>().Stop();
            }
            go1.GetComponent<AudioSource>().Play();
            go1.GetComponent<AudioSource>().time = 0.08f;
            go1.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
            go1.GetComponent<AudioSource>().pitch = 1;
            go1.GetComponent<AudioSource>().minDistance = 28;

            go1.GetComponent<yinxiaoover>().ren = fj;
            go1.GetComponent<yinxiaoover>().animationname = "down";

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
            shoubing_shake.Shake(gameObject, 2.6f, 0.9f, true);

            GameObject go2 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go2.GetComponent<AudioSource>().clip = cila;
            if (go2.GetComponent<AudioSource>().isPlaying) {
                go2.GetComponent<AudioSource>().Stop();
            }
            go2.GetComponent<AudioSource>().Play();
            // cila is played from 18.58 s into its clip and slowed to pitch 0.85.
            go2.GetComponent<AudioSource>().time = 18.58f;
            go2.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
            go2.GetComponent<AudioSource>().pitch = 0.85f;
            go2.GetComponent<AudioSource>().minDistance = 25;

            go2.GetComponent<yinxiaoover>().ren = fj;
            go2.GetComponent<yinxiaoover>().animationname = "down";
        }
        else if(fj.GetComponent<Animation>()["down"].time > 5.8f && fj.GetComponent<Animation>()["down"].time < 5.95f && !chufa) {
            chufa = true;

            GameObject go6 = GameObject.Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            go6.GetComponent<AudioSource>().clip = shoudao;
            if (go6.GetComponent<AudioSource>().isPlaying) {
                go6.GetComponent<AudioSource>().Stop();
            }
            go6.GetComponent<AudioSource>().Play();
            go6.GetComponent<AudioSource>().time = 0.08f;
            go6.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
            go6.GetComponent<AudioSource>().pitch = 0.9f;
            go6.GetComponent<AudioSource>().minDistance = 9;

            go6.GetComponent<yinxiaoover>().ren = fj;
            go6.GetComponent<yinxiaoover>().animationname = "down";
        }
        else if (fj.GetComponent<Animation>()["down"].time < 0.06f || (fj.GetComponent<Animation>()["down"].time > 0.2f && fj.GetComponent<Animation>()["down"].time < 0.95f || (fj.GetComponent<Animation>()["down"].time > 1.1f && fj.GetComponent<Animation>()["down"].time < 1.4f|| (fj.GetComponent<Animation>()["down"].time > 1.55f && fj.GetComponent<Animation>()["down"].time < 1.8f || (fj.GetComponent<Animation>()["down"].time > 1.95f && fj.GetComponent<Animation>()["down"].time < 3.15f || (fj.GetComponent<Animation>()["down"].time > 3.3f && fj.GetComponent<Animation>()["down"].time < 3.58f || (fj.GetComponent<Animation>()["down"].time > 3.7f && fj.GetComponent<Animation>()["down"].time < 5.8f || (fj.GetComponent<Animation>()["down"].time > 5.95f)))))))) {
            chufa = false;
        }
        // Runs every frame outside the window chain: after 5.82 s jian is hidden and jianqiao
        // shown, before that the reverse, so rewinding to 0 restores jian.
        if (fj.GetComponent<Animation>()["down"].time > (5.82f)) {
            jian.SetActive(false);
            jianqiao.SetActive(true);
        }
        else {
            jian.SetActive(true);
            jianqiao.SetActive(false);
        }
        // xuetouying is shown from 1.02 s only when zhuangtai.red is set; with red off this code
        // only ever hides it.
        if (fj.GetComponent<Animation>()["down"].time < (1.02f)) {
            xuetouying.SetActive(false);
        }
        else {
            if (zhuangtai.red) {
                xuetouying.SetActive(true);
            }
        }
        // penxue is likewise shown from 3.58 s, the start of the yishantexiao window, when
        // zhuangtai.red is set.
        if (fj.GetComponent<Animation>()["down"].time < (3.58f)) {
            penxue.SetActive(false);
        }
        else {
            if (zhuangtai.red) {
                penxue.SetActive(true);
            }
        }
        // Loop point: the rewind happens once time passes length − 0.1 − fps.ccyanchi; for
        // example, with length 6.5 and ccyanchi 0.05 the states rewind after 6.35 s.
        if (fj.GetComponent<Animation>()["down"].time > (fj.GetComponent<Animation>()["down"].length - 0.1f - fps.ccyanchi)) {
            // Rewinding fj, shixue and xj together keeps their "down" states in step, and each
            // needs that state or the indexer returns null. On the next frame, time 0 falls in the
            // gap branch and clears chufa for the first window.
            fj.GetComponent<Animation>()["down"].time = 0;
            shixue.GetComponent<Animation>()["down"].time = 0;
            xj.GetComponent<Animation>()["down"].time = 0;
        }
    }
}
