// Stand-in for Tencent GME (TencentMobileGaming): the context keeps the signed-in user and the voice room, and answers entering and leaving a room through its callbacks on the next frame; no sound is captured or sent.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TencentMobileGaming
{
    public delegate void QAVRecordFileCompleteCallback(int code, string filepath);
    public delegate void QAVEnterRoomComplete(int result, string errInfo);
    public delegate void QAVExitRoomComplete();

    public class ITMGContext
    {
        static ITMGContext instance;
        readonly Queue<Action> pending = new Queue<Action>();
        readonly ITMGPTT ptt = new ITMGPTT();
        readonly ITMGAudioEffectCtrl effects = new ITMGAudioEffectCtrl();

        static ITMGContext()
        {
            PlayerLoop.AddUpdateSystem(() => instance?.Poll());
            PlayerLoop.AddResetSystem(() => instance = null);
        }

        public static ITMGContext GetInstance() => instance ?? (instance = new ITMGContext());

        public event QAVEnterRoomComplete OnEnterRoomCompleteEvent;
        public event QAVExitRoomComplete OnExitRoomCompleteEvent;

        // The signed-in user ("" before Init) and the room entered ("" when in none).
        public string OpenId { get; private set; } = "";
        public string RoomId { get; private set; } = "";
        public bool IsRoomEntered() => RoomId.Length > 0;

        public int Init(string appId, string openId)
        {
            if (string.IsNullOrEmpty(openId)) return 1;
            OpenId = openId;
            return 0;
        }

        public int EnterRoom(string roomId)
        {
            if (OpenId.Length == 0 || string.IsNullOrEmpty(roomId)) return 1;
            pending.Enqueue(() =>
            {
                RoomId = roomId;
                OnEnterRoomCompleteEvent?.Invoke(0, "");
            });
            return 0;
        }

        public int ExitRoom()
        {
            if (!IsRoomEntered()) return 1;
            pending.Enqueue(() =>
            {
                RoomId = "";
                OnExitRoomCompleteEvent?.Invoke();
            });
            return 0;
        }

        public ITMGPTT GetPttCtrl() => ptt;
        public ITMGAudioEffectCtrl GetAudioEffectCtrl() => effects;

        // Callbacks are delivered in the player loop, one frame after the request.
        void Poll()
        {
            int n = pending.Count;
            for (int i = 0; i < n; i++) pending.Dequeue()();
        }
    }

    // Push-to-talk: with no microphone, a recording completes at once as an empty file.
    public class ITMGPTT
    {
        public event QAVRecordFileCompleteCallback OnRecordFileComplete;

        public int StartRecording(string filePath)
        {
            try { System.IO.File.WriteAllBytes(filePath, new byte[0]); }
            catch (Exception) { return 1; }
            OnRecordFileComplete?.Invoke(0, filePath);
            return 0;
        }
    }

    public class ITMGAudioEffectCtrl
    {
        // The voice-changer type (0 = none).
        public int VoiceType { get; private set; }

        public int SetVoiceType(int type)
        {
            VoiceType = type;
            return 0;
        }
    }
}
