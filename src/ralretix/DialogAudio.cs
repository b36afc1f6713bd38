using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// One dialogue line of a dialogue mod with its voice clip.
    /// </summary>
    public class DialogAudio
    {
        public string txt;
        public AudioClip audioClip;
    }
}
