// Stand-in for the Unity engine: scenes (SceneManager, Scene); a scene is built by the builder the host registered, one without a builder isn't in the build.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        public int handle => m_Handle;
        public string name => SceneManager.Data(m_Handle)?.name;
        /// <summary>
        /// This stub always builds the path from the scene name under Assets/Scenes, whereas Unity
        /// returns the scene asset's real path in the project.
        /// </summary>
        public string path => SceneManager.Data(m_Handle) is SceneManager.SceneData d ? (d.buildIndex >= 0 ? "Assets/Scenes/" + d.name + ".unity" : "") : null;
        public int buildIndex => SceneManager.Data(m_Handle)?.buildIndex ?? -1;
        public bool isLoaded => SceneManager.Data(m_Handle)?.loaded ?? false;
        public bool IsValid() => SceneManager.Data(m_Handle) != null;
        public int rootCount => GetRootGameObjects().Length;
        /// <summary>
        /// An invalid or unloaded scene gives an empty array in this stub, unlike Unity, which
        /// throws an ArgumentException because the scene is not loaded.
        /// </summary>
        public GameObject[] GetRootGameObjects()
        {
            var r = new List<GameObject>();
            foreach (var g in Lifecycle.SceneObjects())
                if (g.transform.parent == null && g.sceneHandle == m_Handle) r.Add(g);
            return r.ToArray();
        }
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
    }

    public static class SceneManager
    {
        internal sealed class SceneData { public int handle; public string name; public int buildIndex; public bool loaded; }
        sealed class Pending { public string name; public int index; public LoadSceneMode mode; public AsyncOperation op; public bool async; }

        internal const int DontDestroyOnLoadHandle = 1;
        static readonly List<KeyValuePair<string, Action>> builders = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<int, SceneData> scenes = new Dictionary<int, SceneData>();
        static readonly List<int> loadedOrder = new List<int>();
        static readonly List<Pending> pending = new List<Pending>();
        static int nextHandle, activeHandle;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        static SceneManager() { Reset(); }

        internal static void Reset()
        {
            builders.Clear(); scenes.Clear(); loadedOrder.Clear(); pending.Clear();
            scenes[DontDestroyOnLoadHandle] = new SceneData { handle = DontDestroyOnLoadHandle, name = "DontDestroyOnLoad", buildIndex = -1, loaded = true };
            nextHandle = 2;
            activeHandle = NewScene("", -1).handle;
        }
        static SceneData NewScene(string name, int index)
        {
            var d = new SceneData { handle = nextHandle++, name = name, buildIndex = index, loaded = true };
            scenes[d.handle] = d;
            loadedOrder.Add(d.handle);
            return d;
        }

        internal static int ActiveHandle => activeHandle;
        internal static SceneData Data(int handle) => scenes.TryGetValue(handle, out var d) ? d : null;
        internal static Scene SceneFromHandle(int handle) => new Scene(handle);

        /// <summary>Stand-in only: registers the builder of a scene (its objects and scripts); the build index is the registration order.</summary>
        public static void RegisterScene(string name, Action build)
        {
            for (int i = 0; i < builders.Count; i++)
                if (builders[i].Key == name) { builders[i] = new KeyValuePair<string, Action>(name, build); return; }
            builders.Add(new KeyValuePair<string, Action>(name, build));
        }

        public static int sceneCount => loadedOrder.Count;
        public static int sceneCountInBuildSettings => builders.Count;
        public static Scene GetActiveScene() => new Scene(activeHandle);
        public static bool SetActiveScene(Scene scene)
        {
            var d = Data(scene.handle);
            if (d == null || !d.loaded || d.handle == DontDestroyOnLoadHandle) return false;
            var old = GetActiveScene();
            activeHandle = d.handle;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }
        public static Scene GetSceneAt(int index) => new Scene(loadedOrder[index]);
        public static Scene GetSceneByName(string name)
        {
            foreach (var h in loadedOrder) if (string.Equals(scenes[h].name, name, StringComparison.OrdinalIgnoreCase)) return new Scene(h);
            return new Scene(0);
        }
        public static Scene GetSceneByBuildIndex(int buildIndex)
        {
            foreach (var h in loadedOrder) if (scenes[h].buildIndex == buildIndex) return new Scene(h);
            return new Scene(0);
        }

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Queue(sceneName, -1, mode, false);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Queue(null, sceneBuildIndex, mode, false);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Queue(sceneName, -1, mode, true);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Queue(null, sceneBuildIndex, mode, true);

        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            var op = new AsyncOperation();
            var d = Data(scene.handle);
            if (d == null || !d.loaded || d.handle == DontDestroyOnLoadHandle) return null;
            // Unloading happens at once here and the operation completes before it is returned,
            // whereas Unity unloads over later frames and refuses to unload the last loaded scene;
            // this stub only checks that the scene exists, is loaded and is not the
            // DontDestroyOnLoad scene.
            Unload(d);
            op.Complete();
            return op;
        }

        static AsyncOperation Queue(string name, int index, LoadSceneMode mode, bool async)
        {
            if (name == null)
            {
                if (index < 0 || index >= builders.Count)
                {
                    Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
                    return null;
                }
                name = builders[index].Key;
            }
            else
            {
                index = -1;
                string bare = name;
                int slash = bare.LastIndexOf('/');
                if (slash >= 0) bare = bare.Substring(slash + 1);
                if (bare.EndsWith(".unity", StringComparison.OrdinalIgnoreCase)) bare = bare.Substring(0, bare.Length - 6);
                for (int i = 0; i < builders.Count; i++)
                    if (string.Equals(builders[i].Key, bare, StringComparison.OrdinalIgnoreCase)) { index = i; name = builders[i].Key; break; }
                if (index < 0)
                {
                    Debug.LogError("Scene '" + bare + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                    return null;
                }
            }
            var p = new Pending { name = name, index = index, mode = mode, op = new AsyncOperation(), async = async };
            if (!async) p.op.allowSceneActivation = true;
            pending.Add(p);
            return p.op;
        }

        // End of frame: performs the loads whose activation is allowed, in order.
        internal static void ProcessPending()
        {
            while (pending.Count > 0)
            {
                var p = pending[0];
                if (!p.op.allowSceneActivation) { p.op.m_Progress = 0.9f; return; }
                pending.RemoveAt(0);
                Load(p);
            }
        }

        static void Unload(SceneData d)
        {
            var roots = new Scene(d.handle).GetRootGameObjects();
            foreach (var g in roots) Lifecycle.DestroyNow(g);
            d.loaded = false;
            loadedOrder.Remove(d.handle);
            scenes.Remove(d.handle);
            try { sceneUnloaded?.Invoke(new Scene(d.handle)); } catch (Exception e) { Debug.LogException(e); }
        }

        static void Load(Pending p)
        {
            if (p.mode == LoadSceneMode.Single)
                foreach (var h in loadedOrder.ToArray()) Unload(scenes[h]);
            var d = NewScene(p.name, p.index);
            int previous = activeHandle;
            activeHandle = d.handle;
            if (p.mode == LoadSceneMode.Single) Time.LevelLoaded();
            Action build = p.index >= 0 ? builders[p.index].Value : null;
            Lifecycle.BeginDefer();
            try { build?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { Lifecycle.EndDefer(); }
            var scene = new Scene(d.handle);
            if (p.mode == LoadSceneMode.Additive && scenes.ContainsKey(previous)) activeHandle = previous;
            else if (previous != activeHandle) { try { activeSceneChanged?.Invoke(new Scene(previous), scene); } catch (Exception e) { Debug.LogException(e); } }
            try { sceneLoaded?.Invoke(scene, p.mode); } catch (Exception e) { Debug.LogException(e); }
            p.op.Complete();
        }
    }
}
