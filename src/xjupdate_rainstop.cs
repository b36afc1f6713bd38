/*
 * Stops two rain particle effects and caps the rain audio volume at 0.218 while fj stays in this
 * trigger. Leaving restarts the particles at once. Update also restarts them after 0.58 s without
 * a stay call, and fades the volume back up.
 */
using UnityEngine;

public class xjupdate_rainstop : MonoBehaviour
{
    //雨天停止的机关，制作血城雨声
    public GameObject rain_effect;//主角雨天特效
    public GameObject rain_effect_meimei;//妹妹雨天特效
    public GameObject rain_muisc;//下雨声音
    /// <summary>
    /// Reset on every stay call, so it measures time since fj was last seen inside.
    /// </summary>
    private float timecc;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;
        if (timecc>0.58f)
        {
            timecc = 0;
            if (rain_effect.GetComponent<ParticleSystem>().isPlaying == false)
            {
                rain_effect.GetComponent<ParticleSystem>().Play();
            }
            if (rain_effect_meimei.GetComponent<ParticleSystem>().isPlaying == false)
            {
                rain_effect_meimei.GetComponent<ParticleSystem>().Play();
            }
        }
        // Rises by 0.5 per second toward 0.418; from the 0.218 cap this takes about 0.4 s.
        if (rain_muisc.GetComponent<AudioSource>().volume < 0.418f)
        { rain_muisc.GetComponent<AudioSource>().volume += Time.deltaTime*0.5f; }

    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")//男主
        {
            timecc = 0;
            if (rain_effect.GetComponent<ParticleSystem>().isPlaying == true)
            {
                rain_effect.GetComponent<ParticleSystem>().Stop();
            }
            if (rain_effect_meimei.GetComponent<ParticleSystem>().isPlaying == true)
            {
                rain_effect_meimei.GetComponent<ParticleSystem>().Stop();
            }
            // Only lowers the volume, never raises it.
            if (rain_muisc.GetComponent<AudioSource>().volume > 0.218f)
            { rain_muisc.GetComponent<AudioSource>().volume = 0.218f; }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")//男主
        {
            if (rain_effect.GetComponent<ParticleSystem>().isPlaying == false)
            {
                rain_effect.GetComponent<ParticleSystem>().Play();
            }
            if (rain_effect_meimei.GetComponent<ParticleSystem>().isPlaying == false)
            {
                rain_effect_meimei.GetComponent<ParticleSystem>().Play();
            }

        }
    }
}
