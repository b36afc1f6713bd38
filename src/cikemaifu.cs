/*
 * When a collider on an object named "fj" enters this trigger, the cike object is made to play
 * attack7 while facing fj, a voice clip plays once, and this object switches itself off after
 * about a second, or sooner if cike is hit or its attack state becomes jiaohu. Until then, cike is
 * held idle with XlxCaozuo disabled. Start resolves the fj_obj and fl_obj pair that Update
 * switches fj between each frame.
 */
using UnityEngine;

public class cikemaifu : MonoBehaviour {
    private bool pdcc;
    public GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject cike;
    private float timecc;
    private float timecaozuo;
    public AudioClip peiyin;

    void Start() {
        if (fj == null) {
            fj = GameObject.Find("fj");
        }
        // Whichever object has the model reference set becomes one half of the pair, and the
        // referenced model becomes the other half.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model) {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        } else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model) {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        if (peiyin == null) {
            peiyin = Resources.Load("xinyinxiao/lingxu5") as AudioClip;
        }
        if (gameObject.GetComponent<AudioSource>()) {

        } else {
            gameObject.AddComponent<AudioSource>();
        }
        // The source starts silent and stopped so nothing sounds before the trigger; volume is
        // raised only when it plays. A spatialBlend of 0 makes it fully 2D.
        gameObject.GetComponent<AudioSource>().volume = 0;
        gameObject.GetComponent<AudioSource>().Stop();
        gameObject.GetComponent<AudioSource>().clip = peiyin;
        gameObject.GetComponent<AudioSource>().spatialBlend = 0;
    }

    void Update() {
        // fj is reassigned every frame, so the LookAt below always faces the current half of the
        // pair.
        if (zhuangtai.fjwuqi == 4) {
            if (fj != fl_obj) {
                fj = fl_obj;
            }
        } else {
            if (fj != fj_obj) {
                fj = fj_obj;
            }
        }

        if (cike) {
            // A hit ends the sequence whether or not it was triggered, and hands control back
            // through XlxCaozuo.
            if (cike.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit) {
                cike.GetComponent<XlxCaozuo>().enabled = true;
                gameObject.SetActive(false);
            } else {
                if (pdcc) {
                    // SetActive(false) does not end this Update call, so the lines below still run
                    // once more this frame.
                    if (cike.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.jiaohu || timecc > 1) {
                        gameObject.SetActive(false);
                    }

                    timecc += Time.deltaTime;
                    // This runs after timecc has grown, so a clip that ends within the first
                    // second restarts.
                    if (!gameObject.GetComponent<AudioSource>().isPlaying && timecc < 1) {
                        gameObject.GetComponent<AudioSource>().volume = 1;
                        gameObject.GetComponent<AudioSource>().Play();
                    }
                    cike.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    cike.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack7;
                    // Cike turns toward fj only during the first 0.7 s of gongji07. After that its
                    // heading stays fixed, and the next line removes pitch and roll, keeping only
                    // yaw.
                    if (cike.GetComponent<Animation>()["gongji07"].time < 0.7f) {
                        cike.transform.LookAt(fj.transform.position);
                        cike.transform.localEulerAngles = new Vector3(0, cike.transform.localEulerAngles.y, 0);
                    }
                } else {
                    // This is forced every frame until the trigger sets pdcc.
                    cike.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    cike.GetComponent<XlxCaozuo>().enabled = false;
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.name == "fj") {
            pdcc = true;
            cike.GetComponent<XlxCaozuo>().enabled = true;
        }
    }
}
