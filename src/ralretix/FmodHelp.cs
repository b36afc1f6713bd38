using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Voice of dialogue lines. PlayDialog(talkId, line) plays line (counted from 1) of dialogue
    /// talkId from the dressed dialogue mod (DialogForMirovio.dicIdAudio) at the dialogue volume
    /// of the settings, stopping the line before; Stop ends it. Lines without a clip stay
    /// silent.
    /// </summary>
    public class FmodHelp
    {
        static AudioSource source;

        public static void PlayDialog(int talkId, int line)
        {
            Stop();
            var dic = DialogForMirovio.dicIdAudio;
            if (dic == null || !dic.ContainsKey(talkId) || line < 1 || line > dic[talkId].Count)
            {
                return;
            }
            AudioClip clip = dic[talkId][line - 1].audioClip;
            if (clip == null)
            {
                return;
            }
            if (source == null)
            {
                GameObject go = new GameObject("FmodHelp_dialog");
                Object.DontDestroyOnLoad(go);
                source = go.AddComponent<AudioSource>();
            }
            source.clip = clip;
            source.volume = UI_SettingDetail.DialogVolume;
            source.Play();
        }

        public static void Stop()
        {
            if (source != null)
            {
                source.Stop();
            }
        }
    }
}
