// Stand-in for the Unity engine: the Animator (holds its state; no controller runs here).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        HashSet<string> triggers = new HashSet<string>();

        public float speed { get; set; } = 1f;

        public void SetTrigger(string name) { triggers.Add(name); }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            triggers = new HashSet<string>(((Animator)original).triggers);
        }
    }
}
