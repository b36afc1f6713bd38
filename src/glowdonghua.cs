/*
 * Pulses the _MKGlowTexStrength material float on a two-second cycle. It eases toward 0.3 in the
 * first second and toward 0.1 in the second, each frame closing ten times Time.deltaTime of the
 * gap.
 */
using UnityEngine;

public class glowdonghua : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        this.timecc += Time.deltaTime;
        if (this.timecc >= 0f && this.timecc < 1f)
        {
            base.GetComponent<Renderer>().material.SetFloat("_MKGlowTexStrength", Mathf.Lerp(base.GetComponent<Renderer>().material.GetFloat("_MKGlowTexStrength"), 0.3f, Time.deltaTime * 10f));
        }
        else if (this.timecc >= 1f && this.timecc < 2f)
        {
            base.GetComponent<Renderer>().material.SetFloat("_MKGlowTexStrength", Mathf.Lerp(base.GetComponent<Renderer>().material.GetFloat("_MKGlowTexStrength"), 0.1f, Time.deltaTime * 10f));
        }
        else if (this.timecc >= 2f)
        {
            // Resetting at 2 restarts the cycle; the frame that resets leaves the value unchanged.
            this.timecc = 0f;
        }
    }

    private float timecc;
}
