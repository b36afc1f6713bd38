/*
 * Drives an NPC's head look and talk interaction by its distance to targetxj. Each LateUpdate aims
 * headLook at targetxj plus setpos, and fades the HeadLookController effect on this object toward
 * 1 inside lookjuli and toward 0 beyond it. When talkpd is set and the target is within 3 units,
 * prompt e shows while the AudioSource is silent. While audio plays, the body briefly turns toward
 * the target. Pressing E either starts a talk through npc_talk or activates renwu. The idle clip
 * daiji takes over when shuohua nears its end or the audio stops.
 */
using UnityEngine;

public partial class CursorHit_npc : MonoBehaviour
{
    public HeadLookController headLook;
    public GameObject targetxj;
    public bool buzhuanshen;
    public bool talkpd;
    public bool renwuya;
    public GameObject renwu;
    private bool talkcc;
    public GameObject e;
    public string daiji;
    private int shuohuanum;
    private float zhuanshentime;
    /// <summary>
    /// Look radius in world units; it is squared below so it can be compared with a squared
    /// distance.
    /// </summary>
    public float lookjuli = 6.0f;
    public Vector3 setpos;

    // Use this for initialization
    void Start ()
    {
        if(targetxj == null)
        {
            // Only when no target was assigned in the inspector does this fall back to a scene
            // object named "target".
            this.targetxj = GameObject.Find("target");
        }
    }
	
	void LateUpdate ()
    {
        headLook.target = targetxj.transform.position + setpos;
        // Working in squared distance avoids a square root; every radius below is squared too,
        // e.g. lookjuli 6 against 36, or 3*3 = 9.
        float sqrmag = Vector3.SqrMagnitude(this.gameObject.transform.position - targetxj.transform.position);
        if (sqrmag < lookjuli * lookjuli)
        {
            // The effect is set on this object's own HeadLookController, which need not be
            // headLook; at 60 fps a factor of deltaTime*3 closes about 5% of the gap each frame.
            this.gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(this.gameObject.GetComponent<HeadLookController>().effect, 1, Time.deltaTime * 3);
        }
        else
        {
            this.gameObject.GetComponent<HeadLookController>().effect = Mathf.Lerp(this.gameObject.GetComponent<HeadLookController>().effect, 0, Time.deltaTime * 3);
            // Walking out of the look radius clears talkcc.
            this.talkcc = false;
        }
        if (!talkpd)
        {
            return;
        }
        if (sqrmag < 3*3)
        {
            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.e.SetActive(true);             
                this.zhuanshentime = 0;             
            }
            else
            {
                this.e.SetActive(false);
                // The timer runs at twice real time and is reset while the audio is silent, so the
                // body turns only for about the first 0.5 s of each clip.
                this.zhuanshentime += Time.deltaTime*2;
                if(this.zhuanshentime<1.0f)
                if (this.buzhuanshen == false)
                {
                        // The target's height is replaced by the NPC's own y, so the turn is only
                        // around the vertical axis.
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(targetxj.transform.position.x, transform.position.y, targetxj.transform.position.z) - transform.position), Time.deltaTime * 5f);
                        // Pitch and roll are zeroed so the Slerp cannot tilt the body.
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    }
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                if (this.renwuya == false)
                {
                    this.talkcc = true;
                    if (this.gameObject.GetComponent<npc_talk>())
                    {
                        this.gameObject.GetComponent<npc_talk>().talkcc();
                    }
                    // shuohuanum 1 marks the talk clip as started; the check below clears it near
                    // the clip's end.
                    shuohuanum = 1;
                    this.gameObject.GetComponent<Animation>().CrossFade("shuohua", 0.2f);
                }
                else
                {
                    // When renwuya is set, E activates renwu instead of starting a talk.
                    this.renwu.SetActive(true);
                }
            }
           
        }
        else
        {
            // Outside 3 units the prompt is hidden, and E stops a talk when an npc_talk component
            // exists.
            this.e.SetActive(false);
            if (Input.GetKeyDown(KeyCode.E))
            {
                if (this.gameObject.GetComponent<npc_talk>())
                {
                    this.gameObject.GetComponent<npc_talk>().talkstop();
                    this.gameObject.GetComponent<Animation>().CrossFade("shuohua", 0.2f);
                }
            }
        }
        // Beyond 18 units (324 squared) a playing talk is stopped.
        if(sqrmag > 18*18)
        {
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<npc_talk>().talkstop();
            }
        }

        // The talk flag clears once the clip time passes its length minus 0.15 s minus
        // fps.ccyanchi.
        if (this.shuohuanum == 1 && this.gameObject.GetComponent<Animation>()["shuohua"].time > this.gameObject.GetComponent<Animation>()["shuohua"].length - 0.15f-fps.ccyanchi)
        {
            this.shuohuanum = 0;
        }
        if (shuohuanum == 0)
        {
            this.gameObject.GetComponent<Animation>().CrossFade(daiji, 0.2f);

        }
        // As a result, idle plays whenever the audio is silent, even while shuohuanum is still 1.
        if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            this.gameObject.GetComponent<Animation>().CrossFade(daiji, 0.2f);
        }
    }
}
