/*
 * Holds an Inspector-assigned array of audio clips for other components to read.
 */
using UnityEngine;

namespace ralretix
{
    public class AudioContainer : MonoBehaviour
    {
        public AudioClip[] audioClips;
    }
}
