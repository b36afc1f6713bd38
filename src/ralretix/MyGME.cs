/*
 * Starts voice chat through TencentMobileGaming once the network reports more than one player. It
 * drives the LoginViewController, EnterRoomViewController and AVChatViewController instances to
 * log in with a random user id, open real-time voice, and join a room named after the game room's
 * address and port. When the chat view appears, saved settings from UI_SettingChat are applied a
 * few frames later. Mic, speaker, volume and voice changes are ignored before that point and after
 * QuitRoom.
 */
using UnityEngine;
using System.Collections;
using TencentMobileGaming;

namespace ralretix {
    public class MyGME : MonoBehaviour
    {
        public static MyGME Instance { get; private set; }
        public Camera camJustLookGME;

        private bool readyToShowMic;

        private void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            // Assigning replaces any handler stored there before.
            NetMgr.Instance.Act_OnCheckGamerCount = OnCheckGamerCount;
        }

        void OnCheckGamerCount(int count)
        {
            // Voice chat starts only with at least two players. Each check above 1 starts another
            // join sequence.
            if (count > 1)
            {
                StartCoroutine(ActiveGME());
            }
        }

        /// <summary>
        /// One frame passes between login, voice start and room join. Unity's integer Random.Range
        /// excludes its upper bound, so user ids run from 10001 to 99998.
        /// </summary>
        IEnumerator ActiveGME()
        {
            yield return null;
            Init(Random.Range(10001, 99999) + string.Empty);
            yield return null;
            ClickRealTimeVoice();
            yield return null;
            string chatRoomName = NetMgr.roomIp + "_" + NetMgr.roomPort;
            EnterRoom(chatRoomName);
        }

        public void Init(string userId)
        {
            LoginViewController.Instance.inputUserId.text = userId;
            LoginViewController.Instance.OnClickLogin();
        }

        public void ClickRealTimeVoice()
        {
            LoginViewController.Instance.OnClickRealTimeVoice();
        }

        public void EnterRoom(string roomId)
        {
            EnterRoomViewController.Instance.inputRoomId.text = roomId;
            EnterRoomViewController.Instance.OnClickJoinRoomBtn();
        }

        public void EnableMic(bool enable)
        {
            if (readyToShowMic) {
                AVChatViewController.Instance.micToggle.isOn = enable;
            }
        }

        public void EnableSpeaker(bool enable)
        {
            if (readyToShowMic) {
                AVChatViewController.Instance.speakerToggle.isOn = enable;
            }
        }

        public void SetVolumeMic(float value) {
            if (readyToShowMic) {
                AVChatViewController.Instance.micVolScrollBar.value = value;
            }
        }

        public void SetVolumeSpeaker(float value) {
            if (readyToShowMic) {
                AVChatViewController.Instance.speakerVolScrollBar.value = value;
            }
        }

        public void SetChangeVoice(int index) {
            if (readyToShowMic)
            {
                // The karaoke dropdown is reset to its first entry, then the voice type is set
                // directly on the audio effect controller.
                AVChatViewController.Instance.keraokeDropdown.value = 0;
                ITMGContext.GetInstance().GetAudioEffectCtrl().SetVoiceType(index);
            }
        }

        public void QuitRoom()
        {
            if (readyToShowMic) {
                // Clearing the flag first makes later setters do nothing until the chat view
                // appears again.
                readyToShowMic = false;
                AVChatViewController.Instance.OnClickQuitRoomBtn();
            }
        }

        public void OnChatViewAppear()
        {
            readyToShowMic = true;
            StartCoroutine(DoSTH());
        }

        /// <summary>
        /// Waits three frames before applying saved settings. Volumes are divided by 200, so a
        /// saved 100 becomes 0.5.
        /// </summary>
        IEnumerator DoSTH()
        {
            yield return null;
            yield return null;
            yield return null;
            SetChangeVoice(UI_SettingChat.IndexChangeVoice);
            SetVolumeMic(UI_SettingChat.VolumeMic/200f);
            SetVolumeSpeaker(UI_SettingChat.VolumeSpeaker/200f);
            EnableMic(UI_SettingChat.EnableMic);
            EnableSpeaker(UI_SettingChat.EnableSpeaker);
        }
    }
}
