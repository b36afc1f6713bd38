// Stand-in for the Unity engine: object registry, lifecycle calls, destroying, messages and Instantiate's cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        internal static int creatingAsset;
        static int deferDepth;
        static readonly List<Component> deferred = new List<Component>();
        static readonly HashSet<Component> deferredSet = new HashSet<Component>(ReferenceEqualityComparer.Instance);
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Object> destroyAtEnd = new List<Object>();
        static readonly List<KeyValuePair<Object, double>> destroyLater = new List<KeyValuePair<Object, double>>();

        internal static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e, a.Target as Object); }
        }
        static void Call(MonoBehaviour mb, MethodInfo m) { if (m != null) mb.CallMessage(m); }

        internal static void Reset()
        {
            foreach (var g in objects)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            objects.Clear(); behaviours.Clear(); pendingStart.Clear(); deferred.Clear(); deferredSet.Clear();
            destroyAtEnd.Clear(); destroyLater.Clear();
            deferDepth = 0; creatingAsset = 0;
        }

        internal static void Register(GameObject go)
        {
            if (go.isAsset) return;
            go.sceneHandle = SceneManagement.SceneManager.ActiveHandle;
            objects.Add(go);
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            for (int i = 0; i < objects.Count; i++) if (!objects[i].destroyed) yield return objects[i];
        }

        internal static int RootIndex(Transform t)
        {
            int h = t.gameObject.sceneHandle, i = 0;
            foreach (var g in objects)
            {
                if (g.m_Transform.m_Parent != null || g.sceneHandle != h) continue;
                if (ReferenceEquals(g.m_Transform, t)) return i;
                i++;
            }
            return 0;
        }

        internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            bool wantGo = type.IsAssignableFrom(typeof(GameObject));
            foreach (var g in objects.ToArray())
            {
                if (g.destroyed || (!includeInactive && !g.activeInHierarchy)) continue;
                if (wantGo) yield return g;
                foreach (var c in g.components.ToArray())
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- scene building: Awake/OnEnable wait until the builder has set the fields ----
        internal static void BeginDefer() { deferDepth++; }
        internal static void EndDefer()
        {
            if (--deferDepth > 0) return;
            var list = deferred.ToArray();
            deferred.Clear();
            deferredSet.Clear();
            foreach (var c in list)
            {
                if (c is MonoBehaviour mb) mb.deferred = false;
                if (c.destroyed || c.gameObject == null || !c.gameObject.activeInHierarchy) continue;
                Activate(c);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c.gameObject.isAsset) return;
            if (deferDepth > 0)
            {
                if (c is MonoBehaviour mb) mb.deferred = true;
                deferred.Add(c);
                deferredSet.Add(c);
                return;
            }
            if (c.gameObject.activeInHierarchy) Activate(c);
        }

        // The component's object is (now) active in the hierarchy.
        static void Activate(Component c)
        {
            if (c.destroyed || deferredSet.Contains(c)) return;
            if (c is MonoBehaviour mb)
            {
                if (mb.deferred) return;
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    behaviours.Add(mb);
                    pendingStart.Add(mb);
                    Call(mb, mb.table.awake);
                }
                if (mb.enabled && !mb.live && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.live = true;
                    Call(mb, mb.table.onEnable);
                }
            }
            else if (!(c is Behaviour b) || b.enabled) SafeHook(c.OnStandInEnable);
        }
        static void Deactivate(Component c)
        {
            if (c.destroyed || deferredSet.Contains(c)) return;
            if (c is MonoBehaviour mb)
            {
                Coroutines.Stop(mb, x => true);
                if (mb.live)
                {
                    mb.live = false;
                    Call(mb, mb.table.onDisable);
                }
            }
            else if (!(c is Behaviour b) || b.enabled) SafeHook(c.OnStandInDisable);
        }
        static void SafeHook(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }

        static void Visit(GameObject root, Action<GameObject> act)
        {
            act(root);
            foreach (var t in root.m_Transform.children.ToArray())
                if (t.gameObject.m_ActiveSelf) Visit(t.gameObject, act);
        }

        internal static void ActivationChanged(GameObject go, bool now)
        {
            if (go.isAsset) return;
            if (now) Visit(go, g => { foreach (var c in g.components.ToArray()) if (g.activeInHierarchy) Activate(c); });
            else Visit(go, g => { foreach (var c in g.components.ToArray()) Deactivate(c); });
        }

        internal static void EnabledChanged(Behaviour b)
        {
            var go = b.gameObject;
            if (go.isAsset || !go.activeInHierarchy || deferredSet.Contains(b)) return;
            if (b is MonoBehaviour mb)
            {
                if (!mb.awoken || mb.deferred) return;
                if (mb.enabled && !mb.live) { mb.live = true; Call(mb, mb.table.onEnable); }
                else if (!mb.enabled && mb.live) { mb.live = false; Call(mb, mb.table.onDisable); }
            }
            else if (b.enabled) SafeHook(b.OnStandInEnable);
            else SafeHook(b.OnStandInDisable);
        }

        // ---- the frame's calls ----
        internal static void RunStarts()
        {
            if (pendingStart.Count == 0) return;
            var list = pendingStart.ToArray();
            foreach (var mb in list)
            {
                if (mb.destroyed) { pendingStart.Remove(mb); continue; }
                if (mb.started || !mb.live) continue;
                mb.started = true;
                pendingStart.Remove(mb);
                Call(mb, mb.table.start);
            }
            pendingStart.RemoveAll(mb => mb.started || mb.destroyed);
        }

        static MonoBehaviour[] Snapshot()
        {
            behaviours.RemoveAll(b => b.destroyed);
            return behaviours.ToArray();
        }
        internal static void RunFixedUpdate() { foreach (var mb in Snapshot()) if (mb.started && mb.live && !mb.destroyed && mb.table.fixedUpdate != null) mb.CallFixedUpdate(); }
        // As in Unity, a script enabled during the Update pass gets its first Update in the next frame.
        internal static void RunUpdate() { foreach (var mb in Array.FindAll(Snapshot(), b => b.live)) if (mb.started && mb.live && !mb.destroyed && mb.table.update != null) mb.CallUpdate(); }
        internal static void RunLateUpdate() { foreach (var mb in Snapshot()) if (mb.started && mb.live && !mb.destroyed && mb.table.lateUpdate != null) mb.CallLateUpdate(); }
        internal static void RunOnGUI() { foreach (var mb in Snapshot()) if (mb.live && !mb.destroyed && mb.table.onGUI != null) mb.CallOnGUI(); }
        internal static void SendToAll(string message, object arg)
        {
            foreach (var mb in Snapshot())
            {
                if (mb.destroyed) continue;
                var m = MessageTable.FindMethod(mb.GetType(), message, arg == null ? 0 : 1) ?? (arg != null ? MessageTable.FindMethod(mb.GetType(), message, 0) : null);
                if (m == null) continue;
                try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, mb); }
                catch (Exception e) { Debug.LogException(e, mb); }
            }
        }

        // ---- destroying ----
        internal static void QueueDestroy(Object obj, float delay)
        {
            if (delay > 0f) destroyLater.Add(new KeyValuePair<Object, double>(obj, Time.timeD + delay));
            else if (!obj.destroyQueued) { obj.destroyQueued = true; destroyAtEnd.Add(obj); }
        }
        internal static void ProcessDestroys()
        {
            if (destroyLater.Count > 0)
            {
                double now = Time.timeD;
                foreach (var kv in destroyLater.ToArray())
                    if (kv.Value <= now) { destroyLater.Remove(kv); if (!kv.Key.destroyQueued) { kv.Key.destroyQueued = true; destroyAtEnd.Add(kv.Key); } }
            }
            if (destroyAtEnd.Count == 0) return;
            var list = destroyAtEnd.ToArray();
            destroyAtEnd.Clear();
            foreach (var o in list) DestroyNow(o);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            switch (obj)
            {
                case GameObject go: DestroyGameObject(go); break;
                case Transform t:
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    obj.destroyQueued = false;
                    break;
                case Component c: DestroyComponent(c); break;
                case ScriptableObject so:
                    so.CallMessage("OnDisable"); so.CallMessage("OnDestroy");
                    so.destroyed = true;
                    break;
                default: obj.destroyed = true; break;
            }
        }

        static void DestroyComponent(Component c)
        {
            var go = c.gameObject;
            if (go != null && !go.isAsset && go.activeInHierarchy) Deactivate(c);
            if (c is MonoBehaviour mb)
            {
                Coroutines.Stop(mb, x => true);
                Invokes.Cancel(mb, null);
                if (mb.awoken && !mb.destroyCalled) { mb.destroyCalled = true; Call(mb, mb.table.onDestroy); }
            }
            else SafeHook(c.OnStandInDestroy);
            c.destroyed = true;
            go?.components.Remove(c);
        }

        static void DestroyGameObject(GameObject go)
        {
            if (!go.isAsset && go.activeInHierarchy) ActivationChanged(go, false);
            var all = new List<GameObject>();
            Collect(go, all);
            foreach (var g in all)
                foreach (var c in g.components.ToArray())
                {
                    if (c.destroyed) continue;
                    if (c is MonoBehaviour mb)
                    {
                        Coroutines.Stop(mb, x => true);
                        Invokes.Cancel(mb, null);
                        if (mb.awoken && !mb.destroyCalled) { mb.destroyCalled = true; Call(mb, mb.table.onDestroy); }
                    }
                    else SafeHook(c.OnStandInDestroy);
                }
            foreach (var g in all)
            {
                foreach (var c in g.components) c.destroyed = true;
                g.destroyed = true;
            }
            var p = go.m_Transform.m_Parent;
            if (p != null) p.children.Remove(go.m_Transform);
            objects.RemoveAll(g => g.destroyed);
        }
        static void Collect(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (var t in g.m_Transform.children) Collect(t.gameObject, into);
        }
    }

    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        // Calls the method on every MonoBehaviour of the object; true if any had it.
        internal static bool Send(GameObject go, string name, object arg)
        {
            if (go == null || go.destroyed || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                var m = Find(c.GetType(), name, arg);
                if (m == null) continue;
                any = true;
                var ps = m.GetParameters();
                try
                {
                    object r = m.Invoke(mb, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
                    if (r is IEnumerator e && go.activeInHierarchy) mb.StartCoroutine(e);
                }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, mb); }
                catch (ArgumentException e) { Debug.LogException(e, mb); }
            }
            return any;
        }

        static MethodInfo Find(Type t, string name, object arg)
        {
            if (!cache.TryGetValue((t, name), out var ms))
            {
                var zero = MessageTable.FindMethod(t, name, 0);
                var one = MessageTable.FindMethod(t, name, 1);
                ms = new[] { zero, one };
                cache[(t, name)] = ms;
            }
            if (arg != null)
            {
                if (ms[1] != null && ms[1].GetParameters()[0].ParameterType.IsInstanceOfType(arg)) return ms[1];
                return ms[0] ?? ms[1];
            }
            return ms[0] ?? ms[1];
        }
    }

    // Instantiate's copy: objects and components first, then field values with references remapped.
    internal static class Cloning
    {
        static readonly Assembly standIns = typeof(Object).Assembly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static Dictionary<Object, Object> NewMap() => new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);

        internal static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObjects(src, null, map, pairs);
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            foreach (var p in pairs) { try { p.Value.OnCloned(p.Key, map); } catch (Exception e) { Debug.LogException(e); } }
            return root;
        }

        static GameObject CloneObjects(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name, src.m_Transform.GetType(), Lifecycle.creatingAsset > 0);
            go.tag = src.tag; go.layer = src.layer; go.isStatic = src.isStatic;
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_Transform.CopyLocalFrom(src.m_Transform);
            if (parent != null) go.m_Transform.SetParentSilently(parent);
            map[src] = go;
            map[src.m_Transform] = go.m_Transform;
            go.m_Transform.OnAttached();
            pairs.Add(new KeyValuePair<Component, Component>(src.m_Transform, go.m_Transform));
            foreach (var c in src.components)
            {
                if (c.destroyed || c is Transform) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
                nc.OnAttached();
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (var t in src.m_Transform.children)
                if (!t.destroyed) CloneObjects(t.gameObject, go.m_Transform, map, pairs);
            return go;
        }

        // After placing the copy: Awake/OnEnable for its scripts.
        internal static void Finish(GameObject root, Dictionary<Object, Object> map)
        {
            if (root.isAsset) return;
            var comps = new List<Component>();
            foreach (var kv in map) if (kv.Value is Component c && !(c is Transform)) comps.Add(c);
            foreach (var c in comps) Lifecycle.ComponentAdded(c);
        }

        internal static Object CloneAsset(Object original)
        {
            Object copy;
            try { copy = (Object)Activator.CreateInstance(original.GetType(), true); }
            catch (MissingMethodException) { copy = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(original.GetType()); }
            var map = NewMap();
            map[original] = copy;
            CopyFields(original, copy, map);
            return copy;
        }

        static bool IsStandIn(Type t) => t.Assembly == standIns;

        static FieldInfo[] Fields(Type t)
        {
            if (fieldCache.TryGetValue(t, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component) && k != typeof(Object) && k != typeof(Transform) && k != typeof(object); k = k.BaseType)
            {
                bool standIn = IsStandIn(k);
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (standIn) { list.Add(f); continue; }
                    if (IsSerializedField(f)) list.Add(f);
                }
            }
            fs = list.ToArray();
            fieldCache[t] = fs;
            return fs;
        }

        // A script's serialized fields are never null in a scene: Unity's serializer gives a string "",
        // an array or list an empty one and a [Serializable] class a fresh instance.
        internal static void FillSerializedDefaults(object o, int depth)
        {
            if (depth > 7 || IsStandIn(o.GetType())) return;
            foreach (var f in Fields(o.GetType()))
            {
                if (f.GetValue(o) != null || f.FieldType.IsValueType || typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                var t = f.FieldType;
                object v;
                if (t == typeof(string)) v = "";
                else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                else if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) v = Activator.CreateInstance(t, true);
                else continue;
                f.SetValue(o, v);
                if (!t.IsArray && t != typeof(string) && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))) FillSerializedDefaults(v, depth + 1);
            }
        }

        static bool IsSerializedField(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            return IsSerializableType(f.FieldType, 0);
        }

        static bool IsSerializableType(Type t, int depth)
        {
            if (depth > 7) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializableType(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0], depth + 1);
            if (IsStandIn(t)) return t.IsValueType || (t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t));
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            return t.IsSerializable && t.Namespace != "System" && !(t.Namespace ?? "").StartsWith("System.");
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour sb && dst is Behaviour db) db.enabledRaw = sb.enabledRaw;
            foreach (var f in Fields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, IsStandIn(f.DeclaringType), 0));
        }

        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, bool shallow, int depth)
        {
            // A null stays null in the copy. Unity's serializer does not store null for a
            // serialized string, array, list or [Serializable] class field. After Instantiate,
            // such a field holds "", an empty collection or a fresh instance, as
            // FillSerializedDefaults describes.
            if (v == null) return null;
            if (v is Object o) return Remap(o, map);
            // The copy is made from the value's runtime type. A derived instance held in a
            // base-typed field therefore keeps its type and its extra fields. Without
            // [SerializeReference], Unity's serializer copies such a value as the field's declared
            // type.
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (shallow)
            {
                // Stand-in state: collections are copied (references in them remapped), the rest is kept as it is;
                // the stand-in's OnCloned deep-copies what it needs.
                if (v is Array a) { var c = (Array)a.Clone(); for (int i = 0; i < c.Length; i++) if (c.GetValue(i) is Object e) c.SetValue(Remap(e, map), i); return c; }
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var c = (IList)Activator.CreateInstance(t);
                    foreach (var e in (IList)v) c.Add(e is Object eo ? Remap(eo, map) : e);
                    return c;
                }
                if (v is IDictionary d && t.IsGenericType && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    var c = (IDictionary)Activator.CreateInstance(t);
                    foreach (DictionaryEntry e in d) c[e.Key is Object ko ? Remap(ko, map) : e.Key] = e.Value is Object vo ? Remap(vo, map) : e.Value;
                    return c;
                }
                return v;
            }
            if (depth > 8) return v;
            if (v is Array arr)
            {
                var et = t.GetElementType();
                var copy = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), et, map, false, depth + 1), i);
                return copy;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(t);
                foreach (var e in list) copy.Add(CopyValue(e, et, map, false, depth + 1));
                return copy;
            }
            if (IsStandIn(t))
            {
                if (t.IsValueType) return v;
                // A [Serializable] stand-in class (curve, event…): a copy of its fields, collections copied.
                object sn = CreateInstance(t);
                foreach (var f in Fields(t)) f.SetValue(sn, CopyValue(f.GetValue(v), f.FieldType, map, true, depth + 1));
                return sn;
            }
            if (!IsSerializableType(t, 0)) return null;
            object n = t.IsValueType ? Activator.CreateInstance(t) : CreateInstance(t);
            if (n == null) return v;
            foreach (var f in Fields(t))
                f.SetValue(n, CopyValue(f.GetValue(v), f.FieldType, map, false, depth + 1));
            return n;
        }

        static Object Remap(Object o, Dictionary<Object, Object> map) => map.TryGetValue(o, out var m) ? m : o;

        static object CreateInstance(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
        }
    }
}
