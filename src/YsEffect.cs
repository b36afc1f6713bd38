/*
 * Spawns attack effects at set times in this enemy's attack clips, checked each physics step while
 * YsAnimation is in attack. chongfeng is shown only while gongji02 is between 1.2 and 2 seconds,
 * and it is hidden otherwise and when not attacking. For attack1 and attack3, the shared chufa
 * latch lets each timing window spawn its effect once; it reopens when the clip time leaves the
 * window.
 */
using UnityEngine;

public class YsEffect : MonoBehaviour {
    /// <summary>
    /// Reused rotation for spawned effects, set from Euler angles just before each Instantiate.
    /// </summary>
    private Quaternion cc;
    /// <summary>
    /// FixedUpdate can run several times inside a 0.2 s window, and this latch stops duplicate
    /// spawns.
    /// </summary>
    bool chufa = false;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    public GameObject chongfeng;
    public GameObject shandian;

    void Start()
    {

    }
    void FixedUpdate()
    {
        if (this.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
        {
            if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 2f)   //特效喷出时间
            {
                chongfeng.SetActive(true);
            }
            else
            {
                chongfeng.SetActive(false);
            }
            switch (this.gameObject.GetComponent<YsAttack>().state)
            {
                case YsAttack.Hero_Attack.attack1:
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 0.1f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.3f && chufa == false)   //特效喷出时间
                    {
                        chufa = true;
                        Vector3 rotate = this.transform.rotation.eulerAngles;
                        cc.eulerAngles = rotate;
                        GameObject bian = Instantiate(gongji1, this.transform.position + new Vector3(0, 0, 0), cc);
                        // The ysgongji1 on the spawned effect keeps it on gongji1target.
                        bian.GetComponent<ysgongji1>().guai = gongji1target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f)
                    {
                        // Past 1.9 s the latch opens for the next play of gongji01.
                        chufa = false;
                    }
                    break;
                case YsAttack.Hero_Attack.attack3:
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 2.2f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 2.4f && chufa == false)   //特效喷出时间
                    {
                        chufa = true;
                        // The camera shakes only when the YsAnimation target is within 15 units.
                        if (Vector3.Distance(this.gameObject.GetComponent<YsAnimation>().target.position, this.gameObject.transform.position) < 15f)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3f, 7f);
                        }
                        Vector3 rotate2 = gongji2target.transform.rotation.eulerAngles;
                        cc.eulerAngles = rotate2;
                        // Spawned 1.5 units above gongji2target, using its rotation; HouziQuantou
                        // gets this enemy as guai.
                        GameObject houzi = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0f, 1.5f, 0f), cc);
                        houzi.GetComponent<HouziQuantou>().guai = this.gameObject;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 0.1f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 0.3f && chufa == false)   //特效喷出时间
                    {
                        chufa = true;
                        Vector3 rotate3 = gongji2target.transform.rotation.eulerAngles;
                        cc.eulerAngles = rotate3;
                        // shandian appears 1.5 units above this enemy with gongji2target's
                        // rotation, and follows this enemy through ysgongji1.
                        GameObject shan = Instantiate(shandian, this.transform.position + new Vector3(0, 1.5f, 0), cc);
                        shan.GetComponent<ysgongji1>().guai = this.gameObject;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 0.1f || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 0.3f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 2.2f) || this.gameObject.GetComponent<Animation>()["gongji03"].time > 2.4f)
                    {
                        // Anywhere outside the two windows the latch reopens, so each window fires
                        // once per play.
                        chufa = false;
                    }
                    break;
            }
        }
        else
        {
            if (chongfeng.activeSelf)
            {
                chongfeng.SetActive(false);
            }
        }
    }
}
