/*
 * Persistent sound player for UI feedback. The first instance survives scene loads and any later
 * duplicate destroys itself, so callers reach the survivor through Instance.
 */
using UnityEngine;

namespace ralretix
{
    public class SoundMgr : MonoBehaviour
    {
        public static SoundMgr Instance { get; private set; }
        AudioSource _audioSource;
        public AudioClip acUpDown;
        public AudioClip acClick;

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(this.gameObject);
            }
            else
            {
                Destroy(this.gameObject);
            }
        }

        // Use this for initialization
        void Start()
        {
            // The source is fetched in Start, so calling a play method before Start has run finds
            // no source.
            this._audioSource = this.GetComponent<AudioSource>();
        }

        public void PLay_AB()
        {
            this._audioSource.time = 0.4f;

            this._audioSource.clip = acClick;
            this._audioSource.Play();
        }

        public void Play_UpDown()
        {
            this._audioSource.time = 0.4f;

            this._audioSource.clip = acUpDown;
            this._audioSource.Play();
        }
    }
}
