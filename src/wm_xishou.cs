/*
 * Runs a timed vortex that rises, flies to a captured target position, pulls characters with
 * PersonAnimation_nan1 toward it, then destroys itself. Update steps through phases on timecc:
 * growth until 1.58 s, then an active phase that enables effects and pulses the collider, then a
 * wind-down over the last two seconds. OnTriggerStay pulls only between 1.8 s and time - 2.
 */
using UnityEngine;

public partial class wm_xishou : MonoBehaviour
{
    public Transform target;
    float timecc;
    public GameObject pengzhuang;
    public GameObject Trails;
    public GameObject light;
    public GameObject Core;
    public GameObject DistortCore;
    public GameObject Portal;
    public GameObject Portal_1;
    public GameObject PortaBlackHole;
    public GameObject DistortSwirl;
    public GameObject Audio;
    public GameObject FadeOut;
    public GameObject PostEffect;
    public GameObject PostEffect_1;
    float pengzhuangtime;
    public float speed = 5;
    public float time = 10f;
    bool zhendongpd;
    /// <summary>
    /// Destination fixed once, 1.8 units above target, when the growth phase ends. Later movement
    /// of the target is not followed.
    /// </summary>
    Vector3 renpos;
    // Use this for initialization
    void Start()
    {
        // Particle sizes start small so the growth phase in Update can enlarge them.
        Portal.GetComponent<ParticleSystem>().startSize = .2f;
        Portal_1.GetComponent<ParticleSystem>().startSize = .2f;
        PortaBlackHole.GetComponent<ParticleSystem>().startSize = .2f;
        DistortSwirl.GetComponent<ParticleSystem>().startSize = .2f;
    }
    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;
        if (timecc < 1.58f)
        {
            // Each size eases toward its goal, for example Portal toward 2.2 by a fraction of 3.8
            // × deltaTime per frame. Meanwhile the object rises 2.58 units per second, about 4
            // units over the 1.58 s.
            Portal.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Portal.GetComponent<ParticleSystem>().startSize, 2.2f, Time.deltaTime * 3.8f);
            Portal_1.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Portal_1.GetComponent<ParticleSystem>().startSize, 2f, Time.deltaTime * 3.8f);
            PortaBlackHole.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(PortaBlackHole.GetComponent<ParticleSystem>().startSize, 1.8f, Time.deltaTime * 3.8f);
            DistortSwirl.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(DistortSwirl.GetComponent<ParticleSystem>().startSize, 4f, Time.deltaTime * 5.8f);
            this.gameObject.transform.position += new Vector3(0, Time.deltaTime * 2.58f, 0);
        }
        else
        {
            if (timecc > time - 2)
            {
                if (Trails.GetComponent<ParticleSystem>().isPlaying)
                {
                    Trails.GetComponent<ParticleSystem>().Stop();
                    Core.GetComponent<ParticleSystem>().Stop();
                    DistortCore.GetComponent<ParticleSystem>().Stop();
                    Portal.GetComponent<ParticleSystem>().Stop(true);
                    DistortSwirl.GetComponent<ParticleSystem>().Stop();
                    Audio.SetActive(false);
                }
                light.GetComponent<Light>().intensity = Mathf.Lerp(light.GetComponent<Light>().intensity, 0f, Time.deltaTime * 8f);
                pengzhuang.SetActive(false);
            }
            else
            {
                // These run on every frame of the active phase. SetActive(true) on an already
                // active object has no effect.
                Trails.SetActive(true);
                light.SetActive(true);
                Core.SetActive(true);
                DistortCore.SetActive(true);
                FadeOut.SetActive(true);
                PostEffect.SetActive(true);
                PostEffect_1.SetActive(true);
                // From 1.58 to 2.58 s the collider stays on. After that it pulses, and the 1.8
                // rate makes each off or on half last about 0.56 s.
                if (timecc < 2.58f)
                {
                    pengzhuang.GetComponent<SphereCollider>().enabled = true;
                }
                else
                {
                    pengzhuangtime += Time.deltaTime * 1.8f;
                    if (pengzhuangtime >= 0 && pengzhuangtime < 1)
                    {
                        pengzhuang.GetComponent<SphereCollider>().enabled = false;
                    }
                    else if (pengzhuangtime >= 1 && pengzhuangtime < 2)
                    {
                        pengzhuang.GetComponent<SphereCollider>().enabled = true;
                    }
                    else
                    {
                        pengzhuangtime = 0;
                    }
                }

            }

            // On the first frame after growth, starts the camera shake and captures renpos once.
            if (!zhendongpd)
            {
                zhendongpd = true;
                Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.8f, 6);
                renpos = target.position + new Vector3(0, 1.8f, 0);
            }
            // Eases toward renpos by speed × deltaTime per frame. This also runs during the
            // wind-down.
            this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, renpos, Time.deltaTime * speed);
        }

        if (timecc > time)
        {
            Destroy(this.gameObject);
        }
    }

    void OnTriggerStay(Collider other)
    {
        // The pull starts at 1.8 s, after the collider is enabled at 1.58 s, and ends when the
        // wind-down begins.
        if (timecc < time - 2 && timecc > 1.8)
        {
            if (other.gameObject.GetComponent<PersonAnimation_nan1>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position , Time.deltaTime * 1.38f);
            }
        }
    }
}
