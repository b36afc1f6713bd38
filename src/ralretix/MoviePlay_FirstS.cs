/*
 * Plays an intro movie on the first screen, or skips it and reveals the scene. Awake decides only
 * on the first entry whether the movie is allowed, and stores that in a static flag that later
 * entries reuse. When the movie is allowed, the player's ReadyToPlay event starts a delayed
 * fade-in and playback, and FinishedPlaying fades it out and calls
 * UI_FirstScene.ShowDownFromCloud. When it is not allowed, NotShowMovie runs 0.1 s after Awake
 * instead. Update keeps a static idle timer that mouse movement resets, and isMoviePlaying is
 * static so other code can read the playback state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using RenderHeads.Media.AVProVideo;
using UnityEngine.UI;
using DG.Tweening;
using System;

namespace ralretix
{
    public partial class MoviePlay_FirstS : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; the last instance to wake wins.
        /// </summary>
        public static MoviePlay_FirstS Instance { get; private set; }

        public MediaPlayer _mediaPlayer;
        public DisplayUGUI _mediaImg;
        Vector3 lastMousePosition;

        void Awake()
        {
            Instance = this;

            if (UI_FirstScene.isFirstTimeEnter)
            {
                // Only evaluated on the first entry; on later entries the value decided before is
                // kept.
                allowDisplayMovie = !DataMgr.DontDisplayMoviePlayByTxt();
            }
            if (allowDisplayMovie)
            {
                _mediaPlayer.gameObject.SetActive(true);
                _mediaImg.gameObject.SetActive(true);
            }
            else
            {
                // Runs NotShowMovie 0.1 s later instead of now, so the scene's other objects have
                // already gone through Awake and Start.
                Invoke("NotShowMovie", 0.1f);
            }
        }

        /// <summary>
        /// Static, so the decision made on the first entry survives later loads of this component.
        /// </summary>
        static bool allowDisplayMovie;
        //AVProVideo
        void OnEnable()
        {
            // Awake runs before OnEnable on the same object, so the flag is already decided here.
            // The listener is added and removed under the same flag, which only Awake changes, so
            // the pair stays balanced.
            if (allowDisplayMovie)
            {
                _mediaPlayer.Events.AddListener(OnVideoEvent);
            }
        }

        void OnDisable()
        {
            if (allowDisplayMovie)
            {
                _mediaPlayer.Events.RemoveListener(OnVideoEvent);
            }
        }

        void Start()
        {
            // Starts fully transparent, and ShowMovie fades it in later. It only blocks clicks on
            // the first entry.
            _mediaImg.color = new Color(0, 0, 0, 0);
            _mediaImg.enabled = true;

            _mediaImg.raycastTarget = UI_FirstScene.isFirstTimeEnter;
        }



        public static float timeHasNoInput;
        public static bool isMoviePlaying;
        void Update()
        {
            if (!allowDisplayMovie)
            {
                return;
            }

            // Any mouse movement resets the idle timer. For example, after 3 s without movement,
            // timeHasNoInput is about 3.
            if (lastMousePosition != Input.mousePosition)
            {
                timeHasNoInput = 0;
                lastMousePosition = Input.mousePosition;
            }

            timeHasNoInput += Time.deltaTime;
        }

        //no movie
        public void NotShowMovie()
        {
            isMoviePlaying = false;
            _mediaImg.raycastTarget = false;
            _mediaImg.color = new Color(0, 0, 0, 0);

            UI_FirstScene.Instance.ShowDownFromCloud();

            Cursor.visible = true;

            // Fades the black cover out over 0.5 s and destroys it once the fade completes.
            UI_FirstScene.Instance.imgFrontBlack.DOFade(0, .5f).OnComplete(() =>
            {
                print("DOFade complete.");
                Destroy(UI_FirstScene.Instance.imgFrontBlack.gameObject);
            });
        }

        //movie
        public void ShowMovie(bool show)
        {
            isMoviePlaying = show;
            if (show)
            {
                _mediaImg.raycastTarget = true;
                // Fades from transparent black to opaque white over 1 s. If playback throws, the
                // tween is killed so the image stays hidden and stops catching clicks.
                _mediaImg.DOColor(new Color(1, 1, 1, 1), 1);
                try
                {
                    _mediaPlayer.Control.Rewind();
                    _mediaPlayer.Control.Play();
                }
                catch (Exception e)
                {
                    _mediaImg.DOKill();
                    _mediaImg.raycastTarget = false;
                    Debug.LogError("===+++" + e.Message);
                }
                Cursor.visible = false;
            }
            else
            {
                // Clicks stay blocked until the 1 s fade-out ends.
                _mediaImg.DOColor(new Color(0, 0, 0, 0), 1).OnComplete(() =>
                {
                    _mediaImg.raycastTarget = false;
                });
                try
                {
                    _mediaPlayer.Control.Stop();
                }
                catch (Exception e)
                {
                    _mediaImg.raycastTarget = false;
                    Debug.LogError("===+++" + e.Message);

                    // Stop is tried once more here, not through ShowMovie(false), which would recurse
                    // for as long as Stop throws.
                    try
                    {
                        _mediaPlayer.Control.Stop();
                    }
                    catch (Exception e2)
                    {
                        Debug.LogError("===+++" + e2.Message);
                    }
                    // After a failed Stop, the scene is still revealed.
                    UI_FirstScene.Instance.ShowDownFromCloud();
                }
                Cursor.visible = true;
            }
        }


        public void OnVideoEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
        {
            switch (et)
            {
                case MediaPlayerEvent.EventType.ReadyToPlay:
                    print("======================ReadyToPlay");
                    if (UI_FirstScene.isFirstTimeEnter)
                    {
                        // Only on the first entry: the black cover fades out over 0.3 s after a 1
                        // s delay, while DelayShowMovie starts playback three frames from now.
                        UI_FirstScene.Instance.imgFrontBlack.DOFade(0, .3f).SetDelay(1);
                        StartCoroutine(DelayShowMovie());
                    }
                    break;

                case MediaPlayerEvent.EventType.Started:
                    break;

                case MediaPlayerEvent.EventType.FirstFrameReady:
                    break;

                case MediaPlayerEvent.EventType.FinishedPlaying:
                    print("*********************FinishedPlaying");
                    // Fades the movie out, reveals the scene and restarts the idle count from
                    // zero.
                    ShowMovie(false);
                    UI_FirstScene.Instance.ShowDownFromCloud();
                    timeHasNoInput = 0;
                    break;

            }
        }

        /// <summary>
        /// Waits three frames before calling ShowMovie(true).
        /// </summary>
        IEnumerator DelayShowMovie()
        {
            yield return null;
            yield return null;
            yield return null;
            ShowMovie(true);
        }
    }
}
