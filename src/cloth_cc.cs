/*
 * Switches continuous collision on this object's Cloth according to what character ren is doing.
 * Start resolves ren, by default the object named "fj", into fj_obj and fl_obj through
 * PersonAttack_nan1's model links. Each Update picks between those two using zhuangtai.fjwuqi.
 * Collision is turned off during die1, during QTE, for 0.2 s after a QTE, and during fast moves;
 * otherwise it is turned on. The pd latch together with the timecc cycle limits how often running
 * turns it off.
 */
using UnityEngine;

public class cloth_cc : MonoBehaviour
{
    public GameObject[] pengzhuang;
    private float bendingStiffness_old;
    private float damping_old;
    public float z;
    public GameObject ren;
    private GameObject fj_obj;
    private GameObject fl_obj;
    private float timecc;
    private bool pd;
    private float fengtime;
    /// <summary>
    /// Starting at 0.2 means the first Update already passes the delay check; only a QTE resets it
    /// to 0.
    /// </summary>
    private float clothtime=0.2f;

    void Start ()
    {
        this.bendingStiffness_old = this.gameObject.GetComponent<Cloth>().bendingStiffness;
        this.damping_old = this.gameObject.GetComponent<Cloth>().damping;
        if (!ren)
        {
            this.ren = GameObject.Find("fj");
        }
        if (ren)
        {
            // If ren has a fangli_model, ren itself is fj_obj; otherwise, if it has a
            // fangjin_model, ren is fl_obj. If it has neither, both stay null.
            if (ren.GetComponent<PersonAttack_nan1>().fangli_model)
            {
                this.fj_obj = ren;
                this.fl_obj = ren.GetComponent<PersonAttack_nan1>().fangli_model;
            }
            else if (ren.GetComponent<PersonAttack_nan1>().fangjin_model)
            {
                this.fj_obj = ren.GetComponent<PersonAttack_nan1>().fangjin_model;
                this.fl_obj = ren;
            }
        }
        this.gameObject.GetComponent<Cloth>().enableContinuousCollision = false;

        // For an object named "Maomao", the Cloth is disabled entirely.
        if (this.gameObject.name == "Maomao")
        {
            if (this.gameObject.GetComponent<Cloth>())
            {
                this.gameObject.GetComponent<Cloth>().enabled = false;
            }
        }
        
    }

    void Update ()
    {
        if (!ren)
        {
            return;
        }
        // A value of 4 selects fl_obj and any other value selects fj_obj, so ren follows whichever
        // model the value selects.
        if (zhuangtai.fjwuqi == 4)
        {
            if (ren != fl_obj)
            {
                ren = fl_obj;

            }
        }
        else
        {
            if (ren != fj_obj)
            {
                ren = fj_obj;

            }
        }
        if (ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            if (ren.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1)
            {
                if (this.gameObject.GetComponent<Cloth>().enableContinuousCollision)
                {
                    this.gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
                }
                return;
            }
        }

        if (zhuangtai.QTEpd)
        {
            if (this.gameObject.GetComponent<Cloth>().enableContinuousCollision)
            {
                this.gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
            }
            this.clothtime = 0;
            return;
        }
        // The SkinnedMeshRenderer is re-enabled except during the miss_fangli and
        // xuligongji_fangli attacks.
        if (ren.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && ren.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuligongji_fangli)
        {
            if (!this.gameObject.GetComponent<SkinnedMeshRenderer>().enabled)
            {
                this.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
        this.clothtime += Time.deltaTime;
        // After a QTE, collision stays off until 0.2 s have passed.
        if (this.clothtime > 0.2f)
        {

        }
        else
        {
            if (this.gameObject.GetComponent<Cloth>().enableContinuousCollision)
            {
                this.gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
            }
            return;
        }
        // Because && binds tighter than ||, three cases match: first-time running while pd is
        // clear; a miss_fangli dodge past 0.85 s into the "duoshan" clip; and
        // kongattackzhong1_fangli.
        if (ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && this.pd == false || ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_fangli && ren.GetComponent<Animation>()["duoshan"].time > 0.85f || ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && ren.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattackzhong1_fangli)
        {
            // pd latches so continued running no longer disables collision until the timecc cycle
            // clears it.
            this.pd = true;
            if (this.gameObject.GetComponent<Cloth>().enableContinuousCollision)
            {
                this.gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
            }
            return;
        }
        if (this.gameObject.GetComponent<Cloth>().enableContinuousCollision == false)
        {
            this.gameObject.GetComponent<Cloth>().enableContinuousCollision = true;
        }
        if (ren.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.run)
        {
            // timecc grows at 0.6 per second while not running, so a full cycle to 6.0 takes 10 s.
            // The 5.8 to 6.0 window that clears pd lasts about 0.33 s.
            this.timecc += Time.deltaTime * 0.6f;
            if (this.timecc > 5.8f && this.timecc < 6.0f)
            {
                this.pd = false;
            }
            else
            {

            }
            if (this.timecc > 6.0f)
            {
                this.timecc = 0;
            }
        }
    }
}
