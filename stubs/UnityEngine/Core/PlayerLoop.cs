// Stand-in for the Unity engine: the frame loop the engine runs (PlayerLoop, stand-in only) and Time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames in Unity's order. The start program and the tests call <see cref="Frame"/>; other stand-ins
    /// hook their per-step work with <see cref="AddFixedSystem"/> and <see cref="AddUpdateSystem"/>.
    /// </summary>
    public static class PlayerLoop
    {
        /// <summary>Unscaled length of one frame, in seconds.</summary>
        public static float frameStep = 1f / 60f;
        static readonly List<Action> fixedSystems = new List<Action>();
        static readonly List<Action> updateSystems = new List<Action>();
        static readonly List<Action> resetSystems = new List<Action>();
        static bool inFrame;
        internal static bool inFixed;
        /// <summary>Runs the OnGUI pass; the IMGUI stand-in may wrap it (e.g. to run it once per GUI event).</summary>
        internal static Action<Action> guiRunner = pass => pass();

        /// <summary>Runs after the scripts' FixedUpdate in each fixed step (physics, triggers).</summary>
        public static void AddFixedSystem(Action system) { if (!fixedSystems.Contains(system)) fixedSystems.Add(system); }
        /// <summary>Runs each frame after Update and its coroutines, before LateUpdate (animation, navigation, tweens…).</summary>
        public static void AddUpdateSystem(Action system) { if (!updateSystems.Contains(system)) updateSystems.Add(system); }
        /// <summary>Runs inside <see cref="Reset"/>, for stand-ins that keep their own static state.</summary>
        public static void AddResetSystem(Action system) { if (!resetSystems.Contains(system)) resetSystems.Add(system); }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        public static void Frame()
        {
            if (inFrame) throw new InvalidOperationException("PlayerLoop.Frame called from inside a frame.");
            inFrame = true;
            try
            {
                Time.BeginFrame(frameStep);
                Input.BeginFrame();
                Lifecycle.RunStarts();

                while (Time.NextFixedStep())
                {
                    inFixed = true;
                    try
                    {
                        Lifecycle.RunFixedUpdate();
                        foreach (var s in fixedSystems.ToArray()) Lifecycle.Safe(s);
                        Coroutines.FixedPhase();
                    }
                    finally { inFixed = false; }
                }

                Lifecycle.RunStarts();
                Lifecycle.RunUpdate();
                Coroutines.UpdatePhase();
                Invokes.Run();
                foreach (var s in updateSystems.ToArray()) Lifecycle.Safe(s);
                Lifecycle.RunLateUpdate();
                guiRunner(Lifecycle.RunOnGUI);
                Coroutines.EndOfFramePhase();
                SceneManagement.SceneManager.ProcessPending();
                Lifecycle.ProcessDestroys();
                PlayerPrefs.Flush();
                Application.EndFrame();
                Input.EndFrame();
            }
            finally { inFrame = false; }
        }

        /// <summary>Drops every object and the stand-ins' state (time, input, scenes, prefs cache); the hooks stay.</summary>
        public static void Reset()
        {
            Coroutines.Reset();
            Invokes.Reset();
            Lifecycle.Reset();
            Time.Reset();
            Input.Reset();
            SceneManagement.SceneManager.Reset();
            Resources.Reset();
            PlayerPrefs.Reset();
            Application.Reset();
            frameStep = 1f / 60f;
            guiRunner = pass => pass();
            foreach (var s in resetSystems.ToArray()) Lifecycle.Safe(s);
        }
    }

    public static class Time
    {
        const float maximumDeltaTime = 0.3333333f;
        static readonly System.Diagnostics.Stopwatch s_Realtime = System.Diagnostics.Stopwatch.StartNew();
        static double s_Time, s_Unscaled, s_Fixed, s_LevelLoad;
        static float s_Delta, s_UnscaledDelta, s_Smooth = 1f / 60f, s_TimeScale = 1f;
        static int s_Frame;

        internal static double timeD => PlayerLoop.inFixed ? s_Fixed : s_Time;

        public static float deltaTime => PlayerLoop.inFixed ? fixedDeltaTime : s_Delta;
        public static float unscaledDeltaTime => s_UnscaledDelta;
        public static float smoothDeltaTime => s_Smooth;
        public static float time => (float)timeD;
        public static float unscaledTime => (float)s_Unscaled;
        public static float fixedTime => (float)s_Fixed;
        /// <summary>Wall-clock seconds (as in Unity), not frame time.</summary>
        public static float realtimeSinceStartup => (float)s_Realtime.Elapsed.TotalSeconds;
        public static float timeSinceLevelLoad => (float)(timeD - s_LevelLoad);
        public static int frameCount => s_Frame;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale
        {
            get => s_TimeScale;
            set => s_TimeScale = value < 0f ? 0f : value;
        }

        internal static void BeginFrame(float step)
        {
            s_Frame++;
            s_UnscaledDelta = step;
            s_Delta = Math.Min(step, maximumDeltaTime) * s_TimeScale;
            s_Smooth += (s_Delta - s_Smooth) * 0.2f;
            s_Time += s_Delta;
            s_Unscaled += step;
        }
        internal static bool NextFixedStep()
        {
            if (s_Fixed + fixedDeltaTime > s_Time + 1e-7) return false;
            s_Fixed += fixedDeltaTime;
            return true;
        }
        internal static void LevelLoaded() { s_LevelLoad = s_Time; }
        internal static void Reset()
        {
            s_Time = s_Unscaled = s_Fixed = s_LevelLoad = 0;
            s_Realtime.Restart();
            s_Delta = s_UnscaledDelta = 0f; s_Smooth = 1f / 60f; s_TimeScale = 1f; s_Frame = 0;
            fixedDeltaTime = 0.02f;
        }
    }
}
