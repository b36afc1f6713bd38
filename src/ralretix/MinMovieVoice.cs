/*
 * Mutes the AudioSource on this object once one exists, then stops checking.
 */
using UnityEngine;

namespace ralretix
{
    public class MinMovieVoice : MonoBehaviour
    {

        void Update()
        {
            AudioSource asr = this.GetComponent<AudioSource>();
            if (asr)
            {
                asr.volume = 0;
                // Disabling the component stops Update, so muting happens only once; until the
                // source appears it checks every frame.
                this.enabled = false;
            }
        }
    }
}
