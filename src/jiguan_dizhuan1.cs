/*
 * Sinks dizhuan while the object named fj stays inside this trigger, and the first time it reaches
 * the bottom it runs a set of one-time effects and, if men is assigned, raises men with sound and
 * dust until it has climbed a fixed height. The trigger callbacks only set cai, and Update does
 * all of the movement, measuring from the rest heights recorded in Start. fj is re-pointed each
 * frame to one of the two objects picked in Start, so the animator changes land on whichever one
 * is current. pd makes the bottom-reached effects run once, and pd1 keeps the door climbing after
 * cai turns false.
 */
using UnityEngine;
using ralretix;

public class jiguan_dizhuan1 : MonoBehaviour {
   
    public float y;
    public GameObject dizhuan;
    bool cai;
    public GameObject men;
    public GameObject menchentu;
    public GameObject shuaguai;
    public GameObject destory_obj;
    public GameObject fj;
    GameObject fj_obj;
    GameObject fl_obj;
    
    public GameObject xjchufa;
    public GameObject duihuatishi;

    int duihuanum = 0;
    
    bool pd;
    bool pd1;
    
    float meny;
    void Start () {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        } 
        // The model reference that is set decides the pairing: with fangli_model, fj becomes
        // fj_obj and that model becomes fl_obj; with only fangjin_model, the roles swap.
        // fangli_model is checked first, so it wins when both are set.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        
        // Update measures the sink of dizhuan and the climb of men from these rest heights, so
        // they must be read before anything moves.
        y = dizhuan.transform.position.y;
        if (men)
        {
            meny = men.transform.position.y;
        }
    }
	
	
	void Update () {
        // A fjwuqi of 4 selects fl_obj and any other value selects fj_obj; the check runs every
        // frame, so the GetComponent calls on fj below follow a switch at once.
        if (zhuangtai.fjwuqi == 4)
        {
             if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else {
             if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        if (cai)
        {
            // dizhuan sinks 0.5 units per second until it is 0.23 below its start, which takes
            // about 0.46 seconds of standing; the last step can pass the limit by up to one
            // frame's movement.
            if (dizhuan.transform.position.y > y - 0.23f)
            {
                dizhuan.transform.position -= new Vector3(0f, Time.deltaTime * 0.5f, 0f);
                if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    this.gameObject.GetComponent<AudioSource>().Play();
                }
                // Each sinking frame turns LegAnimator off and forces the idle state on the
                // current fj; OnTriggerExit turns LegAnimator back on.
                fj.GetComponent<LegAnimator>().enabled = false;
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            else
            {
                // pd latches on the first frame at the bottom, so the kaishi flag, the destroy and
                // the xjchufa activation happen once for this component's life.
                if (!pd)
                {
                    pd = true;
                    // A shuaguai named parent_cube is started through its jiguan_dianti here; any
                    // other shuaguai is activated later, when the door reaches the top.
                    if (this.shuaguai!=null && this.shuaguai.name == "parent_cube")
                    {
                        this.shuaguai.GetComponent<jiguan_dianti>().kaishi = true;
                    }

                    if (destory_obj)
                    {
                        Destroy(destory_obj);
                    }
                    if (men)
                    {
                        pd1 = true;
                    }
                    //触发
                    if (xjchufa)
                    {
                        xjchufa.SetActive(true);
                    }
                }
                if (pd1)
                {
                    // men climbs 1.5 units per second to 4 above its start, about 2.7 seconds;
                    // sound and particles are started only from this branch.
                    if (men.transform.position.y < meny + 4f)
                    {
                        if (!men.GetComponent<AudioSource>().isPlaying)
                        {
                            men.GetComponent<AudioSource>().Play();
                            // Playback jumps to 2.8 seconds into the clip right after Play, and
                            // only when the clip was not already playing.
                            men.GetComponent<AudioSource>().time = 2.8f;
                        }
                        
                        men.transform.position += new Vector3(0f, Time.deltaTime * 1.5f, 0f);
                        if (!menchentu.GetComponent<ParticleSystem>().isPlaying)
                        {
                            menchentu.GetComponent<ParticleSystem>().Play();
                        }
                    }
                    else
                    {
                        // The activation is gated on the particles: once they are stopped,
                        // isPlaying is false, so shuaguai is switched on only on the first frame
                        // at the top.
                        if (menchentu.GetComponent<ParticleSystem>().isPlaying)
                        {
                            menchentu.GetComponent<ParticleSystem>().Stop();
                            if (this.shuaguai)
                            {
                                if (this.shuaguai.name == "parent_cube")
                                {

                                }
                                else if (!this.shuaguai.activeSelf)
                                {
                                    this.shuaguai.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }  
        }
        else
        {
            // With cai false the door still finishes its climb and the same top-of-travel step
            // runs, but no sound or particles are started here.
            if (pd1)
            {
                if (men.transform.position.y < meny + 4f)
                {
                    men.transform.position += new Vector3(0f, Time.deltaTime * 1.5f, 0f);
                }
                else
                {
                    if (menchentu.GetComponent<ParticleSystem>().isPlaying)
                    {
                        menchentu.GetComponent<ParticleSystem>().Stop();
                        if (this.shuaguai && this.shuaguai.name != "parent_cube" && !this.shuaguai.activeSelf)
                        {
                            this.shuaguai.SetActive(true);
                        }
                    }
                } 
            }
        }
    }
    /// <summary>
    /// Only an object named exactly fj counts; this callback sets cai again on each physics step
    /// while that object overlaps.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            cai = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            // Leaving freezes dizhuan where it is; nothing raises it back, so a partial sink stays
            // partial until fj returns.
            cai = false;
            this.gameObject.GetComponent<AudioSource>().Stop();
            fj.GetComponent<LegAnimator>().enabled = true;
        }
    }
}
