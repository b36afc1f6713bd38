// Stand-in for the Unity engine: the set of live stand-in components (particles, sounds, timelines) that the player loop advances each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class Ticking<T> where T : Component
    {
        readonly HashSet<T> set = new HashSet<T>();
        readonly List<T> buffer = new List<T>();

        // Registers step to run each frame in the player loop; PlayerLoop.Reset empties the set.
        public Ticking(Action<T> step)
        {
            PlayerLoop.AddUpdateSystem(() => Each(step));
            PlayerLoop.AddResetSystem(set.Clear);
        }

        public void Add(T c) { set.Add(c); }
        public void Remove(T c) { set.Remove(c); }

        // Calls step on each live member; destroyed ones are dropped.
        void Each(Action<T> step)
        {
            buffer.Clear();
            buffer.AddRange(set);
            foreach (var c in buffer)
            {
                if (c == null || c.gameObject == null) { set.Remove(c); continue; }
                step(c);
            }
        }
    }
}
