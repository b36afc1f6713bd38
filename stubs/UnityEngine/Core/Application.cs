// Stand-in for the Unity engine: Application (paths, levels, quit), Screen, Cursor, QualitySettings, SystemInfo.
using System;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
    public enum CursorLockMode { None = 0, Locked = 1, Confined = 2 }
    public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }

    public static class Application
    {
        public static event Action quitting;

        static string s_Root;
        static bool s_QuitSent;

        /// <summary>Stand-in only: true once the game called <see cref="Quit"/>; the start program stops its loop.</summary>
        public static bool quitRequested { get; private set; }
        /// <summary>Stand-in only: the URLs the game asked to open, newest last.</summary>
        public static readonly System.Collections.Generic.List<string> openedURLs = new System.Collections.Generic.List<string>();

        /// <summary>Stand-in only: the run folder holding persistentDataPath and dataPath (also from GAME_DATA_ROOT).</summary>
        public static void SetDataRoot(string folder)
        {
            PlayerPrefs.Flush();
            s_Root = string.IsNullOrEmpty(folder) ? null : Path.GetFullPath(folder);
            PlayerPrefs.Reset();
        }
        internal static string DataRoot
        {
            get
            {
                if (s_Root == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_DATA_ROOT");
                    s_Root = Path.GetFullPath(string.IsNullOrEmpty(env) ? Path.Combine(BaseFolder, "run") : env);
                }
                return s_Root;
            }
        }
        internal static string BaseFolder
        {
            get
            {
                string loc = typeof(Application).Assembly.Location;
                return string.IsNullOrEmpty(loc) ? AppContext.BaseDirectory : Path.GetDirectoryName(loc);
            }
        }
        static string Folder(string name) { string p = Path.Combine(DataRoot, name); Directory.CreateDirectory(p); return p.Replace('\\', '/'); }

        /// <summary>
        /// Unlike Unity's per-user folder named after company and product, this is a folder under
        /// the run root, created on each read.
        /// </summary>
        public static string persistentDataPath => Folder("persistent");
        public static string dataPath => Folder("Game_Data");
        /// <summary>
        /// Unity puts StreamingAssets inside dataPath; here it sits beside the assembly instead.
        /// </summary>
        public static string streamingAssetsPath => Path.Combine(BaseFolder, "StreamingAssets").Replace('\\', '/');

        /// <summary>
        /// Always LinuxPlayer, unlike Unity, which reports the real platform.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isPlaying => true;
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage { get; private set; } = SystemLanguage.ChineseSimplified;
        /// <summary>Stand-in only: the language the machine reports.</summary>
        public static void SetSystemLanguage(SystemLanguage language) { systemLanguage = language; }
        public static string version => "1.0";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("OpenURL: " + url); }

        /// <summary>
        /// Unity closes the player here; this only marks the request, and EndFrame later sends
        /// OnApplicationQuit and quitting once.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
        }
        internal static void EndFrame()
        {
            if (quitRequested && !s_QuitSent)
            {
                s_QuitSent = true;
                Lifecycle.SendToAll("OnApplicationQuit", null);
                try { quitting?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
                PlayerPrefs.Flush();
            }
        }
        internal static void Reset() { quitRequested = false; s_QuitSent = false; openedURLs.Clear(); }

        // ---- levels (the old scene API) ----
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(int index) => SceneManager.LoadSceneAsync(index);
        public static AsyncOperation LoadLevelAsync(string name) => SceneManager.LoadSceneAsync(name);
        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;
        public static string loadedLevelName => SceneManager.GetActiveScene().name;
        public static int levelCount => SceneManager.sceneCountInBuildSettings;
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public static class Screen
    {
        static int s_Width = 1920, s_Height = 1080;
        public static int width => s_Width;
        public static int height => s_Height;
        public static bool fullScreen { get; set; } = true;
        public static void SetResolution(int width, int height, bool fullscreen) => SetResolution(width, height, fullscreen, 60);
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            // Unity applies a new resolution at frame end and uses the refresh rate; here width
            // and height change at once and the rate is ignored.
            s_Width = width; s_Height = height; fullScreen = fullscreen;
        }
        public static Resolution[] resolutions => new[]
        {
            new Resolution { width = 1280, height = 720, refreshRate = 60 },
            new Resolution { width = 1366, height = 768, refreshRate = 60 },
            new Resolution { width = 1600, height = 900, refreshRate = 60 },
            new Resolution { width = 1920, height = 1080, refreshRate = 60 },
        };
        [Obsolete]
        public static bool lockCursor
        {
            get => Cursor.lockState == CursorLockMode.Locked;
            set => Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }

    public static class QualitySettings
    {
        static int s_Level = 3;
        public static string[] names => new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        public static int GetQualityLevel() => s_Level;
        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);
        /// <summary>
        /// Unity also applies the level's shadow and texture settings; here only the index changes,
        /// clamped to the range of names, and applyExpensiveChanges is ignored.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = Math.Max(0, Math.Min(index, names.Length - 1)); }
        public static float shadowDistance { get; set; } = 150f;
        public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;
        public static int shadowCascades { get; set; } = 2;
        public static int masterTextureLimit { get; set; }
        public static bool realtimeReflectionProbes { get; set; } = true;
        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int pixelLightCount { get; set; } = 4;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Every machine gets this same fixed string, unlike Unity, which gives a value per device.
        /// </summary>
        public static string deviceUniqueIdentifier => "0000000000000000000000000000000000000000";
        public static string deviceName => Environment.MachineName;
        public static string operatingSystem => Environment.OSVersion.ToString();
    }
}
