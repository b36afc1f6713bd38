// Stand-in for the Unity engine: UnityEngine.Events (UnityEvent, UnityAction).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }

        // A copy for a cloned component: its own listener list, listeners on objects of the
        // copied hierarchy moved to their copies (as Unity does for listeners set in a scene).
        internal UnityEvent Copy(Func<object, object> remap)
        {
            var e = (UnityEvent)MemberwiseClone();
            // Unlike Unity, where only persistent listeners survive Instantiate, this copies
            // listeners added through AddListener as well, moved to the copies of their targets.
            e.listeners = listeners.ConvertAll(l => EventCopy.Remap(l, remap));
            return e;
        }
    }

    public abstract class UnityEvent<T0>
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }

        internal UnityEvent<T0> Copy(Func<object, object> remap)
        {
            var e = (UnityEvent<T0>)MemberwiseClone();
            e.listeners = listeners.ConvertAll(l => EventCopy.Remap(l, remap));
            return e;
        }
    }

    static class EventCopy
    {
        internal static T Remap<T>(T listener, Func<object, object> remap) where T : Delegate
        {
            object target = listener.Target;
            object mapped = target == null ? null : remap(target);
            if (ReferenceEquals(mapped, target)) return listener;
            return (T)Delegate.CreateDelegate(typeof(T), mapped, listener.Method);
        }
    }
}
