/*
 * Shows either a movie or a still picture for a chosen item in one panel. ShowMovie(id, name)
 * first stops and closes any open video. With an empty name it opens moviePathFolder + id + ".mp4"
 * from StreamingAssets after 0.5 s; with a name it loads a sprite from Resources instead. The
 * video image only fades in when the player reports Started, and disabling the component stops the
 * video again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenderHeads.Media.AVProVideo;
using DG.Tweening;

namespace ralretix
{
    public class MoviePlay_Standard : MonoBehaviour
    {
        public MediaPlayer _mediaPlayer;
        public DisplayUGUI _mediaImg;

        [Header("StreamingAssets")]
        public string moviePathFolder;     

        [Header("Resources:empty if not used")]
        public string IconPathFolder="rune/";
        public Image imgBig;
        int objId;
        private void Start()
        {
            _mediaImg.color = Color.black;
            _mediaPlayer.Events.AddListener(OnVideoEvent);
        }


        void OnDisable()
        {
            // Skips the stop when the player object has already been destroyed.
            if (_mediaPlayer)
            {
                ShowMovie(false);
            }
        }

        void ShowMovie(bool show)
        {
            // Kills any running fade first, so an older tween cannot overwrite the color set
            // below.
            _mediaImg.DOKill();

            if (show)
            {
                _mediaImg.color = Color.black;
                _mediaImg.DOColor(new Color(1, 1, 1, 1), 0.4f);
            }
            else
            {
                _mediaImg.color = new Color(0, 0, 0, 0);
                _mediaPlayer.Control.Stop();
                _mediaPlayer.Control.CloseVideo();
            }
        }

        Coroutine coroutine;
        string iconName_EmptyForMovie;
        public void ShowMovie(int id, string iconName_EmptyForMovie)
        {
            this.iconName_EmptyForMovie = iconName_EmptyForMovie;
            objId = id;

            // Stops and closes the current video before anything else, so a picture never shows
            // over an old movie.
            ShowMovie(false);

            // Cancels a pending delayed open, so quickly choosing several items only opens the
            // last one's movie.
            if (coroutine!=null)
            {
                StopCoroutine(coroutine);
            }
            if (iconName_EmptyForMovie == string.Empty)
            {
                imgBig.gameObject.SetActive(false);
                coroutine = StartCoroutine(DelayShowMovie(id));
            }
            else
            {
                //读取图
                if (id!=-1)
                {
                    // For example, IconPathFolder "rune/" and name "fire" load the Resources path
                    // "rune/fire". An id of -1 hides the picture instead.
                    string iconPath = IconPathFolder + iconName_EmptyForMovie;

                    imgBig.sprite = Resources.Load<Sprite>(iconPath);
                    imgBig.SetNativeSize();

                    imgBig.gameObject.SetActive(true);
                }
                else
                {
                    imgBig.gameObject.SetActive(false);
                }
            }
        }

        IEnumerator DelayShowMovie(int id)
        {
            // The 0.5 s wait lets a newer selection cancel this one before the file is opened. For
            // example, moviePathFolder "m/" and id 7 open "m/7.mp4".
            yield return new WaitForSeconds(0.5f);

            string spath = moviePathFolder+ id + ".mp4";

            _mediaPlayer.OpenVideoFromFile(MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder, spath);      
        }


        //only used:
        //  Started
        public void OnVideoEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
        {
            switch (et)
            {
                case MediaPlayerEvent.EventType.ReadyToPlay:

                    break;

                case MediaPlayerEvent.EventType.Started:
                    // Only fades in for movie selections; a picture selection leaves the video
                    // image hidden.
                    if (iconName_EmptyForMovie == string.Empty)
                    {
                        try
                        {
                            ShowMovie(true);
                        }
                        catch (System.Exception e)
                        {
                            Debug.LogError("------+++++++" + e.Message);
                        }
                    }
                    break;

                case MediaPlayerEvent.EventType.FirstFrameReady:
                    break;

                case MediaPlayerEvent.EventType.FinishedPlaying:
                    break;

            }
        }

       
    }
}
