// Stand-in for AVPro Video: MediaPlayer plays a placeholder video of fixed length and raises its events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    /// <summary>
    /// Only None exists here, so no event ever carries an error code; AVPro Video's ErrorCode also
    /// has values for failed loading and decoding.
    /// </summary>
    public enum ErrorCode { None }

    /// <summary>The player's event: listeners get (player, event type, error code).</summary>
    public class MediaPlayerEvent
    {
        /// <summary>
        /// Only these four event types are raised here; AVPro Video's EventType also has others,
        /// such as MetaDataReady, Closing and Error.
        /// </summary>
        public enum EventType { ReadyToPlay, Started, FirstFrameReady, FinishedPlaying }

        List<Action<MediaPlayer, EventType, ErrorCode>> listeners = new List<Action<MediaPlayer, EventType, ErrorCode>>();

        public void AddListener(Action<MediaPlayer, EventType, ErrorCode> call) { listeners.Add(call); }
        public void RemoveListener(Action<MediaPlayer, EventType, ErrorCode> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke(MediaPlayer mp, EventType et, ErrorCode errorCode)
        {
            foreach (var l in listeners.ToArray()) l(mp, et, errorCode);
        }
    }

    public interface IMediaControl
    {
        void Play();
        void Stop();
        void Rewind();
        void CloseVideo();
        bool IsPlaying();
    }

    /// <summary>
    /// Plays a placeholder: whatever file is opened (no file is read), it is a video of
    /// <see cref="PlaceholderLength"/> seconds. Opening raises ReadyToPlay on the
    /// next Update; playing raises Started and FirstFrameReady, then FinishedPlaying at the end
    /// (or loops with m_Loop). Time runs unscaled.
    /// </summary>
    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation { AbsolutePathOrURL, RelativeToProjectFolder, RelativeToStreamingAssetsFolder, RelativeToDataFolder, RelativeToPersistentDataFolder }

        /// <summary>Stand-in only: the length of every video, in seconds.</summary>
        public static float PlaceholderLength = 3f;

        public FileLocation m_VideoLocation = FileLocation.RelativeToStreamingAssetsFolder;
        public string m_VideoPath;
        public bool m_AutoOpen = true;
        public bool m_AutoStart = true;
        public bool m_Loop;

        MediaPlayerEvent events = new MediaPlayerEvent();
        PlaceholderControl control;

        bool opened;
        bool readySent;
        bool playing;
        bool startedSent;
        bool firstFrameSent;
        bool finished;
        float time;

        public MediaPlayer()
        {
            control = new PlaceholderControl(this);
        }

        public MediaPlayerEvent Events
        {
            get { return events; }
        }

        public IMediaControl Control
        {
            get { return control; }
        }

        /// <summary>Stand-in only: the full path of the video last opened.</summary>
        public string VideoFullPath { get; private set; }

        void Start()
        {
            if (m_AutoOpen && !opened && !string.IsNullOrEmpty(m_VideoPath))
                OpenVideoFromFile(m_VideoLocation, m_VideoPath, m_AutoStart);
        }

        /// <summary>
        /// This always returns true and opens the placeholder for any path, even an empty or
        /// missing one; AVPro Video tries to load the media and reports a failed load through the
        /// Error event.
        /// </summary>
        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            m_VideoLocation = location;
            m_VideoPath = path;
            switch (location)
            {
                case FileLocation.RelativeToStreamingAssetsFolder: VideoFullPath = System.IO.Path.Combine(Application.streamingAssetsPath, path); break;
                case FileLocation.RelativeToDataFolder: VideoFullPath = System.IO.Path.Combine(Application.dataPath, path); break;
                case FileLocation.RelativeToPersistentDataFolder: VideoFullPath = System.IO.Path.Combine(Application.persistentDataPath, path); break;
                case FileLocation.RelativeToProjectFolder: VideoFullPath = System.IO.Path.Combine(Application.dataPath, "..", path); break;
                default: VideoFullPath = path; break;
            }
            opened = true;
            readySent = false;
            playing = autoPlay;
            startedSent = false;
            firstFrameSent = false;
            finished = false;
            time = 0f;
            return true;
        }

        void Update()
        {
            if (!opened) return;
            if (!readySent)
            {
                readySent = true;
                events.Invoke(this, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
                if (!opened) return;
            }
            if (!playing) return;
            if (!startedSent)
            {
                startedSent = true;
                events.Invoke(this, MediaPlayerEvent.EventType.Started, ErrorCode.None);
                if (!playing) return;
            }
            else
            {
                time += Time.unscaledDeltaTime;
            }
            if (!firstFrameSent)
            {
                firstFrameSent = true;
                events.Invoke(this, MediaPlayerEvent.EventType.FirstFrameReady, ErrorCode.None);
                if (!playing) return;
            }
            if (time >= PlaceholderLength)
            {
                if (m_Loop)
                {
                    time -= PlaceholderLength;
                    return;
                }
                time = PlaceholderLength;
                playing = false;
                finished = true;
                events.Invoke(this, MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
            }
        }

        internal override void OnCloned(Component original, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
        {
            base.OnCloned(original, map);
            events = new MediaPlayerEvent();
            control = new PlaceholderControl(this);
        }

        class PlaceholderControl : IMediaControl
        {
            readonly MediaPlayer mp;

            internal PlaceholderControl(MediaPlayer mp) { this.mp = mp; }

            public void Play()
            {
                if (!mp.opened || mp.playing) return;
                if (mp.finished) { mp.finished = false; mp.time = 0f; }
                mp.playing = true;
                mp.startedSent = false;
            }

            public void Stop() { mp.playing = false; }

            public void Rewind()
            {
                mp.time = 0f;
                mp.finished = false;
            }

            public void CloseVideo()
            {
                mp.opened = false;
                mp.playing = false;
                mp.time = 0f;
            }

            public bool IsPlaying() { return mp.opened && mp.playing; }
        }
    }
}
