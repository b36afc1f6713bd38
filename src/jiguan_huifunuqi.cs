/*
 * Periodically opens a zone on this object that raises zhuangtai.nuqi_nan1 while an object named
 * fj stays inside it. When the value reaches 100, or any of three zhuangtai timers is running, the
 * zone forces a pause animation on fj, zeroes the value and shuts. Start takes the two models from
 * PersonAttack_nan1, Update switches fj between them by zhuangtai.fjwuqi and reopens the zone
 * every huifujiange seconds, and OnTriggerStay does the filling and shutting.
 */
using UnityEngine;

public class jiguan_huifunuqi : MonoBehaviour
{

    public float huifuspeed = 1;

    private GameObject fj_obj;
    private GameObject fl_obj;
    public float huifujiange = 10;
    private float timecc;

    public GameObject fj;
    public GameObject texiao1;

    void Start()
    {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }

        // Whichever of fj's two model references is set is stored as the other object, with fj in
        // its own slot; if neither is set, both stay null.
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

    }

    void Update()
    {
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
        {
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        timecc += Time.deltaTime;
        // The timer keeps counting while the zone is open, so the particles restart and the
        // collider is re-enabled every interval regardless.
        if (timecc > huifujiange)
        {
            timecc = 0;
            texiao1.GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<CapsuleCollider>().enabled = true;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj" && texiao1.GetComponent<ParticleSystem>().isPlaying)
        {
            // The value rises by huifuspeed per second, so at the default of 1 it takes 100 s to
            // fill from 0.
            if ((zhuangtai.nuqi_nan1 < 100) && (zhuangtai.zantingtime <= 0) && (zhuangtai.baozou <= 0) && (zhuangtai.fenshen <= 0))
            {
                zhuangtai.nuqi_nan1 = zhuangtai.nuqi_nan1 + Time.deltaTime * huifuspeed;
            }
            else
            {
                // This is reached when the value is already at 100 or any timer is positive; the
                // pause animation is skipped forward to at least 0.4 s.
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhouyin_zanting;
                if (fj.GetComponent<Animation>()["zhouyin_zhanting"].time < 0.4f)
                {
                    fj.GetComponent<Animation>()["zhouyin_zhanting"].time = 0.4f;
                }
                zhuangtai.nuqi_nan1 = 0;
                texiao1.GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<CapsuleCollider>().enabled = false;
            }

        }
    }
}
