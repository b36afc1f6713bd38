// Stand-in for the Unity engine: MonoBehaviour (lifecycle messages, coroutines, Invoke) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started, deferred, destroyCalled;
        MessageTable m_Table;
        internal MessageTable table => m_Table ?? (m_Table = MessageTable.For(GetType()));
        Action m_Update, m_FixedUpdate, m_LateUpdate, m_OnGUI;

        public bool useGUILayout { get; set; } = true;
        internal override bool IsAwake => awoken;

        internal void CallUpdate() { if (m_Update == null) m_Update = table.Make(this, table.update); Lifecycle.Safe(m_Update); }
        internal void CallFixedUpdate() { if (m_FixedUpdate == null) m_FixedUpdate = table.Make(this, table.fixedUpdate); Lifecycle.Safe(m_FixedUpdate); }
        internal void CallLateUpdate() { if (m_LateUpdate == null) m_LateUpdate = table.Make(this, table.lateUpdate); Lifecycle.Safe(m_LateUpdate); }
        internal void CallOnGUI() { if (m_OnGUI == null) m_OnGUI = table.Make(this, table.onGUI); Lifecycle.Safe(m_OnGUI); }
        internal void CallMessage(MethodInfo m)
        {
            if (m == null) return;
            try
            {
                object r = m.Invoke(this, null);
                if (r is IEnumerator e && gameObject != null && gameObject.activeInHierarchy) StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, this); }
            catch (Exception e) { Debug.LogException(e, this); }
        }

        public static void print(object message) => Debug.Log(message);

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (destroyed || gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + (gameObject != null ? gameObject.name : "") + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = MessageTable.FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? MessageTable.FindMethod(GetType(), methodName, -1);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (destroyed || gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + (gameObject != null ? gameObject.name : "") + "' is inactive!");
                return null;
            }
            IEnumerator e;
            try { e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, this); return null; }
            return e == null ? null : Coroutines.Start(this, e, methodName);
        }
        public void StopCoroutine(IEnumerator routine) { if (routine != null) Coroutines.Stop(this, c => ReferenceEquals(c.root, routine)); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) Coroutines.Stop(this, c => ReferenceEquals(c, routine)); }
        public void StopCoroutine(string methodName) => Coroutines.Stop(this, c => c.methodName == methodName);
        public void StopAllCoroutines() => Coroutines.Stop(this, c => true);

        // ---- Invoke ----
        public void Invoke(string methodName, float time) => Invokes.Add(this, methodName, time, -1f);
        /// <summary>
        /// A repeat rate of zero or below is not refused here: the entry runs once and is then
        /// dropped, like a plain Invoke. Unity's InvokeRepeating throws an exception for a repeat
        /// rate that is not above a small positive limit.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Invokes.Add(this, methodName, time, repeatRate);
        public void CancelInvoke() => Invokes.Cancel(this, null);
        public void CancelInvoke(string methodName) => Invokes.Cancel(this, methodName);
        public bool IsInvoking() => Invokes.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Invokes.IsInvoking(this, methodName);
    }

    // The lifecycle methods of a script type, found by reflection (most derived first, any access level).
    internal sealed class MessageTable
    {
        static readonly Dictionary<Type, MessageTable> cache = new Dictionary<Type, MessageTable>();
        internal MethodInfo awake, start, update, fixedUpdate, lateUpdate, onGUI, onEnable, onDisable, onDestroy;

        internal static MessageTable For(Type t)
        {
            if (cache.TryGetValue(t, out var mt)) return mt;
            mt = new MessageTable
            {
                awake = FindMethod(t, "Awake", 0), start = FindMethod(t, "Start", 0), update = FindMethod(t, "Update", 0),
                fixedUpdate = FindMethod(t, "FixedUpdate", 0), lateUpdate = FindMethod(t, "LateUpdate", 0), onGUI = FindMethod(t, "OnGUI", 0),
                onEnable = FindMethod(t, "OnEnable", 0), onDisable = FindMethod(t, "OnDisable", 0), onDestroy = FindMethod(t, "OnDestroy", 0),
            };
            cache[t] = mt;
            return mt;
        }

        // paramCount -1: any count.
        static readonly Dictionary<(Type, string, int), MethodInfo> found = new Dictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo FindMethod(Type t, string name, int paramCount)
        {
            if (found.TryGetValue((t, name, paramCount), out var known)) return known;
            return found[(t, name, paramCount)] = Search(t, name, paramCount);
        }
        static MethodInfo Search(Type t, string name, int paramCount)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var m in t.GetMethods(flags))
                    if (m.Name == name && !m.IsGenericMethodDefinition && (paramCount < 0 || m.GetParameters().Length == paramCount)) return m;
            return null;
        }

        internal Action Make(MonoBehaviour target, MethodInfo m)
        {
            if (m == null) return Noop;
            if (m.ReturnType == typeof(void)) return (Action)Delegate.CreateDelegate(typeof(Action), target, m);
            return () => target.CallMessage(m);
        }
        static void Noop() { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntil;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; m_WaitUntil = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < m_WaitUntil;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        internal Action<AsyncOperation> m_Completed;
        public virtual bool isDone => m_IsDone;
        public virtual float progress => m_IsDone ? 1f : m_Progress;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed
        {
            add { if (m_IsDone) value?.Invoke(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }
        /// <summary>Marks the operation done and raises <see cref="completed"/>.</summary>
        internal void Complete()
        {
            if (m_IsDone) return;
            m_IsDone = true; m_Progress = 1f;
            var c = m_Completed; m_Completed = null;
            try { c?.Invoke(this); } catch (Exception e) { Debug.LogException(e); }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal Coroutines.Wait wait;
        internal object waitObject;
        internal int waitFrame;
        internal double resumeTime;
        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        internal enum Wait { NextFrame, Seconds, Fixed, EndOfFrame, Custom, Coroutine, Async }
        static readonly List<Coroutine> active = new List<Coroutine>();

        internal static void Reset() { foreach (var c in active) c.done = true; active.Clear(); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            active.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var c in active)
                if (!c.done && ReferenceEquals(c.owner, owner) && match(c)) c.done = true;
            active.RemoveAll(c => c.done);
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; return; }
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e, co.owner); co.done = true; return; }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                object y = top.Current;
                co.waitObject = y;
                co.waitFrame = Time.frameCount;
                switch (y)
                {
                    case null: co.wait = Wait.NextFrame; return;
                    case WaitForSeconds ws: co.wait = Wait.Seconds; co.resumeTime = Time.timeD + ws.m_Seconds; return;
                    case WaitForFixedUpdate _: co.wait = Wait.Fixed; return;
                    case WaitForEndOfFrame _: co.wait = Wait.EndOfFrame; return;
                    case Coroutine c:
                        if (c.done) continue;
                        co.wait = Wait.Coroutine; return;
                    case AsyncOperation _: co.wait = Wait.Async; return;
                    case CustomYieldInstruction cy:
                        bool keep;
                        try { keep = cy.keepWaiting; }
                        catch (Exception e) { Debug.LogException(e, co.owner); co.done = true; return; }
                        if (!keep) continue;
                        co.wait = Wait.Custom; return;
                    case IEnumerator inner: co.stack.Push(inner); continue;
                    default: co.wait = Wait.NextFrame; return;
                }
            }
        }

        static bool OwnerGone(Coroutine c) => c.owner == null || c.owner.gameObject == null || !c.owner.gameObject.activeInHierarchy;

        static bool Ready(Coroutine c)
        {
            switch (c.wait)
            {
                case Wait.NextFrame: return c.waitFrame < Time.frameCount;
                case Wait.Seconds: return c.waitFrame < Time.frameCount && Time.timeD >= c.resumeTime;
                case Wait.Coroutine: return ((Coroutine)c.waitObject).done;
                case Wait.Async: return c.waitFrame < Time.frameCount && ((AsyncOperation)c.waitObject).isDone;
                case Wait.Custom:
                    if (c.waitFrame >= Time.frameCount) return false;
                    try { return !((CustomYieldInstruction)c.waitObject).keepWaiting; }
                    catch (Exception e) { Debug.LogException(e, c.owner); c.done = true; return false; }
                default: return false;
            }
        }

        static void RunPhase(Func<Coroutine, bool> ready)
        {
            var snapshot = active.ToArray();
            foreach (var c in snapshot)
            {
                if (c.done) continue;
                if (OwnerGone(c)) { c.done = true; continue; }
                if (ready(c)) Step(c);
            }
            active.RemoveAll(c => c.done);
        }

        internal static void FixedPhase() => RunPhase(c => c.wait == Wait.Fixed);
        internal static void EndOfFramePhase() => RunPhase(c => c.wait == Wait.EndOfFrame);
        internal static void UpdatePhase()
        {
            // Nested waits on coroutines resume as soon as the awaited one is done, so repeat while any resumed.
            RunPhase(c => c.wait != Wait.Fixed && c.wait != Wait.EndOfFrame && c.wait != Wait.Coroutine && Ready(c));
            for (int guard = 0; guard < 64; guard++)
            {
                bool any = false;
                foreach (var c in active) if (!c.done && c.wait == Wait.Coroutine && Ready(c)) { any = true; break; }
                if (!any) break;
                RunPhase(c => c.wait == Wait.Coroutine && Ready(c));
            }
        }
    }

    internal static class Invokes
    {
        sealed class Entry { public MonoBehaviour owner; public string name; public double time; public float rate; public bool cancelled; }
        static readonly List<Entry> entries = new List<Entry>();

        internal static void Reset() => entries.Clear();
        internal static void Add(MonoBehaviour owner, string name, float time, float rate)
            => entries.Add(new Entry { owner = owner, name = name, time = Time.timeD + Math.Max(0f, time), rate = rate });
        internal static void Cancel(MonoBehaviour owner, string name)
        {
            foreach (var e in entries) if (ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) e.cancelled = true;
            entries.RemoveAll(e => e.cancelled);
        }
        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (var e in entries) if (!e.cancelled && ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) return true;
            return false;
        }
        internal static void Run()
        {
            foreach (var e in entries.ToArray())
            {
                if (e.cancelled) continue;
                if (e.owner == null) { e.cancelled = true; continue; }
                if (Time.timeD < e.time) continue;
                if (e.rate > 0f) e.time += e.rate; else e.cancelled = true;
                var m = MessageTable.FindMethod(e.owner.GetType(), e.name, 0);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called."); e.cancelled = true; continue; }
                e.owner.CallMessage(m);
            }
            entries.RemoveAll(e => e.cancelled);
        }
    }
}
