using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Random picks without repeats.
    /// </summary>
    public class MyRandom
    {
        /// <summary>
        /// count different elements of list in random order (all of them, shuffled, when the list
        /// is shorter); the list itself is left as it was.
        /// </summary>
        public static List<T> RandomNum<T>(int count, List<T> list)
        {
            List<T> rest = new List<T>(list);
            List<T> result = new List<T>();
            while (result.Count < count && rest.Count > 0)
            {
                int i = Random.Range(0, rest.Count);
                result.Add(rest[i]);
                rest.RemoveAt(i);
            }
            return result;
        }
    }
}
