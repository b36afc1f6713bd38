// Stand-in for the Unity engine: Object (null rules, Instantiate, Destroy, Find) and its small enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum Space { World = 0, Self = 1 }

    public class Object
    {
        static int nextInstanceID;
        internal bool destroyed;
        internal bool destroyQueued;
        readonly int instanceID;
        string m_Name = "";

        public Object() { instanceID = ++nextInstanceID; }

        public virtual string name { get => m_Name; set => m_Name = value ?? ""; }
        public int GetInstanceID() => instanceID;

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public override bool Equals(object o)
        {
            if (o is Object other) return this == other;
            return o == null && destroyed;
        }
        public override int GetHashCode() => instanceID;
        public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

        // ---- Instantiate ----
        public static Object Instantiate(Object original) => Clone(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Clone(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Clone(original, parent, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Clone(original, parent, true, position, rotation);

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = Cloning.CloneAsset(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = Cloning.NewMap();
            GameObject go = Cloning.CloneHierarchy(srcGo, map);
            go.name = srcGo.name + "(Clone)";
            Transform src = srcGo.transform, t = go.transform;
            if (position.HasValue)
            {
                if (parent != null) t.SetParentSilently(parent);
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (parent != null)
            {
                t.SetParentSilently(parent);
                if (worldStays) { t.position = src.position; t.rotation = src.rotation; }
            }
            else
            {
                t.localPosition = src.position;
                t.localRotation = src.rotation;
            }
            Cloning.Finish(go, map);
            return original is GameObject ? go : map[original];
        }

        // ---- Destroy ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Lifecycle.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// The allowDestroyingAssets flag is ignored in this stub, so the object goes to DestroyNow
        /// whatever its kind; Unity refuses, with an error, to destroy an asset unless the flag is
        /// true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (obj == null) return;
            Lifecycle.DestroyNow(obj);
        }
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DestroyObject(Object obj, float t) => Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.sceneHandle = SceneManagement.SceneManager.DontDestroyOnLoadHandle;
        }

        // ---- Find ----
        public static T FindObjectOfType<T>() where T : Object { foreach (var o in Lifecycle.FindAll(typeof(T), false)) return (T)o; return null; }
        public static Object FindObjectOfType(Type type) { foreach (var o in Lifecycle.FindAll(type, false)) return o; return null; }
        public static T[] FindObjectsOfType<T>() where T : Object { var r = new List<T>(); foreach (var o in Lifecycle.FindAll(typeof(T), false)) r.Add((T)o); return r.ToArray(); }
        public static Object[] FindObjectsOfType(Type type) => new List<Object>(Lifecycle.FindAll(type, false)).ToArray();
    }
}
