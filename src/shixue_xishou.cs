/*
 * Runs a timed pull field that drags listed enemy types toward its center, then removes itself.
 * Start picks a lifetime from zhuangtai.shixue_yunshi. Update advances timecc and pulses the
 * pengzhuang sphere collider during the active phase. It winds the effects down in the last two
 * seconds and destroys the object once timecc passes time. OnTriggerStay does the pulling and
 * stops when the wind-down begins, so one timer drives both.
 */
using UnityEngine;

public class shixue_xishou : MonoBehaviour
{
    float timecc;
    public GameObject pengzhuang;
    public GameObject Trails;
    public GameObject light;
    public GameObject Core;
    public GameObject DistortCore;
    public GameObject Portal;
    public GameObject DistortSwirl;
    public GameObject Audio;
    /// <summary>
    /// Cycle timer for the collider pulse: from 0 to 1 the collider is off, from 1 to 2 it is on,
    /// then the timer resets.
    /// </summary>
    float pengzhuangtime;
    /// <summary>
    /// Lifetime in seconds. Start overrides the inspector value only for shixue_yunshi values 1 to
    /// 5.
    /// </summary>
    public float time = 10f;
	// Use this for initialization
	void Start () {
		// Higher levels give a longer life, from 7 to 9 seconds in half-second steps. For example,
		// level 3 sets 8, so pulling stops at 6 s and the object is destroyed just after 8 s.
		if(zhuangtai.shixue_yunshi == 1)
        {
            time = 7f;
        }
        else if (zhuangtai.shixue_yunshi == 2)
        {
            time = 7.5f;
        }
        else if (zhuangtai.shixue_yunshi == 3)
        {
            time = 8f;
        }
        else if (zhuangtai.shixue_yunshi == 4)
        {
            time = 8.5f;
        }
        else if (zhuangtai.shixue_yunshi == 5)
        {
            time = 9f;
        }
    }
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc > time-2)
        {
            // Trails still playing marks the first wind-down frame, so the stops and the audio
            // shutoff happen only once.
            if (Trails.GetComponent<ParticleSystem>().isPlaying)
            {
                Trails.GetComponent<ParticleSystem>().Stop();
                Core.GetComponent<ParticleSystem>().Stop();
                DistortCore.GetComponent<ParticleSystem>().Stop();
                Portal.GetComponent<ParticleSystem>().Stop(true);
                DistortSwirl.GetComponent<ParticleSystem>().Stop();
                Audio.SetActive(false);
            }
            // Eases the intensity toward zero each frame. At a deltaTime of 0.02, it loses 16% of
            // what remains per frame.
            light.GetComponent<Light>().intensity = Mathf.Lerp(light.GetComponent<Light>().intensity, 0f, Time.deltaTime * 8f);
            // Keeps the collider object off for every remaining frame. Pulling is also ended
            // separately by the guard in OnTriggerStay.
            pengzhuang.SetActive(false);
        }
        else
        {
            // Collider pulse: one second off, then one second on. The frame that passes 2 only
            // resets the timer and leaves the collider as it was.
            pengzhuangtime += Time.deltaTime * 1f;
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

        // Checked after the phase logic, so the destroy happens on the first frame timecc exceeds
        // time, about two seconds after the wind-down began.
        if (timecc > time)
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Called for each collider inside the trigger. The checks are independent ifs, so an object
    /// carrying two listed components is moved once per match.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        // Same threshold as the wind-down branch, so pulling ends exactly when the effects start
        // to fade.
        if (timecc < time - 2)
        {
            // Lerp moves the target a fraction of the remaining distance per call. A factor of 2
            // at deltaTime 0.02 closes 4% of the gap, so the pull slows as the target nears the
            // center.
            if (other.gameObject.GetComponent<XlxCaozuo>())
            {

                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);

            }
            if (other.gameObject.GetComponent<ZlxCaozuo>())
            {

                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);

            }
            if (other.gameObject.GetComponent<GarrovelCaozuo>())
            {
                // Smaller factors give a weaker pull: 1 is half the rate of 2, and 0.8 or 0.5 are
                // weaker still.
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 1f);
            }
            if (other.gameObject.GetComponent<TaldenixCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);
            }
            if (other.gameObject.GetComponent<BTaldenixCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .8f);
            }
            if (other.gameObject.GetComponent<GouCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);
            }
            if (other.gameObject.GetComponent<BGouCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 1f);
            }
            if (other.gameObject.GetComponent<BianfuCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);
            }
            if (other.gameObject.GetComponent<NvyaoCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);
            }
            if (other.gameObject.GetComponent<TorveroCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .8f);
            }
            if (other.gameObject.GetComponent<HfCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .5f);
            }
            if (other.gameObject.GetComponent<FlCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * 2f);
            }
            if (other.gameObject.GetComponent<ShixueCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .5f);
            }
            if (other.gameObject.GetComponent<FjCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .5f);
            }
            if (other.gameObject.GetComponent<TufuCaozuo>())
            {
                other.gameObject.transform.position = Vector3.Lerp(other.gameObject.transform.position, this.gameObject.transform.position, Time.deltaTime * .5f);
            }
        }
    }
}
