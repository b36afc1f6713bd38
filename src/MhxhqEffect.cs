/*
 * Spawns effect objects and camera shakes at set moments of the attack animations picked for this
 * enemy. Each FixedUpdate reads the attack state from MhxhqAttack, samples the current time of the
 * matching legacy Animation clip, and fires when that time falls inside a 0.2 s window. A single
 * chufa flag makes each window fire once and is cleared once the clip time leaves the windows. cc
 * carries the enemy's current rotation into each Instantiate. attack2 spawns a marker over the
 * target first and a strike at that marker later, so its two windows depend on running in order.
 */
using UnityEngine;

public class MhxhqEffect : MonoBehaviour
{
    /// <summary>
    /// Set when a window fires and cleared only outside the current clip's windows, so a window
    /// spanning many fixed steps spawns once; at a 0.02 s fixed step, a 0.2 s window covers about
    /// ten calls.
    /// </summary>
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji1_1target;
    public GameObject gongji2;
    public GameObject gongji2_1;
    public GameObject gongji2target;
    public GameObject gongji3;
    public GameObject gongji3target;
    public GameObject gongji3texiao;
    public GameObject gongji4;
    public GameObject leidiantishi;
    public GameObject duoshan;
    public GameObject duoshantarget;
    public GameObject shunyi;

    public GameObject xishou;
    public GameObject dazhao;
    public GameObject dazhaotarget;
    public GameObject xiren1;
    public GameObject baoqi;
    Quaternion cc;


    /// <summary>
    /// The target's height, captured on the first step with a target and used as a ground level for
    /// the attack2 effects. A stored 0 counts as unset, so it is read again while the target sits
    /// at y = 0.
    /// </summary>
    float starty;
    /// <summary>
    /// Holds the attack2 marker so the second window can place the strike at the marker's x and z.
    /// </summary>
    public GameObject leidiantishiobject;
    void Start()
    {
    }

    void Update()
    {

    }

    void FixedUpdate()
    {
        if (starty == 0 && this.gameObject.GetComponent<MhxhqAnimation>().target != null)
        {
            starty = this.gameObject.GetComponent<MhxhqAnimation>().target.position.y;
        }

        if (this.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack)
        {
            if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack1)
            {
                // gongji1 spawns at gongji1target, turns to face a point 2 units above the target,
                // and gets the target handed to its qigong_slow component.
                if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.6f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(gongji1, gongji1target.transform.position + new Vector3(0f, 0, 0f), cc);
                    xx.transform.LookAt(this.gameObject.GetComponent<MhxhqAnimation>().target.position + new Vector3(0, 2, 0));
                    xx.GetComponent<qigong_slow>().target = this.gameObject.GetComponent<MhxhqAnimation>().target;
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2, 6);
                }
                else if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.6f || this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
                {
                    chufa = false;
                }
            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack2)
            {
                if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.1f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = cc2;
                    // The marker takes the target's x and z but sits at starty + 3.2, so the
                    // target's current height does not move it.
                    leidiantishiobject = GameObject.Instantiate(leidiantishi, new Vector3(this.gameObject.GetComponent<MhxhqAnimation>().target.position.x, starty + 3.2f, this.gameObject.GetComponent<MhxhqAnimation>().target.position.z), cc);

                }
                else if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 2 && this.gameObject.GetComponent<Animation>()["gongji02"].time < 2.2f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = cc2;
                    // The strike uses the marker's position, not the target's, so it lands where
                    // the target stood at the first window, at starty − 0.6.
                    GameObject xx = GameObject.Instantiate(gongji3texiao, new Vector3(leidiantishiobject.transform.position.x, starty - 0.6f, leidiantishiobject.transform.position.z), cc);
                    xx.GetComponent<HouziQuantou>().guai = this.gameObject;


                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3, 7);
                }
                else if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.1f || (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.3f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 2) || this.gameObject.GetComponent<Animation>()["gongji02"].time > 2.2f)
                {
                    chufa = false;
                }
            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack3)
            {

            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.houkongfan)
            {
                // houkongfan and qiankongfan share the kongzhongzhengtuo clip and spawn shunyi
                // twice, at 0.2–0.4 s and 0.7–0.9 s, 1.8 units above the enemy and pitched 90°
                // from its rotation.
                if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc2 += new Vector3(0f, 0f, 0f);
                    cc.eulerAngles = cc2;
                    cc2 += new Vector3(90f, 0f, 0f);
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(shunyi, this.transform.position + new Vector3(0f, 1.8f, 0f), cc);
                }
                else if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.7f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc2 += new Vector3(90f, 0f, 0f);
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(shunyi, this.transform.position + new Vector3(0f, 1.8f, 0f), cc);
                }
                else if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f || (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.4f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f) || this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.9f)
                {
                    chufa = false;
                }
            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.qiankongfan)
            {
                if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc2 += new Vector3(90f, 0f, 0f);
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(shunyi, this.transform.position + new Vector3(0f, 1.8f, 0f), cc);
                }
                else if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.7f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc2 += new Vector3(90f, 0f, 0f);
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(shunyi, this.transform.position + new Vector3(0f, 1.8f, 0f), cc);
                }
                else if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f || (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.4f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f) || this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.9f)
                {
                    chufa = false;
                }
            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack4_1)
            {
                // attack4_1 also serves as the opening attack; early in gongji4_1 it spawns baoqi
                // at the enemy's own position.
                if (this.gameObject.GetComponent<Animation>()["gongji4_1"].time > 0.2f && this.gameObject.GetComponent<Animation>()["gongji4_1"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(baoqi, this.transform.position, cc);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2, 4);
                }
                else if (this.gameObject.GetComponent<Animation>()["gongji4_1"].time > 0.4f || this.gameObject.GetComponent<Animation>()["gongji4_1"].time < 0.2f)
                {
                    chufa = false;
                }
            }
            else if (this.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack4_2)
            {

                // attack4_2 plays gongji04 and spawns dazhao at dazhaotarget between 2.0 and 2.2
                // s.
                if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 2 && this.gameObject.GetComponent<Animation>()["gongji04"].time < 2.2f && !chufa)
                {
                    chufa = true;
                    Vector3 cc2 = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = cc2;
                    GameObject xx = GameObject.Instantiate(dazhao, dazhaotarget.transform.position, cc);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2, 6);

                }

                else if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 2.2f || this.gameObject.GetComponent<Animation>()["gongji04"].time < 2)
                {
                    chufa = false;
                }

            }
        }

    }

}
