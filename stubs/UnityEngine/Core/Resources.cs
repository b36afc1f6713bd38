// Stand-in for the Unity engine: Resources (reads the Resources folder beside the assembly; a missing asset is a blank placeholder), TextAsset, ScriptableObject, AssetBundle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];
        public TextAsset() { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes ?? new byte[0]; }
        public string text
        {
            get
            {
                var b = m_Bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public byte[] bytes => m_Bytes;
        public override string ToString() => text;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var t in a.GetTypes())
                    if (t.Name == className && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
            return null;
        }
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.CallMessage("Awake");
            so.CallMessage("OnEnable");
            return so;
        }
        internal void CallMessage(string message)
        {
            for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
            {
                var m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try { m.Invoke(this, null); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, this); }
                return;
            }
        }
    }

    // A bundle file's contents are not read here: the assets it gives are blank placeholders.
    public class AssetBundle : Object
    {
        readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            return new AssetBundle { name = Path.GetFileName(path) };
        }
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        /// <summary>
        /// Any name gives an object here: a blank placeholder, made once per name and type and then
        /// reused. Unity returns null for a name the bundle does not hold.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            Type t = type == typeof(Object) ? typeof(GameObject) : type;
            string key = name + "|" + t.FullName;
            if (!assets.TryGetValue(key, out var a))
            {
                a = Resources.Placeholder(t);
                if (a != null) a.name = name;
                assets[key] = a;
            }
            return a;
        }
        /// <summary>
        /// Only this bundle is marked destroyed, and the flag is ignored; in Unity, true also
        /// destroys the assets already loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<(MethodBase, int), Type> castCache = new Dictionary<(MethodBase, int), Type>();

        /// <summary>Stand-in only: raised with (path, placeholder) when a blank placeholder is made for an asset that has no file.</summary>
        public static event Action<string, Object> onPlaceholder;

        /// <summary>Stand-in only: makes <paramref name="asset"/> what Load returns for <paramref name="path"/> (a GameObject becomes a prefab: out of the scene, no lifecycle).</summary>
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject go) MakeAsset(go);
            registered[Norm(path)] = asset;
        }
        /// <summary>Stand-in only: builds a prefab (objects made inside <paramref name="build"/> are assets, no lifecycle) and registers it.</summary>
        public static GameObject RegisterPrefab(string path, Action<GameObject> build)
        {
            GameObject go;
            Lifecycle.creatingAsset++;
            try
            {
                go = new GameObject(LastSegment(path));
                build?.Invoke(go);
            }
            finally { Lifecycle.creatingAsset--; }
            Register(path, go);
            return go;
        }
        static void MakeAsset(GameObject go)
        {
            if (go.isAsset) return;
            go.isAsset = true;
            Lifecycle.objects.Remove(go);
            foreach (Transform c in go.transform) MakeAsset(c.gameObject);
        }

        internal static void Reset() { registered.Clear(); loaded.Clear(); }

        static string Norm(string path) => (path ?? "").Replace('\\', '/').Trim('/');
        static string LastSegment(string path) { var p = Norm(path); int i = p.LastIndexOf('/'); return i < 0 ? p : p.Substring(i + 1); }
        static string Folder => Path.Combine(Application.BaseFolder, "Resources");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object Load(string path) => LoadAs(path, null, new StackFrame(1, false));
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object Load(string path, Type systemTypeInstance) => LoadAs(path, systemTypeInstance == typeof(Object) ? null : systemTypeInstance, new StackFrame(1, false));
        public static T Load<T>(string path) where T : Object => LoadAs(path, typeof(T) == typeof(Object) ? null : typeof(T), null) as T;
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var r = new List<T>();
            foreach (var o in LoadAll(path, typeof(T))) if (o is T t) r.Add(t);
            return r.ToArray();
        }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = Norm(path);
            var names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var k in registered.Keys)
                if (folder.Length == 0 || k.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase)) names.Add(k);
            string dir = Path.Combine(Folder, folder);
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    if (f.EndsWith(".meta")) continue;
                    string rel = Path.GetRelativePath(Folder, f).Replace('\\', '/');
                    names.Add(rel.Substring(0, rel.Length - Path.GetExtension(rel).Length));
                }
            var r = new List<Object>();
            foreach (var n in names)
            {
                var o = LoadAs(n, systemTypeInstance == typeof(Object) ? null : systemTypeInstance, null);
                if (o != null && systemTypeInstance.IsInstanceOfType(o)) r.Add(o);
            }
            return r.ToArray();
        }
        /// <summary>
        /// Nothing is freed in this stub, and the returned operation is already complete; Unity
        /// unloads unreferenced assets asynchronously.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }
        /// <summary>
        /// This is empty in this stub, so the asset stays loaded and stays in the load cache; Unity
        /// frees its memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        static Object LoadAs(string path, Type type, StackFrame caller)
        {
            string key = Norm(path);
            if (registered.TryGetValue(key, out var reg))
            {
                if (reg == null) return null;
                if (type == null || type.IsInstanceOfType(reg)) return reg;
                if (reg is GameObject rg && typeof(Component).IsAssignableFrom(type)) return rg.GetComponent(type);
                return null;
            }
            string file = FindFile(key);
            Type t = type ?? TypeFromFile(file) ?? (caller != null ? CastAfterCall(caller) : null) ?? typeof(GameObject);
            string cacheKey = key + "|" + t.FullName;
            if (loaded.TryGetValue(cacheKey, out var cached)) return cached;
            Object asset;
            // Only a plain TextAsset is read from its file. Any other type, even with a matching
            // file, and any path without a file get a blank placeholder, whereas Unity loads the
            // real asset or returns null when none exists.
            if (typeof(TextAsset).IsAssignableFrom(t) && file != null)
                asset = t == typeof(TextAsset) ? new TextAsset(File.ReadAllBytes(file)) : Placeholder(t);
            else asset = Placeholder(t);
            if (asset == null) return null;
            asset.name = LastSegment(key);
            loaded[cacheKey] = asset;
            if (file == null) { try { onPlaceholder?.Invoke(key, asset); } catch (Exception e) { Debug.LogException(e); } }
            return asset;
        }

        static string FindFile(string key)
        {
            string full = Path.Combine(Folder, key);
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, stem + ".*"))
                if (!f.EndsWith(".meta") && string.Equals(Path.GetFileNameWithoutExtension(f), stem, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        static Type TypeFromFile(string file)
        {
            if (file == null) return null;
            string name;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".txt": case ".json": case ".xml": case ".bytes": case ".csv": case ".html": case ".htm": case ".yaml": case ".fnt": return typeof(TextAsset);
                case ".prefab": return typeof(GameObject);
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": case ".bmp": case ".gif": case ".tif": case ".exr": name = "Texture2D"; break;
                case ".wav": case ".mp3": case ".ogg": case ".aif": case ".aiff": name = "AudioClip"; break;
                case ".mat": name = "Material"; break;
                case ".ttf": case ".otf": name = "Font"; break;
                case ".anim": name = "AnimationClip"; break;
                default: return null;
            }
            return typeof(Object).Assembly.GetType("UnityEngine." + name);
        }

        // Untyped Load: the caller's IL says what it casts the result to (`as T` / `(T)`), which picks the placeholder's type.
        static Type CastAfterCall(StackFrame frame)
        {
            try
            {
                var method = frame.GetMethod();
                int offset = frame.GetILOffset();
                if (method == null) return null;
                if (castCache.TryGetValue((method, offset), out var known)) return known;
                var il = method.GetMethodBody()?.GetILAsByteArray();
                Type found = null;
                if (il != null)
                {
                    int start = offset >= 0 ? offset : 0;
                    for (int i = start; i + 10 <= il.Length && (offset < 0 || i < start + 256); i++)
                    {
                        if (il[i] != 0x28) continue;
                        MethodBase callee;
                        try { callee = method.Module.ResolveMethod(BitConverter.ToInt32(il, i + 1), GenericArgs(method.DeclaringType), method.IsGenericMethod ? method.GetGenericArguments() : null); }
                        catch (Exception) { continue; }
                        if (callee.DeclaringType != typeof(Resources) || callee.Name != "Load") continue;
                        byte next = il[i + 5];
                        if (next == 0x74 || next == 0x75)
                        {
                            try { found = method.Module.ResolveType(BitConverter.ToInt32(il, i + 6), GenericArgs(method.DeclaringType), method.IsGenericMethod ? method.GetGenericArguments() : null); }
                            catch (Exception) { }
                        }
                        break;
                    }
                }
                if (found != null && (found == typeof(Object) || !typeof(Object).IsAssignableFrom(found))) found = null;
                castCache[(method, offset)] = found;
                return found;
            }
            catch (Exception) { return null; }
        }
        static Type[] GenericArgs(Type t) => t != null && t.IsGenericType ? t.GetGenericArguments() : null;

        internal static Object Placeholder(Type t)
        {
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                Lifecycle.creatingAsset++;
                try
                {
                    var go = new GameObject("placeholder");
                    if (t == typeof(GameObject)) return go;
                    if (t.IsAbstract) return null;
                    return typeof(Transform).IsAssignableFrom(t) ? go.AddComponent(t) ?? go.transform : go.AddComponent(t);
                }
                finally { Lifecycle.creatingAsset--; }
            }
            if (t.IsAbstract) return null;
            if (typeof(ScriptableObject).IsAssignableFrom(t)) return ScriptableObject.CreateInstance(t);
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) return (Object)ctor.Invoke(null);
            ConstructorInfo best = null;
            foreach (var c in t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (best == null || c.GetParameters().Length < best.GetParameters().Length) best = c;
            if (best == null) return null;
            var ps = best.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
            try { return (Object)best.Invoke(args); }
            catch (TargetInvocationException) { return null; }
        }
    }
}
