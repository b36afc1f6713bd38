// Stand-in for the GME demo scene's view scripts (the studio gave each a static Instance): login, enter-room and voice-chat views that drive the GME context.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TencentMobileGaming
{
    // A demo view: it makes the controls its scene would have given it.
    public abstract class DemoView : MonoBehaviour
    {
        bool built;

        internal abstract void Build();

        protected void Awake() { EnsureBuilt(); }

        internal void EnsureBuilt()
        {
            if (built) return;
            built = true;
            Build();
        }

        // A view the scene lacks is made on first use.
        internal static T Make<T>(string name, bool active) where T : DemoView
        {
            var go = new GameObject(name);
            go.SetActive(active);
            var view = go.AddComponent<T>();
            view.EnsureBuilt();
            return view;
        }

        protected T Control<T>(string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(transform, false);
            return go.AddComponent<T>();
        }
    }

    public class LoginViewController : DemoView
    {
        static LoginViewController instance;
        public static LoginViewController Instance => instance != null ? instance : (instance = DemoView.Make<LoginViewController>("LoginView", true));

        public string appId = "";
        public InputField inputUserId;

        internal override void Build()
        {
            instance = this;
            if (inputUserId == null) inputUserId = Control<InputField>("UserId");
        }

        public void OnClickLogin() { ITMGContext.GetInstance().Init(appId, inputUserId.text); }

        // Real-time voice: on to the enter-room view once signed in.
        public void OnClickRealTimeVoice()
        {
            if (ITMGContext.GetInstance().OpenId.Length == 0) return;
            gameObject.SetActive(false);
            EnterRoomViewController.Instance.gameObject.SetActive(true);
        }
    }

    public class EnterRoomViewController : DemoView
    {
        static EnterRoomViewController instance;
        public static EnterRoomViewController Instance => instance != null ? instance : (instance = DemoView.Make<EnterRoomViewController>("EnterRoomView", false));

        public InputField inputRoomId;

        internal override void Build()
        {
            instance = this;
            if (inputRoomId == null) inputRoomId = Control<InputField>("RoomId");
            ITMGContext.GetInstance().OnEnterRoomCompleteEvent += OnEnterRoomComplete;
        }

        void OnDestroy() { ITMGContext.GetInstance().OnEnterRoomCompleteEvent -= OnEnterRoomComplete; }

        public void OnClickJoinRoomBtn() { ITMGContext.GetInstance().EnterRoom(inputRoomId.text); }

        void OnEnterRoomComplete(int result, string errInfo)
        {
            if (this == null || result != 0) return;
            gameObject.SetActive(false);
            AVChatViewController.Instance.gameObject.SetActive(true);
        }
    }

    public class AVChatViewController : DemoView
    {
        static AVChatViewController instance;
        public static AVChatViewController Instance => instance != null ? instance : (instance = DemoView.Make<AVChatViewController>("AVChatView", false));

        public Toggle micToggle;
        public Toggle speakerToggle;
        // The volume bars: a value from 0 to 1.
        public Slider micVolScrollBar;
        public Slider speakerVolScrollBar;
        public Dropdown keraokeDropdown;

        internal override void Build()
        {
            instance = this;
            if (micToggle == null) micToggle = Control<Toggle>("Mic");
            if (speakerToggle == null) speakerToggle = Control<Toggle>("Speaker");
            if (micVolScrollBar == null) micVolScrollBar = Control<Slider>("MicVolume");
            if (speakerVolScrollBar == null) speakerVolScrollBar = Control<Slider>("SpeakerVolume");
            if (keraokeDropdown == null) keraokeDropdown = Control<Dropdown>("Karaoke");
            ITMGContext.GetInstance().OnExitRoomCompleteEvent += OnExitRoomComplete;
        }

        void OnDestroy() { ITMGContext.GetInstance().OnExitRoomCompleteEvent -= OnExitRoomComplete; }

        // The shown chat view tells the scene's scripts (those with an OnChatViewAppear method).
        void OnEnable()
        {
            if (!ITMGContext.GetInstance().IsRoomEntered()) return;
            var told = new HashSet<GameObject>();
            foreach (var b in FindObjectsOfType<MonoBehaviour>())
                if (b.gameObject != gameObject && told.Add(b.gameObject))
                    b.gameObject.SendMessage("OnChatViewAppear", SendMessageOptions.DontRequireReceiver);
        }

        public void OnClickQuitRoomBtn() { ITMGContext.GetInstance().ExitRoom(); }

        void OnExitRoomComplete()
        {
            if (this == null) return;
            gameObject.SetActive(false);
            EnterRoomViewController.Instance.gameObject.SetActive(true);
        }
    }
}
